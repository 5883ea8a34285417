/*
 * Defines grid list sources for the Ozn, Ozv, Partner, Pod, Org and Porez tables, each derived
 * from MasterSource. DataSource builds a server-mode LINQ query over the inherited ctx and
 * projects anonymous rows. SetGridColumns then finds columns by those projected property names, so
 * renaming a property means changing the matching string key. The Delete overrides open their own
 * FenneLiaEntities context and remove dependent rows before the parent. RecInfo passes the table
 * name to RecInfoMaster.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using FenneLia.Model;
using FenneLia.Forms;

namespace FenneLia.Data
{
    /// <summary>
    /// Lists Ozn rows with the highest ID first; its delete also removes the Ozv rows under each
    /// Ozn.
    /// </summary>
    class SrcOzn : MasterSource 
    {
		public SrcOzn()
			: base()
		{
			// The constructor records the entity type and the edit form type on the base class for
			// this source.
			SourceSet = typeof(FenneLia.Model.Ozn);
			EditableFormType = typeof(EditOznaka);			
		}

        public override LinqServerModeSource DataSource()
        {
            LinqServerModeSource ls = new LinqServerModeSource();
            // The projected names ID and Opis are the column keys used in SetGridColumns.
            ls.QueryableSource = from p in ctx.Ozn
                                 orderby p.ID descending
                                 select new
                                 {
                                     p.ID,
                                     p.Opis
                                 };                                
            return ls;
        }

        public override int Delete(object id)
        {
            // A fresh context is used for the delete, not the shared ctx that feeds the grid
            // query.
            FenneLiaEntities c = new FenneLiaEntities();
            // id must identify an existing Ozn, because x.Ozv is read straight from the result of
            // Find.
            var x = c.Ozn.Find(id);
            // The children are marked first, so the single SaveChanges below deletes them along
            // with the parent.
            c.Ozv.RemoveRange(x.Ozv);
            c.Ozn.Remove(x);
            c.SaveChanges();
            return 0;
        }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "Ozn");
        }

        public override void SetGridColumns(GridView gv)
        {            
            // Auto width is turned off so the fixed widths below are kept instead of being
            // stretched to fit the view.
            gv.OptionsView.ColumnAutoWidth = false;
            gv.Columns["ID"].Width = 100;            
            gv.Columns["Opis"].Width = 300;
            SetGridFilterOperators(gv);
        }  
    }

    /// <summary>
    /// Lists every Ozv row flattened with its parent's ID and Opis. There is no edit form and no
    /// Delete override.
    /// </summary>
    class SrcOzv : MasterSource
    {
		public SrcOzv()
			: base()
		{
			SourceSet = typeof(FenneLia.Model.Ozv);
			EditableFormType = null;
		}

        public override LinqServerModeSource DataSource()
        {
            LinqServerModeSource ls = new LinqServerModeSource();
            // The nested from is a SelectMany over the Ozn-to-Ozv navigation, so an Ozn with three
            // Ozv rows gives three grid rows and an Ozn with none gives no rows.
            ls.QueryableSource = from o in ctx.Ozn
                                 from p in o.Ozv
                                 select new
                                 {
                                     p.ID,
                                     Ozn = o.ID,
                                     Opis = o.Opis,
                                     p.Vri,
                                     p.Naziv                                                                          
                                 };
            return ls;
        }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "Ozv");
        }

        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;
            // ID stays in the projection and is only hidden from view.
            gv.Columns["ID"].Visible = false;
            gv.Columns["Ozn"].Width = 100;
            gv.Columns["Opis"].Width = 300;
            gv.Columns["Vri"].Width = 100;
            gv.Columns["Naziv"].Width = 300;
            // Only the header changes; the column key is still Vri.
            gv.Columns["Vri"].Caption = "Vrijednost";
            SetGridFilterOperators(gv);
        }    
    }

    class SrcPartner : MasterSource
    {
        public SrcPartner()
            : base()
        {
            SourceSet = typeof(FenneLia.Model.Partner);
            EditableFormType = typeof(EditPartner);
        }

        public override LinqServerModeSource DataSource()
        {
            LinqServerModeSource ls = new LinqServerModeSource();
            // This is a left join to Klas, so a partner without a group still appears, with KlasID
            // and KlasNaziv null.
            ls.QueryableSource = from p in ctx.Partner
                                 join k in ctx.Klas on p.IDKlas equals k.ID into kl
                                 from k in kl.DefaultIfEmpty()
                                 select new
                                 {
                                     p.ID,
                                     p.SIFF,
                                     p.Naziv,
                                     p.Mjesto,
                                     p.Ulica,
                                     p.PTT,
                                     p.PTTNaziv,
                                     p.OIB,
                                     IBAN = p.PartnerIBAN.OrderBy(i => i.Prioritet).Select(i => i.IBAN).FirstOrDefault(),
                                     KlasID = k.Sifra,
                                     KlasNaziv = k.Naziv
                                 };
            return ls;
        }

        public override int Delete(object id)
        { 
        	// This local ctx shadows the inherited one, so the removals go through a new context.
        	FenneLiaEntities ctx = new FenneLiaEntities();
	        // (int)id needs a boxed int; any other type throws InvalidCastException. The IBAN and
	        // Por rows are marked before the Partner so one SaveChanges removes them all.
	        ctx.PartnerIBAN.RemoveRange(ctx.PartnerIBAN.Where(x => x.IDPartner == (int)id).ToList());
	        ctx.PartnerPor.RemoveRange(ctx.PartnerPor.Where(x => x.IDPartner == (int)id).ToList());
	        ctx.Partner.Remove(ctx.Partner.Find(id));
        	ctx.SaveChanges();
	        return 0;
        }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "Partner");
        }

        /// <summary>
        /// row must be a Partner entity, since the as-cast gives null for any other object. The
        /// edit button gets SIFF as its value, the ID and the row, and Naziv as its label.
        /// </summary>
        public override void ProvideData(object row, Forms.Helper.EditButtonHolder edt)
        {
            Partner p = row as Partner;
            edt.SetEditValue(p.SIFF);
            edt.IDRec = p.ID;
            edt.Rec = row;
            edt.Label.Text = p.Naziv;
        }

        public override void SetGridColumns(GridView gv)
        {            
            gv.OptionsView.ColumnAutoWidth = false;
            gv.Columns["ID"].Visible = false;
            gv.Columns["SIFF"].Width = 100;
            gv.Columns["Naziv"].Width = 300;
            gv.Columns["Mjesto"].Width = 200;
            gv.Columns["Ulica"].Width = 200;
            gv.Columns["PTT"].Width = 70;
            gv.Columns["PTTNaziv"].Width = 200;            
            gv.Columns["OIB"].Width = 80;
            gv.Columns["IBAN"].Width = 180;
            gv.Columns["KlasID"].Width = 60;
            gv.Columns["KlasNaziv"].Width = 150;
            gv.Columns["KlasID"].Caption = "Grupa ID";
            gv.Columns["KlasNaziv"].Caption = "Grupa";
            gv.Columns["SIFF"].Caption = "Šifra";
            SetGridFilterOperators(gv);
        }
    }

	class SrcPod : MasterSource
    {
		public SrcPod()
			: base()
		{
			SourceSet = typeof(FenneLia.Model.Pod);
			EditableFormType = typeof(EditPoduzece);			
		}

        public override LinqServerModeSource DataSource()
        {
            LinqServerModeSource ls = new LinqServerModeSource();
            // This is an inner join, so a Pod whose IDPartner matches no Partner is left out of
            // the list.
            ls.QueryableSource = from p in ctx.Pod
                                 join pa in ctx.Partner on p.IDPartner equals pa.ID
                                 select new
                                 {
                                    p.ID,
                                    p.Naziv,
                                    VezaniPartner = pa.Naziv,
                                    Mjesto = pa.Mjesto,
                                    OIB = pa.OIB,
                                    p.DigCertType
                                 };
            return ls;
        }

        public override int Delete(object id)
        {
        	FenneLiaEntities ctx = new FenneLiaEntities();
	        // Rows in six tables keyed by IDPod are marked before the Pod itself, and all are
	        // saved in one SaveChanges.
	        ctx.OpcPod.RemoveRange(ctx.OpcPod.Where(x => x.IDPod == (int)id).ToList());
	        ctx.Org.RemoveRange(ctx.Org.Where(x => x.IDPod == (int)id).ToList());
	        ctx.PProstor.RemoveRange(ctx.PProstor.Where(x => x.IDPod == (int)id).ToList());
	        ctx.Blagajna.RemoveRange(ctx.Blagajna.Where(x => x.IDPod == (int)id).ToList());
	        ctx.Klas.RemoveRange(ctx.Klas.Where(x => x.IDPod == (int)id).ToList());
	        ctx.Kat.RemoveRange(ctx.Kat.Where(x => x.IDPod == (int)id).ToList());
	        ctx.Pod.Remove(ctx.Pod.Find(id));
        	ctx.SaveChanges();
	        return 0;
        }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "Pod");
        }

        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;
            gv.Columns["ID"].Width = 60;
            gv.Columns["Naziv"].Width = 300;
            gv.Columns["VezaniPartner"].Width = 300;
            gv.Columns["OIB"].Width = 150;
            gv.Columns["DigCertType"].Width = 200;
            // DigCertType is shown through the image combo editor that Editors.CertTypeEd builds.
            gv.Columns["DigCertType"].ColumnEdit = Editors.CertTypeEd(new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox());
            gv.Columns["Naziv"].Caption = "Naziv poduzeća";
            gv.Columns["VezaniPartner"].Caption = "Vezani partner";
            gv.Columns["DigCertType"].Caption = "Digitalni certifikat";
            SetGridFilterOperators(gv);
        }

        /// <summary>
        /// An empty list is returned, so this source names no buttons to disable.
        /// </summary>
        public override System.Collections.Generic.List<Enums.DataListButtons> GetDisableButtonList()
        {
                return new System.Collections.Generic.List<Enums.DataListButtons>();
        }
    }

    class SrcOrg : MasterSource
    {
		/// <summary>
		/// TipOj_From and TipOj_To bound TIPOJ inclusively. The defaults span every int, so nothing
		/// is filtered until they are set. For example, 1 and 2 keep only types 1 and 2.
		/// </summary>
		public int TipOj_From { get; set; }
        public int TipOj_To { get; set; }
        public SrcOrg()
			: base()
		{
			SourceSet = typeof(FenneLia.Model.Org);
			EditableFormType = typeof(EditOrganizacija);
            TipOj_From = Int32.MinValue;
            TipOj_To = Int32.MaxValue;
        }

        public override LinqServerModeSource DataSource()
        {
            LinqServerModeSource ls = new LinqServerModeSource();
            // The composite key needs the same member names, Ozn and Vri, on both sides. An org
            // whose TIPOJ has no Ozv row under "TIPOJ" is dropped. The parent join is a left join,
            // so a top-level org has null NadOj and NadOjN. Only orgs of the current
            // Cfg.Instance.IDPod are listed.
            ls.QueryableSource = from o in ctx.Org
                                 join t in ctx.Ozv on new { Ozn = "TIPOJ", Vri = o.TIPOJ } equals new { Ozn = t.OZN, Vri = t.Vri }
                                 join n in ctx.Org on o.IDOrgNadredjen equals (int?)n.ID into nad
                                 from n in nad.DefaultIfEmpty()
                                 where o.IDPod == Cfg.Instance.IDPod && o.TIPOJ >= TipOj_From && o.TIPOJ <= TipOj_To
                                 select new
                                 {
                                     o.ID,
                                     Org = o.OJ,
                                     o.Naziv,
                                     o.NazivKratki,
                                     o.Adresa,
                                     Tip = o.TIPOJ,
                                     TipN = t.Naziv,
                                     NadOj = (int?)n.OJ,
                                     NadOjN = n.Naziv
                                 };
            return ls;
        }

        public override int Delete(object id)
        {
            // Delete2 runs through SafeDel, with id converted to int.
            SafeDel(Delete2, Convert.ToInt32(id));
            return 0;
        }

        private void Delete2(int id)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            var org = ctx.Org.Find(id);
            // An org with OJ 0 is protected: a message box is shown and nothing is deleted.
            if (org.OJ == 0)
            {
                MessageBox.Show("Podatak je potreban za rad sustava!\r\nBrisanje nije dozvoljeno!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            } 
            // At most one linked SklMod row, the first one found, is removed. It is saved by its
            // own SaveChanges before the org is removed.
            SklMod ix = ctx.SklMod.Where((x) => x.IDOrg == org.ID).FirstOrDefault();
            if (ix != null)
            {
                ctx.SklMod.Remove(ix);
                ctx.SaveChanges();
            }
            ctx.Org.Remove(org);
            ctx.SaveChanges();
            // The SrcSklMod screen is flagged through Cfg, because this delete may have removed a
            // SklMod row.
            Cfg.Instance.DirtyScreen(typeof(SrcSklMod));
        }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "Org");
        }

        public override void SetGridColumns(GridView gv)
        {            
            gv.OptionsView.ColumnAutoWidth = false;
            gv.Columns["ID"].Visible = false;
            gv.Columns["Org"].Width = 50;
            gv.Columns["Naziv"].Width = 200;
            gv.Columns["NazivKratki"].Width = 100;    
            gv.Columns["Adresa"].Width = 200;
            gv.Columns["Tip"].Width = 40;
            gv.Columns["TipN"].Width = 100;            
            gv.Columns["NadOj"].Width = 50;
            gv.Columns["NadOjN"].Width = 200;
            // Org and NadOj both show the caption "Šifra"; only their keys tell them apart.
            gv.Columns["Org"].Caption = "Šifra";
            gv.Columns["TipN"].Caption = "Naziv";            
            gv.Columns["NazivKratki"].Caption = "Kratki naziv";
            gv.Columns["NadOj"].Caption = "Šifra";
            gv.Columns["NadOjN"].Caption = "Nadređena organizacija";
            SetGridFilterOperators(gv);
        }               
    }

    class DPorez : MasterSource 
    {
		public DPorez()
			: base()
		{
			SourceSet = typeof(FenneLia.Model.Porez);
			EditableFormType = typeof(EditPorez);			
		}

        public override LinqServerModeSource DataSource()
        {
            LinqServerModeSource ls = new LinqServerModeSource();
            // The projection uses method syntax. ID is kept in it but hidden in SetGridColumns.
            ls.QueryableSource = ctx.Porez.Select(u => new
            {
                u.ID,
                u.Kod,
                u.Naziv,
                u.Napomena,
            });
            return ls;
        }

        public override int Delete(object id)
        {
            // The Porez row is removed on its own; no dependent rows are removed first.
            FenneLiaEntities edb = new FenneLiaEntities();            
            edb.Porez.Remove(edb.Porez.Find(id));
            edb.SaveChanges();            
            return 0;
        }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "Porez");
        }

        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;
            gv.Columns["ID"].Visible = false;
            // Kod is shown under the caption "Oznaka", and its width is left unset.
            gv.Columns["Kod"].Caption = "Oznaka";
            gv.Columns["Naziv"].Width = 200;
            gv.Columns["Napomena"].Width = 200;
            SetGridFilterOperators(gv);
        }  
    }
}
