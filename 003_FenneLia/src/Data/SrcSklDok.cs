/*
 * Lists warehouse documents (SklDok) in which the warehouse IDOrg is either the receiving side or
 * the issuing side. Delete unlinks any connected incoming or outgoing invoice and removes the
 * document with its details. The class also builds a display file name from the document's kind,
 * date and number. The New and Del buttons are reported as disabled for this list.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using MK.Utility;
using FenneLia.Enums;
using FenneLia.Model;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;


namespace FenneLia.Data
{

    class SrcSklDok : MasterSource
    {

        public int IDOrg
        {
            get; set;
        }

        public SrcSklDok()
        {
            SourceSet = typeof(SklDok);

            EditableFormType = typeof(Forms.SKLEditSklDok);

            // IDOrg starts at int.MinValue, so the list filter compares against that value until a
            // caller assigns a warehouse.
            IDOrg = int.MinValue;
        }

        public override DevExpress.Data.Linq.LinqServerModeSource DataSource()
        {
            // Rows are limited to the current company and to documents where IDOrg is the
            // receiving (U_) or issuing (I_) warehouse. The VS code must have a matching Ozv
            // entry, because that join is an inner join.
            return new DevExpress.Data.Linq.LinqServerModeSource
            {
                QueryableSource = from d in ctx.SklDok
                                  join o in ctx.Ozv on new { Ozn = "VS", Vri = d.VS } equals new { Ozn = o.OZN, Vri = o.Vri }
                                  where d.IDPod == Cfg.Instance.IDPod && (d.U_IDOrg_Skl == IDOrg || d.I_IDOrg_Skl == IDOrg)
                                  select new
                                  {
                                      d.ID,
                                      d.VS,
                                      VSN = o.Naziv,
                                      d.SKL_IDOK,
                                      d.DatDokumenta,
                                      d.Broj,
                                      d.BrojDokumentaTudjeg,
                                      Predaje = ctx.Partner.Where(x => x.ID == d.I_IDPartner).Select(x => x.Naziv).FirstOrDefault()
                                        ?? ctx.Org.Where(x => x.ID == d.I_IDOrg_Skl || x.ID == d.I_IDOrg_Oj).Select(x => x.Naziv).FirstOrDefault()
                                        ?? ctx.Rad.Where(x => x.ID == d.I_IDUser).Select(x => x.Naziv).FirstOrDefault(),
                                      Prima = ctx.Partner.Where(x => x.ID == d.U_IDPartner).Select(x => x.Naziv).FirstOrDefault()
                                        ?? ctx.Org.Where(x => x.ID == d.U_IDOrg_Skl || x.ID == d.U_IDOrg_Oj).Select(x => x.Naziv).FirstOrDefault()
                                        ?? ctx.Rad.Where(x => x.ID == d.U_IDUser).Select(x => x.Naziv).FirstOrDefault(),
                                      Kalkulacija = d.Veza_IDKalk == null ? "" : d.Veza_IDKalk.Value.ToString()
                                  }
            };
        }

        public override int Delete(object id)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            SklDok opis = ctx.SklDok.Find(id);
            if (opis == null)
            {
                Util.MBoxErr("Ne postoji takav SklDok " + id);
                return 0;
            }

            // A document that has at least one detail row and SKL_IDOK equal to 1 is refused. That
            // refusal returns 0, the same value as success.
            if (ctx.SklDokDet.Where(x => x.IDSklDok == opis.ID).FirstOrDefault() != null && opis.SKL_IDOK == 1)
            {
                Util.MBoxErr("Dozvoljeno je brisanje samo dojavljenih dokumenata bez stavaka");
                return 0;
            }
            if (opis.Veza_IDRac != null)
            {
                // VS codes 200 and 201 point to an incoming invoice (RacUlazni), whose back link
                // fields are cleared. VS codes 710 and 711, below, point to an outgoing invoice
                // (Rac).
                if (opis.Veza_IDRac_VS == 200 || opis.Veza_IDRac_VS == 201)
                {
                    RacUlazni ri = ctx.RacUlazni.Find(opis.Veza_IDRac);
                    if (ri != null)
                    {
                        ri.Veza_VS = null;
                        ri.Veza_IDDoc = null;
                    }
                    Cfg.Instance.DirtyScreen(typeof(SrcRacUlazni));
                }

                if (opis.Veza_IDRac_VS == 710 || opis.Veza_IDRac_VS == 711)
                {
                    Rac ri = ctx.Rac.Find(opis.Veza_IDRac);
                    if (ri != null)
                    {
                        ri.Skl_VS = null;
                        ri.Skl_ID = null;
                    }
                }
                // The SrcRac screen is marked dirty whenever the document has an invoice link,
                // whatever its VS code.
                Cfg.Instance.DirtyScreen(typeof(SrcRac));
            }
            // ToList copies the details into a separate list before they are marked for removal,
            // then the header is removed and everything is saved together.
            ctx.SklDokDet.RemoveRange(opis.SklDokDet.ToList() );
            ctx.SklDok.Remove(opis);
            ctx.SaveChanges();
            return 0;
        }

        public override void RecInfo(object id)
        {
            base.RecInfoMaster(id, "SklDok");
        }


        public override void SetGridColumns(GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;

            gv.Columns["ID"].Visible = true;
            gv.Columns["ID"].Width = 80;
            gv.Columns["VS"].Width = 50;
            gv.Columns["VSN"].Width = 100;
            gv.Columns["SKL_IDOK"].Width = 100;
            gv.Columns["DatDokumenta"].Width = 100;
            gv.Columns["Broj"].Width = 100;
            gv.Columns["BrojDokumentaTudjeg"].Width = 100;
            gv.Columns["Predaje"].Width = 150;
            gv.Columns["Prima"].Width = 150;
            gv.Columns["Kalkulacija"].Width = 70;

            gv.Columns["VS"].Caption = " ";
            gv.Columns["VSN"].Caption = "Vrsta";
            gv.Columns["SKL_IDOK"].Caption = "Status";
            gv.Columns["DatDokumenta"].Caption = "Datum";
            gv.Columns["Broj"].Caption = "Broj";
            gv.Columns["BrojDokumentaTudjeg"].Caption = "Broj dok. dob./kup.";
            gv.Columns["Kalkulacija"].Caption = "Kalkulacija";

            gv.Columns["SKL_IDOK"].ColumnEdit = Editors.SklIdok(new RepositoryItemImageComboBox());
            this.SetGridFilterOperators(gv);
            gv.Columns["ID"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
        }

        /// <summary>
        /// Returns a name of the form "&lt;VS name&gt; - dd.MM.yyyy. br. &lt;Broj&gt;", using the
        /// cached Ozv name for the VS code. Unlike Delete, an unknown id throws an exception.
        /// </summary>
        public string GetFormatedFileName(int id, NameFormat format)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();

            SklDok opis = ctx.SklDok.Find(id);
            if (opis == null) { throw new Exception("Nema dokumenta sa ID " + id); }
            string vsn = Cfg.Instance.Cache.GetOzn("VS", opis.VS);
            return $"{vsn} - {opis.DatDokumenta:dd.MM.yyyy.} br. {opis.Broj}";
        }

        /// <summary>
        /// The list disables New and Del.
        /// </summary>
        public override List<DataListButtons> GetDisableButtonList()
        {
            return new List<DataListButtons>()
            {
                DataListButtons.New, DataListButtons.Del
            };
        }
    }
}
