namespace FenneLia.Model {
	using System.Data.Entity;
	using System.Data.Entity.Infrastructure;

	public class FenneLiaEntities : DbContext
	{
		public FenneLiaEntities()
			: base("name=FenneLiaEntities")
		{
		}

		protected override void OnModelCreating(DbModelBuilder modelBuilder)
		{
			throw new UnintentionalCodeFirstException();
		}
	
		public virtual DbSet<AppErr> AppErr { get; set; }
		public virtual DbSet<AppLog> AppLog { get; set; }
		public virtual DbSet<AppMsg> AppMsg { get; set; }
		public virtual DbSet<AppUpgrade> AppUpgrade { get; set; }
		public virtual DbSet<AppVal> AppVal { get; set; }
		public virtual DbSet<AtrVal> AtrVal { get; set; }
		public virtual DbSet<AtrValTemplate> AtrValTemplate { get; set; }
		public virtual DbSet<Aut> Aut { get; set; }
		public virtual DbSet<Banka> Banka { get; set; }
		public virtual DbSet<Blagajna> Blagajna { get; set; }
		public virtual DbSet<Brojaci> Brojaci { get; set; }
		public virtual DbSet<Cpr> Cpr { get; set; }
		public virtual DbSet<DocTemplate> DocTemplate { get; set; }
		public virtual DbSet<Drz> Drz { get; set; }
		public virtual DbSet<Izvadak> Izvadak { get; set; }
		public virtual DbSet<IzvadakPartner> IzvadakPartner { get; set; }
		public virtual DbSet<IzvadakTransakcija> IzvadakTransakcija { get; set; }
		public virtual DbSet<Kamata> Kamata { get; set; }
		public virtual DbSet<Kasa> Kasa { get; set; }
		public virtual DbSet<KasaDet> KasaDet { get; set; }
		public virtual DbSet<Kat> Kat { get; set; }
		public virtual DbSet<KatPartner> KatPartner { get; set; }
		public virtual DbSet<Klas> Klas { get; set; }
		public virtual DbSet<Konto> Konto { get; set; }
		public virtual DbSet<Menu> Menu { get; set; }
		public virtual DbSet<Multimedia> Multimedia { get; set; }
		public virtual DbSet<Naselje> Naselje { get; set; }
		public virtual DbSet<Opc> Opc { get; set; }
		public virtual DbSet<OpcPod> OpcPod { get; set; }
		public virtual DbSet<Org> Org { get; set; }
		public virtual DbSet<Ozn> Ozn { get; set; }
		public virtual DbSet<Ozv> Ozv { get; set; }
		public virtual DbSet<Partner> Partner { get; set; }
		public virtual DbSet<PartnerIBAN> PartnerIBAN { get; set; }
		public virtual DbSet<PartnerKamata> PartnerKamata { get; set; }
		public virtual DbSet<PartnerKontakt> PartnerKontakt { get; set; }
		public virtual DbSet<PartnerPor> PartnerPor { get; set; }
		public virtual DbSet<Pdv> Pdv { get; set; }
		public virtual DbSet<PdvDet> PdvDet { get; set; }
		public virtual DbSet<PdvKontiranje> PdvKontiranje { get; set; }
		public virtual DbSet<PdvPer> PdvPer { get; set; }
		public virtual DbSet<PdvPodaci> PdvPodaci { get; set; }
		public virtual DbSet<Pod> Pod { get; set; }
		public virtual DbSet<Porez> Porez { get; set; }
		public virtual DbSet<PorezDet> PorezDet { get; set; }
		public virtual DbSet<Poruka> Poruka { get; set; }
		public virtual DbSet<PorukaDoc> PorukaDoc { get; set; }
		public virtual DbSet<Posta> Posta { get; set; }
		public virtual DbSet<PProstor> PProstor { get; set; }
		public virtual DbSet<Prg> Prg { get; set; }
		public virtual DbSet<Rac> Rac { get; set; }
		public virtual DbSet<RacDet> RacDet { get; set; }
		public virtual DbSet<RacDig> RacDig { get; set; }
		public virtual DbSet<RacFiskBr> RacFiskBr { get; set; }
		public virtual DbSet<RacPrilog> RacPrilog { get; set; }
		public virtual DbSet<RacUlazni> RacUlazni { get; set; }
		public virtual DbSet<RacUlazniDet> RacUlazniDet { get; set; }
		public virtual DbSet<Rad> Rad { get; set; }
		public virtual DbSet<Report> Report { get; set; }
		public virtual DbSet<ReportGroup> ReportGroup { get; set; }
		public virtual DbSet<ReportParam> ReportParam { get; set; }
		public virtual DbSet<Roba> Roba { get; set; }
		public virtual DbSet<SklCij> SklCij { get; set; }
		public virtual DbSet<SklDok> SklDok { get; set; }
		public virtual DbSet<SklDokDet> SklDokDet { get; set; }
		public virtual DbSet<SklInv> SklInv { get; set; }
		public virtual DbSet<SklKor> SklKor { get; set; }
		public virtual DbSet<SklMod> SklMod { get; set; }
		public virtual DbSet<SklPoz> SklPoz { get; set; }
		public virtual DbSet<SklZal> SklZal { get; set; }
		public virtual DbSet<Stv> Stv { get; set; }
		public virtual DbSet<Tar> Tar { get; set; }
		public virtual DbSet<Tecaj> Tecaj { get; set; }
		public virtual DbSet<Test> Test { get; set; }
		public virtual DbSet<Usr> Usr { get; set; }
		public virtual DbSet<Uvj> Uvj { get; set; }
		public virtual DbSet<Val> Val { get; set; }
		public virtual DbSet<Ztv> Ztv { get; set; }
		public virtual DbSet<MenuSec> MenuSec { get; set; }
		public virtual DbSet<Kpi> Kpi { get; set; }
		public virtual DbSet<KpiDet> KpiDet { get; set; }
		public virtual DbSet<Kalk> Kalk { get; set; }
		public virtual DbSet<KalkDet> KalkDet { get; set; }
		public virtual DbSet<PartnerGotovina> PartnerGotovina { get; set; }
		public virtual DbSet<StvGot> StvGot { get; set; }
		public virtual DbSet<RadNal> RadNal { get; set; }
		public virtual DbSet<RadNalDet> RadNalDet { get; set; }

		public FenneLiaEntities(string connection) : base(connection)
		{
		}
	}
}
