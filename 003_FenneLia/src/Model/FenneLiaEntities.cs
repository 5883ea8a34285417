/*
 * Entity Framework 6 context plus one helper extension. The static constructor registers the
 * database initializer once per AppDomain. OnModelCreating replaces naming conventions with
 * explicit rules for table and column names, keys, decimal precision, row versions and
 * relationships, and the DbSet properties expose the tables for LINQ. EF builds this model once
 * per context type and caches it, so the rules hold for every instance, whichever constructor
 * created it. For raw SQL, CreateDataAdapter builds a command on a separate connection of the same
 * provider, and the AddWithValue extension adds parameters to it without naming the provider type.
 */
namespace FenneLia.Model {
	using System.Data.Common;
	using System.Data.Entity;
	using System.Data.Entity.Infrastructure;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.Entity.ModelConfiguration.Conventions;

	/// <summary>
	/// A DbContext instance tracks the entities it loads and does not support concurrent operations
	/// from several threads; CreateDataAdapter gives a second, independent connection for work
	/// running at the same time.
	/// </summary>
	public class FenneLiaEntities : DbContext
	{
		/// <summary>
		/// Reads the connection string entry named FenneLiaEntities from the application
		/// configuration; because of the name= prefix, EF throws when that entry is missing instead
		/// of treating the text as a connection string.
		/// </summary>
		public FenneLiaEntities()
			: base("name=FenneLiaEntities")
		{
		}

		/// <summary>
		/// Runs once, before the first instance is created or any static member is used, so the
		/// initializer is registered before either constructor can reach the database.
		/// </summary>
		static FenneLiaEntities()
		{
			// Baza se kreira kod prvog korištenja i puni osnovnim podacima (FenneLiaSeed.sql)
			Database.SetInitializer(new FenneLiaInitializer());
		}

		/// <summary>
		/// EF calls this once per context type when the model is first needed, not once per new
		/// instance. Byte-array properties named SysVer or SysVersion become row versions: updates
		/// and deletes send the loaded value in their WHERE clause, and SaveChanges throws
		/// DbUpdateConcurrencyException if another user changed or removed the row first.
		/// </summary>
		protected override void OnModelCreating(DbModelBuilder modelBuilder)
		{
			// Tablice se zovu kao klase, bez množine
			modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
			// Brisanje detalja radi sam program
			modelBuilder.Conventions.Remove<OneToManyCascadeDeleteConvention>();
			// Iznosi i stope na dvije decimale; tečajevi, cijene i količine s više decimala
			var kolicine = new[] { "Kol", "KolDoc", "KolRac", "Ulaz", "Izlaz", "Stanje", "Donos", "Predano", "NovoStanje", "Lit", "LIT", "Bruto", "BRUTO", "Neto", "NETO" };
			// Every decimal starts at precision 18 and scale 2; the three narrower rules below
			// override it for matching names, and when several rules match, the one configured
			// later wins.
			modelBuilder.Properties<decimal>().Configure(c => c.HasPrecision(18, 2));
			modelBuilder.Properties<decimal>().Where(p => p.Name.StartsWith("Tec")).Configure(c => c.HasPrecision(18, 6));
			modelBuilder.Properties<decimal>().Where(p => p.Name.Contains("Cij")).Configure(c => c.HasPrecision(18, 4));
			// Worked cases: PorStopa matches none of the rules and keeps scale 2; a name starting
			// with Tec gets 6; a name containing Cij gets 4, even when it also starts with Tec,
			// because that rule comes later; Stanje and the other names in kolicine get 3.
			modelBuilder.Properties<decimal>().Where(p => System.Array.IndexOf(kolicine, p.Name) >= 0).Configure(c => c.HasPrecision(18, 3));
			// rowversion
			modelBuilder.Properties<byte[]>().Where(p => p.Name == "SysVer" || p.Name == "SysVersion").Configure(c => c.IsRowVersion());

			// Stupci koji se zovu kao tablica
			modelBuilder.Entity<Prg>().Property(x => x.PRG1).HasColumnName("PRG");
			// Each of these properties has a 1 suffix while its column is named like the table, so
			// HasColumnName maps it back, e.g. Usr.USR1 reads and writes column USR; without these
			// lines EF would look for columns named USR1, Konto1 and so on. For Konto, Poruka and
			// Tecaj the plain name is not available, since a C# member cannot share its class's
			// exact name.
			modelBuilder.Entity<Usr>().Property(x => x.USR1).HasColumnName("USR");
			modelBuilder.Entity<Kat>().Property(x => x.KAT1).HasColumnName("KAT");
			modelBuilder.Entity<Konto>().Property(x => x.Konto1).HasColumnName("Konto");
			modelBuilder.Entity<Poruka>().Property(x => x.Poruka1).HasColumnName("Poruka");
			modelBuilder.Entity<Rad>().Property(x => x.RAD1).HasColumnName("RAD");
			modelBuilder.Entity<Tecaj>().Property(x => x.Tecaj1).HasColumnName("Tecaj");

			// Ključevi
			modelBuilder.Entity<OpcPod>().HasKey(x => new { x.IDPod, x.ID });
			// EF finds a key by convention only for a property named ID or <Class>ID, so these
			// classes declare theirs. For composite keys, the order in the anonymous type is the
			// order DbSet.Find expects, e.g. Brojaci.Find(idPod, vs, godina), and two rows with
			// the same combination cannot both be saved.
			modelBuilder.Entity<Brojaci>().HasKey(x => new { x.IDPod, x.VS, x.Godina });
			modelBuilder.Entity<RacFiskBr>().HasKey(x => new { x.IDPod, x.IDPProstor, x.IDBlagajna, x.Godina });
			modelBuilder.Entity<AppVal>().HasKey(x => new { x.IDPod, x.IDUsr, x.Key });
			modelBuilder.Entity<PorukaDoc>().HasKey(x => new { x.VS, x.IDDoc, x.Rb });
			modelBuilder.Entity<IzvadakPartner>().HasKey(x => new { x.IDPod, x.IDPartner, x.DK, x.IBAN });
			// An int key set by HasKey alone would become an identity column;
			// DatabaseGeneratedOption.None makes the caller supply IDPod, so at most one PdvPodaci
			// row exists per IDPod value.
			modelBuilder.Entity<PdvPodaci>().HasKey(x => x.IDPod).Property(x => x.IDPod).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
			modelBuilder.Entity<AppUpgrade>().HasKey(x => x.Ver).Property(x => x.Ver).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
			modelBuilder.Entity<MenuSec>().HasKey(x => x.Data);

			// Ključevi koje zadaje program
			modelBuilder.Entity<Pod>().Property(x => x.ID).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
			// Pod, Cpr and AppMsg would otherwise get an identity ID by convention; with None the
			// ID set in code is inserted as is, so an unset ID goes in as 0 and a repeated ID
			// fails on SaveChanges.
			modelBuilder.Entity<Cpr>().Property(x => x.ID).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
			modelBuilder.Entity<AppMsg>().Property(x => x.ID).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

			// Veze
			modelBuilder.Entity<Banka>().HasRequired(x => x.Drz).WithMany(x => x.Banka).HasForeignKey(x => x.IDDrz);
			// The foreign key columns use the ID<Principal> form, which EF does not discover on
			// its own, so every link is declared here. HasRequired makes the key non-nullable;
			// with cascade delete removed above, deleting a principal leaves its dependent rows
			// for the program to delete first.
			modelBuilder.Entity<Blagajna>().HasRequired(x => x.PProstor).WithMany(x => x.Blagajna).HasForeignKey(x => x.IDPProstor);
			modelBuilder.Entity<IzvadakTransakcija>().HasRequired(x => x.Izvadak).WithMany(x => x.IzvadakTransakcija).HasForeignKey(x => x.IDIzvadak);
			modelBuilder.Entity<KalkDet>().HasRequired(x => x.Kalk).WithMany(x => x.KalkDet).HasForeignKey(x => x.IDKalk);
			modelBuilder.Entity<KasaDet>().HasRequired(x => x.Kasa).WithMany(x => x.KasaDet).HasForeignKey(x => x.IDKasa);
			modelBuilder.Entity<KatPartner>().HasRequired(x => x.Partner).WithMany(x => x.KatPartner).HasForeignKey(x => x.IDPartner);
			modelBuilder.Entity<KpiDet>().HasRequired(x => x.Kpi).WithMany(x => x.KpiDet).HasForeignKey(x => x.IDKpi);
			modelBuilder.Entity<Naselje>().HasRequired(x => x.Posta).WithMany(x => x.Naselje).HasForeignKey(x => x.IDPosta);
			// Ozv points to Ozn through the string column OZN, matched against Ozn's string ID.
			modelBuilder.Entity<Ozv>().HasRequired(x => x.Ozn1).WithMany(x => x.Ozv).HasForeignKey(x => x.OZN);
			modelBuilder.Entity<PartnerIBAN>().HasRequired(x => x.Partner).WithMany(x => x.PartnerIBAN).HasForeignKey(x => x.IDPartner);
			modelBuilder.Entity<PartnerKontakt>().HasRequired(x => x.Partner).WithMany(x => x.PartnerKontakt).HasForeignKey(x => x.IDPartner);
			modelBuilder.Entity<PartnerPor>().HasRequired(x => x.Partner).WithMany(x => x.PartnerPor).HasForeignKey(x => x.IDPartner);
			modelBuilder.Entity<PartnerPor>().HasRequired(x => x.Poruka).WithMany(x => x.PartnerPor).HasForeignKey(x => x.IDPoruka);
			modelBuilder.Entity<Pdv>().HasRequired(x => x.Drz).WithMany(x => x.Pdv).HasForeignKey(x => x.IDDrz);
			modelBuilder.Entity<Pdv>().HasRequired(x => x.Partner).WithMany(x => x.Pdv).HasForeignKey(x => x.IDPartner);
			modelBuilder.Entity<Pdv>().HasRequired(x => x.PdvPer).WithMany(x => x.Pdv).HasForeignKey(x => x.IDPdvPer);
			modelBuilder.Entity<Pdv>().HasRequired(x => x.Val).WithMany(x => x.Pdv).HasForeignKey(x => x.IDVal);
			modelBuilder.Entity<PdvDet>().HasRequired(x => x.Pdv).WithMany(x => x.PdvDet).HasForeignKey(x => x.IDPdv);
			modelBuilder.Entity<PdvDet>().HasRequired(x => x.PorezDet).WithMany(x => x.PdvDet).HasForeignKey(x => x.IDPorezDet);
			modelBuilder.Entity<PorezDet>().HasRequired(x => x.Porez).WithMany(x => x.PorezDet).HasForeignKey(x => x.IDPorez);
			modelBuilder.Entity<Rac>().HasRequired(x => x.Drz).WithMany(x => x.Rac).HasForeignKey(x => x.IDDrz);
			modelBuilder.Entity<Rac>().HasRequired(x => x.Partner).WithMany(x => x.Rac).HasForeignKey(x => x.IDPartner_Racun);
			modelBuilder.Entity<Rac>().HasRequired(x => x.Val).WithMany(x => x.Rac).HasForeignKey(x => x.IDVal);
			modelBuilder.Entity<RacDet>().HasRequired(x => x.Rac).WithMany(x => x.RacDet).HasForeignKey(x => x.IDRac);
			modelBuilder.Entity<RacDet>().HasRequired(x => x.Roba).WithMany(x => x.RacDet).HasForeignKey(x => x.IDRoba);
			// RacDet's link to PorezDet uses the column IDPorDet, while PdvDet and Uvj use
			// IDPorezDet.
			modelBuilder.Entity<RacDet>().HasRequired(x => x.PorezDet).WithMany(x => x.RacDet).HasForeignKey(x => x.IDPorDet);
			modelBuilder.Entity<RacFiskBr>().HasRequired(x => x.Pod).WithMany(x => x.RacFiskBr).HasForeignKey(x => x.IDPod);
			modelBuilder.Entity<RacFiskBr>().HasRequired(x => x.PProstor).WithMany(x => x.RacFiskBr).HasForeignKey(x => x.IDPProstor);
			modelBuilder.Entity<RacUlazni>().HasRequired(x => x.Drz).WithMany(x => x.RacUlazni).HasForeignKey(x => x.IDDrz);
			modelBuilder.Entity<RacUlazni>().HasRequired(x => x.Partner).WithMany(x => x.RacUlazni).HasForeignKey(x => x.IDPartner);
			modelBuilder.Entity<RacUlazni>().HasRequired(x => x.Val).WithMany(x => x.RacUlazni).HasForeignKey(x => x.IDVal);
			modelBuilder.Entity<RacUlazniDet>().HasRequired(x => x.RacUlazni).WithMany(x => x.RacUlazniDet).HasForeignKey(x => x.IDRacUlazni);
			modelBuilder.Entity<RacUlazniDet>().HasRequired(x => x.Roba).WithMany(x => x.RacUlazniDet).HasForeignKey(x => x.IDRoba);
			modelBuilder.Entity<RadNal>().HasRequired(x => x.Partner).WithMany(x => x.RadNal).HasForeignKey(x => x.IDPartner_RadniNalog);
			// RadNal has two required links to Partner; pairing each foreign key with its own
			// inverse collection, RadNal and RadNal1, lets EF keep them apart, since both
			// navigations have the same target type.
			modelBuilder.Entity<RadNal>().HasRequired(x => x.Partner1).WithMany(x => x.RadNal1).HasForeignKey(x => x.IDPartner_Isporuka);
			modelBuilder.Entity<RadNal>().HasRequired(x => x.Roba).WithMany(x => x.RadNal).HasForeignKey(x => x.IDRoba);
			modelBuilder.Entity<RadNalDet>().HasRequired(x => x.RadNal).WithMany(x => x.RadNalDet).HasForeignKey(x => x.IDRadNal);
			// HasOptional lets IDPartner_DOB and IDPartner_PRO be null, so a Roba row may have no
			// partner in either role.
			modelBuilder.Entity<Roba>().HasOptional(x => x.Partner).WithMany(x => x.Roba).HasForeignKey(x => x.IDPartner_DOB);
			modelBuilder.Entity<Roba>().HasOptional(x => x.Partner1).WithMany(x => x.Roba1).HasForeignKey(x => x.IDPartner_PRO);
			modelBuilder.Entity<SklCij>().HasRequired(x => x.Roba).WithMany(x => x.SklCij).HasForeignKey(x => x.IDRoba);
			modelBuilder.Entity<SklDokDet>().HasRequired(x => x.SklDok).WithMany(x => x.SklDokDet).HasForeignKey(x => x.IDSklDok);
			modelBuilder.Entity<SklInv>().HasRequired(x => x.Org).WithMany(x => x.SklInv).HasForeignKey(x => x.IDOrg);
			modelBuilder.Entity<SklMod>().HasRequired(x => x.Org).WithMany(x => x.SklMod).HasForeignKey(x => x.IDOrg);
			modelBuilder.Entity<SklZal>().HasRequired(x => x.Org).WithMany(x => x.SklZal).HasForeignKey(x => x.IDOrg);
			modelBuilder.Entity<SklZal>().HasRequired(x => x.Roba).WithMany(x => x.SklZal).HasForeignKey(x => x.IDRoba);
			// SklZal depends on four parents at once; none of IDOrg, IDRoba, IDSklInv or IDSklPoz
			// may be left null.
			modelBuilder.Entity<SklZal>().HasRequired(x => x.SklInv).WithMany(x => x.SklZal).HasForeignKey(x => x.IDSklInv);
			modelBuilder.Entity<SklZal>().HasRequired(x => x.SklPoz).WithMany(x => x.SklZal).HasForeignKey(x => x.IDSklPoz);
			modelBuilder.Entity<Stv>().HasRequired(x => x.Drz).WithMany(x => x.Stv).HasForeignKey(x => x.IDDrz);
			modelBuilder.Entity<Stv>().HasRequired(x => x.Partner).WithMany(x => x.Stv).HasForeignKey(x => x.IDPartner);
			modelBuilder.Entity<Stv>().HasRequired(x => x.Val).WithMany(x => x.Stv).HasForeignKey(x => x.IDVal);
			modelBuilder.Entity<StvGot>().HasRequired(x => x.Drz).WithMany(x => x.StvGot).HasForeignKey(x => x.IDDrz);
			modelBuilder.Entity<StvGot>().HasRequired(x => x.Partner).WithMany(x => x.StvGot).HasForeignKey(x => x.IDPartner);
			modelBuilder.Entity<StvGot>().HasRequired(x => x.Val).WithMany(x => x.StvGot).HasForeignKey(x => x.IDVal);
			modelBuilder.Entity<Tecaj>().HasRequired(x => x.Val).WithMany(x => x.Tecaj).HasForeignKey(x => x.IDVal);
			modelBuilder.Entity<Uvj>().HasRequired(x => x.Kat).WithMany(x => x.Uvj).HasForeignKey(x => x.IDKat);
			modelBuilder.Entity<Uvj>().HasRequired(x => x.Pod).WithMany(x => x.Uvj).HasForeignKey(x => x.IDPod);
			modelBuilder.Entity<Uvj>().HasRequired(x => x.PorezDet).WithMany(x => x.Uvj).HasForeignKey(x => x.IDPorezDet);
			modelBuilder.Entity<Uvj>().HasRequired(x => x.Roba).WithMany(x => x.Uvj).HasForeignKey(x => x.IDRoba);
			modelBuilder.Entity<Ztv>().HasRequired(x => x.Stv).WithMany(x => x.Ztv).HasForeignKey(x => x.IDStv);
			// Ztv links to Stv twice, through IDStv and IDStvVeza, and the inverse collections Ztv
			// and Ztv1 on Stv keep the two links apart.
			modelBuilder.Entity<Ztv>().HasRequired(x => x.Stv1).WithMany(x => x.Ztv1).HasForeignKey(x => x.IDStvVeza);
		}
	
		/// <summary>
		/// Each set is the query and insert entry point for its table, and its table name matches
		/// the class because pluralizing is turned off.
		/// </summary>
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

		/// <summary>
		/// Accepts either a full connection string or a name=... entry, as the base DbContext
		/// constructor allows; the initializer registered by the static constructor applies here
		/// too.
		/// </summary>
		public FenneLiaEntities(string connection) : base(connection)
		{
		}

		/// <summary>
		/// Adapter za SQL upit na vlastitoj vezi s bazom konteksta (kao SqlDataAdapter(sql, connectionString)): SqlClient na SQL Serveru,
		/// Npgsql na PostgreSQL-u; veza konteksta može istodobno raditi u pozadini (XtraFormEditable.bw_DoWork)
		/// </summary>
		public DbDataAdapter CreateDataAdapter(string sql)
		{
			// The factory is resolved from the context's own connection, so the adapter uses
			// whichever ADO.NET provider the configuration chose.
			var factory = DbProviderFactories.GetFactory(Database.Connection);
			var da = factory.CreateDataAdapter();
			// A new connection built from the same connection string and left closed:
			// DbDataAdapter.Fill opens and closes it itself, and it never touches the context's
			// connection, which may be busy elsewhere.
			var con = factory.CreateConnection();
			con.ConnectionString = Database.Connection.ConnectionString;
			// Parameters for the SQL text go on da.SelectCommand.Parameters, for example through
			// the AddWithValue extension below.
			da.SelectCommand = con.CreateCommand();
			da.SelectCommand.CommandText = sql;
			return da;
		}
	}

	public static class DbParameterExtensions
	{
		/// <summary>
		/// AddWithValue svakog providera (SqlParameterCollection, NpgsqlParameterCollection)
		/// </summary>
		public static DbParameter AddWithValue(this DbParameterCollection parameters, string parameterName, object value)
		{
			// Calls the runtime collection's own public AddWithValue(string, object) by
			// reflection, since DbParameterCollection declares none. When the static type is
			// already SqlParameterCollection, the compiler picks the instance method instead of
			// this extension. A provider without that method makes GetMethod return null, so the
			// call throws NullReferenceException; exceptions raised inside the provider arrive
			// wrapped in TargetInvocationException.
			return (DbParameter)parameters.GetType().GetMethod("AddWithValue", new[] { typeof(string), typeof(object) }).Invoke(parameters, new[] { parameterName, value });
		}
	}
}
