/*
 * Four MasterSource subclasses that supply rows to DevExpress grids and handle their list actions.
 * Each constructor tells the base class which entity type to use (SourceSet) and which form edits
 * a row (EditableFormType). DataSource builds a LinqServerModeSource over the shared ctx context,
 * and SetGridColumns then configures grid columns by the member names that the projection
 * produced, so the two methods must be changed together. Delete and GetFormatedFileName open their
 * own FenneLiaEntities context instead of ctx. SrcReportX is the only one that loads its rows into
 * memory before handing them to the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Forms;
using FenneLia.Enums;

using DevExpress.XtraGrid;

namespace FenneLia.Data
{
    /// <summary>
    /// Los datasource
    /// </summary>
    class SrcDrz : MasterSource
    {

        /// <summary>
        /// Sets the entity type and the edit form on the base class; everything else comes from
        /// MasterSource.
        /// </summary>
        public SrcDrz()
            : base()
        {
            SourceSet = typeof(Drz);
            EditableFormType = typeof(EditDrzava);
        }

        public override DevExpress.Data.Linq.LinqServerModeSource DataSource()
        {
            var ls = new DevExpress.Data.Linq.LinqServerModeSource();
            // Left join through into/DefaultIfEmpty keeps a Drz row even when its IDVal has no
            // matching Val, with Val and ValN then null; the (int?) cast makes both join keys the
            // same nullable type as d.IDVal, which the equals clause requires.
            ls.QueryableSource = from d in ctx.Drz
                                 join v in ctx.Val on d.IDVal equals (int?)v.ID into vl
                                 from v in vl.DefaultIfEmpty()
                                 select new { d.ID, d.PROM, d.Kod2, d.Kod3, d.KodNum, d.Naziv, d.NazivEng, Val = v.Kod, ValN = v.Naziv };
            // The query is only composed here; it runs when the grid asks the server-mode source
            // for rows.
            return ls;
        }

        public override int Delete(object id)
        {
            // Uses a fresh context, not ctx: Find loads the row by key, Remove marks it, and
            // SaveChanges writes the delete; 0 is returned once it has been saved.
            var ctx = new FenneLiaEntities();
            ctx.Drz.Remove(ctx.Drz.Find(id));
            ctx.SaveChanges();
            return 0;
        }

        public override void RecInfo(object id)
        {
            // Passes the table name as text, so it has to stay in step with the entity's table.
            RecInfoMaster(id, "Drz");
        }

        public override void SetGridColumns(DevExpress.XtraGrid.Views.Grid.GridView gv)
        {
            // With ColumnAutoWidth off, the fixed widths below are used as given instead of being
            // stretched to the grid width.
            gv.OptionsView.ColumnAutoWidth = false;
            gv.Columns["ID"].Visible = false;
            gv.Columns["PROM"].Visible = false;
            gv.Columns["Kod2"].Width = 60;
            gv.Columns["Kod3"].Width = 60;
            gv.Columns["KodNum"].Width = 60;
            gv.Columns["Naziv"].Width = 200;
            gv.Columns["NazivEng"].Width = 200;
            gv.Columns["Val"].Width = 60;
            gv.Columns["ValN"].Width = 200;

            gv.Columns["Kod2"].Caption = "Kod 2";
            gv.Columns["Kod3"].Caption = "Kod 3";
            gv.Columns["Naziv"].Caption = "Naziv";
            gv.Columns["NazivEng"].Caption = "Naziv engleski";
            gv.Columns["Val"].Caption = "Valuta";
            gv.Columns["ValN"].Caption = "Naziv valute";
            // Called last, after every column is set up, as in the other sources.
            SetGridFilterOperators(gv);
        }

    }


    /// <summary>
    /// Los datasource
    /// </summary>
    class SrcBlagajna : MasterSource
    {
        public SrcBlagajna()
            : base()
        {
            // The list is over PProstor rows while the edit form is EditBlagajna;
            // UnconditionalReload is a base-class flag set only here in this group of sources.
            SourceSet = typeof(PProstor);
            EditableFormType = typeof(EditBlagajna);
            UnconditionalReload = true;
        }

        public override DevExpress.Data.Linq.LinqServerModeSource DataSource()
        {
            var ls = new DevExpress.Data.Linq.LinqServerModeSource();
            // Only rows whose IDPod equals the configured Cfg.Instance.IDPod are listed; Blagajni
            // counts each PProstor's related Blagajna rows inside the query and is 0 when there
            // are none.
            ls.QueryableSource = from p in ctx.PProstor
                                 where p.IDPod == Cfg.Instance.IDPod
                                 select new { p.ID, p.Oznaka, p.Naselje, p.Ulica, p.Kbr, Blagajni = p.Blagajna.Count() };
            return ls;
        }

        public override int Delete(object id)
        {
            // Refuses deletion with a message and returns 0 without touching any data.
            System.Windows.Forms.MessageBox.Show("Nije dozvoljeno");
            return 0;
        }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "PProstor");
        }

        public override void SetGridColumns(DevExpress.XtraGrid.Views.Grid.GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;
            gv.Columns["ID"].Visible = false;
            gv.Columns["Oznaka"].Width = 100;
            gv.Columns["Naselje"].Width = 150;
            gv.Columns["Ulica"].Width = 150;
            gv.Columns["Kbr"].Width = 70;
            gv.Columns["Blagajni"].Width = 100;

            gv.Columns["Oznaka"].Caption = "Poslovni prostor";
            gv.Columns["Naselje"].Caption = "Naselje";
            gv.Columns["Ulica"].Caption = "Ulica";
            gv.Columns["Kbr"].Caption = "Kućni broj";
            gv.Columns["Blagajni"].Caption = "Naplatnih uređaja";
            SetGridFilterOperators(gv);
        }

        public override List<FenneLia.Enums.DataListButtons> GetDisableButtonList()
        {
            // New, Del and Info are listed as the buttons to disable for this source.
            return new List<DataListButtons>() { DataListButtons.New, DataListButtons.Del, DataListButtons.Info };
        }

    }

    ///<summary>
    ///Los datasource ovo se vise ne koristi.
    ///Koristi se funkcija GetReports
    ///</summary>
    [Obsolete]
    class SrcReportX : MasterSource
    {
        /// <summary>
        /// SearchTerm is matched against group name, code, name and description; ReportCode is a
        /// case-insensitive prefix on the code.
        /// </summary>
        public string SearchTerm { get; set; }
        public string ReportCode { get; set; }

        public SrcReportX()
            : base()
        {
            SourceSet = typeof(Report);
            EditableFormType = null;
            // With these empty defaults, Contains("") matches any non-null text, and the
            // ReportCode filter below is skipped because its length is 0.
            ReportCode = "";
            SearchTerm = "";
        }

        public override DevExpress.Data.Linq.LinqServerModeSource DataSource()
        {
            var lsrc = new DevExpress.Data.Linq.LinqServerModeSource();

            // Inner join drops reports with no matching ReportGroup; only Activity == 1 rows pass,
            // sorted by group name, code, then SortOrder, so rows of one group sit next to each
            // other for the loop below.
            var oj = from r in ctx.Report
                     join rg in ctx.ReportGroup on r.IDReportGroup equals rg.ID
                     orderby rg.Name, r.Code, r.SortOrder
                     where r.Activity == 1 &&
                     (rg.Name.Contains(SearchTerm) || r.Code.Contains(SearchTerm) || r.Name.Contains(SearchTerm) || r.Desc.Contains(SearchTerm))
                     select new { r, rg };


            var glist = from gx in oj
                        select new RunItem
                        { ID = gx.r.ID, Grupa = gx.rg.Name, Code = gx.r.Code, Name = gx.r.Name, Desc = gx.r.Desc };
            // ToList runs the query, so everything after this line works on objects in memory.
            var list = glist.ToList();

            if (ReportCode.Length > 0)
            {
                // Both sides are lowered, so a ReportCode "ab" keeps codes "AB1" and "ab2" but not
                // "XAB".
                list = list.Where(x => x.Code.ToLower().StartsWith(ReportCode.ToLower())).ToList();
            }


            // old holds the previous row's real group name; wc is 1 after every row, so it only
            // stops the very first row from being blanked.
            string old = "";
            int wc = 0;

            // Shows each group name only on its first row: groups A, A, A, B, B become A, "", "",
            // B, "". grpp is read before blanking, so old keeps the real name and a third row of
            // the same group is still compared correctly.
            foreach (var item in list)
            {
                var grpp = item.Grupa;
                if (grpp == old && wc > 0)
                {
                    item.Grupa = "";
                    wc = 0;
                }
                wc += 1;
                old = grpp;

            }
            // AsQueryable wraps the already loaded list, so the server-mode source pages through
            // memory, not the database.
            lsrc.QueryableSource = list.AsQueryable();
            return lsrc;
        }

        string Rac(Model.Rac r)
        {
            // Returns the Rac key as plain text.
            return r.ID.ToString();
        }

        public override int Delete(object id)
        {
            System.Windows.Forms.MessageBox.Show("Not implemented!");
            return 0;
        }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "Report");
        }

        public override void SetGridColumns(DevExpress.XtraGrid.Views.Grid.GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;
            gv.Columns["ID"].Visible = false;
            // The keys ID and MenuItem must exist on RunItem, or these lookups fail.
            gv.Columns["MenuItem"].Visible = false;
            gv.Columns["Grupa"].Width = 150;
            gv.Columns["Code"].Width = 80;
            gv.Columns["Name"].Width = 200;
            gv.Columns["Desc"].Width = 300;
            gv.Columns["Grupa"].Caption = "Podsustav";
            gv.Columns["Code"].Caption = "Oznaka";
            gv.Columns["Name"].Caption = "Naziv";
            gv.Columns["Desc"].Caption = "Opis";
            // Grupa, Code and Desc cannot take focus, leaving Name as the focusable, clickable
            // cell.
            gv.Columns["Grupa"].OptionsColumn.AllowFocus = false;
            gv.Columns["Code"].OptionsColumn.AllowFocus = false;
            gv.Columns["Desc"].OptionsColumn.AllowFocus = false;

            DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rh = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            rh.Appearance.ForeColor = System.Drawing.Color.Navy;

            // Name gets its own new hyperlink editor and a blue cell colour, so it reads as a
            // link.
            gv.Columns["Name"].ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            gv.Columns["Name"].AppearanceCell.ForeColor = System.Drawing.Color.Blue;


            //Ova pregledna mora biti bez borbera
            gv.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // Lines, auto-filter row and headers are hidden, and the focus highlight is turned
            // off, so the list shows as plain text.
            gv.OptionsView.ShowHorzLines = false;
            gv.OptionsView.ShowVertLines = false;
            gv.OptionsView.ShowAutoFilterRow = false;
            gv.OptionsView.ShowColumnHeaders = false;
            gv.OptionsSelection.EnableAppearanceFocusedCell = false;
            gv.OptionsSelection.EnableAppearanceFocusedRow = false;
            gv.OptionsSelection.EnableAppearanceHideSelection = true; // highlight kad je izabrana druga tabela
            SetGridFilterOperators(gv);
        }

    }


    /// <summary>
    /// Los datasource
    /// </summary>
    class SrcRac : MasterSource
    {
        public int IDProstor { get; set; }
        public int IDBlagajna { get; set; }

        public SrcRac()
            : base()
        {
            SourceSet = typeof(Rac);
            EditableFormType = typeof(EditRac);
        }

        string Rac(Model.Rac r)
        {
            return r.ID.ToString();
        }

        public override DevExpress.Data.Linq.LinqServerModeSource DataSource()
        {
            return new DevExpress.Data.Linq.LinqServerModeSource
            {
                QueryableSource =
                    from r in ctx.Rac
                    join p in ctx.Partner on r.IDPartner_Racun equals p.ID
                    join v in ctx.Val on r.IDVal equals v.ID
                    join k in ctx.Klas on p.IDKlas equals k.ID into kl
                    from k in kl.DefaultIfEmpty()
                    join np in ctx.Ozv on new { Ozn = "NP", Vri = r.NP } equals new { Ozn = np.OZN, Vri = np.Vri } into npl
                    from np in npl.DefaultIfEmpty()
                    join u in ctx.Usr on r.SysUser equals u.ID into ul
                    from u in ul.DefaultIfEmpty()
                    join vz in ctx.Rac on r.Veza_IDDoc equals (int?)vz.ID into vzl
                    from vz in vzl.DefaultIfEmpty()
                    where r.IDPod == Cfg.Instance.IDPod && (r.VS == (int)VSDoc.Racun || r.VS == (int)VSDoc.RacunStorno)
                    orderby r.ID descending
                    select new
                    {
                        // Several columns are derived: PRILOG is 1 when any RacPrilog row exists,
                        // else 0. ElectronicId is the first RacDig id or null. EracPoslan is
                        // Poslan when a RacDig row exists, otherwise NijePoslan if the partner's
                        // ERACPAR is 1, otherwise NeSaljeSe. Veza is cast to int? so it is null
                        // when there is no linked document. SK, PDV and KPI are true when their
                        // key is set.
                        r.ID,
                        r.VS,
                        r.Veza_IDDoc,
                        GrupaPartnera = k.Naziv,
                        PRILOG = ctx.RacPrilog.Any(x => x.IDRac == r.ID) ? 1 : 0,
                        r.RACSTS,
                        r.Godina,
                        r.Broj,
                        r.Prostor,
                        r.Blagajna,
                        r.DatIzrade,
                        r.DatIsporuke,
                        r.DatDospijeca,
                        r.Rok,
                        p.Naziv,
                        v.Kod,
                        NP = np.Naziv,
                        r.ValRac,
                        r.PrimRac,
                        r.SecRac,
                        r.FISTS,
                        r.PLASTS,
                        SK = r.IDStv != null,
                        PDV = r.IDPdv != null,
                        KPI = r.IDKpiDet != null,
                        Korisnik = u.Naziv,
                        Veza = (int?)vz.Broj,
                        r.Poziv,
                        ElectronicId = ctx.RacDig.Where(x => x.IDRac == r.ID).Select(x => (int?)x.eRac_ElectroincId).FirstOrDefault(),
                        EracPoslan = ctx.RacDig.Any(x => x.IDRac == r.ID) ? (int)ERacPoslan.Poslan
                            : p.ERACPAR == 1 ? (int)ERacPoslan.NijePoslan : (int)ERacPoslan.NeSaljeSe,
                        r.Doc_Vas
                    }
            };
        }

        public static string FisklaniBroj(Rac r)
        {
            // Joins number, premises and register with slashes: Broj 15, Prostor "PP1", Blagajna 2
            // gives "15/PP1/2".
            return r.Broj.ToString() + "/" + r.Prostor + "/" + r.Blagajna;
        }

        public override int Delete(object id)
        {
            var ctx = new FenneLiaEntities();
            var r = ctx.Rac.Find(id);
            // Checks run in order and each refusal returns -1 before anything is removed; first,
            // any key into the other modules blocks deletion.
            if (r.IDStv != null || r.IDPdv != null || r.Skl_ID != null || r.IDKpiDet != null || r.IDRadNal != null)
            {
                CALNELIA.Utility.Util.MBoxErr("Brisanje nije dozvoljeno!\r\nRačun je već prebačen ili ima vezu u modulu Novac/PDV/Skladišta/KPI/Radni nalozi !\r\nPrvo obrišite račun u modulima Novac, Skladišta i PDV.");
                return -1;
            }
            // A link to another document in either direction also blocks deletion.
            if (r.Veza_VS != null || r.Veza_IDDoc != null)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Brisanje nije dozvoljeno!\r\nRačun ima vezani dokument: {0} {1}", r.Veza_VS, r.Veza_IDDoc), "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }

            // A non-blank JIR or ZKod after Trim marks the document as fiscalized, and then it
            // cannot be deleted.
            if (r.FisJIR.Trim().Length > 0 || r.FisZKod.Trim().Length > 0)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Brisanje nije dozvoljeno!\r\nRačun je fiskalni!\r\n ZKOD:{0}\r\n JIR:{1}", r.FisZKod, r.FisJIR), "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }


            // Detail rows are removed along with the header, so one SaveChanges writes both; 0
            // means the delete went through.
            ctx.RacDet.RemoveRange(r.RacDet);
            ctx.Rac.Remove(r);

            ctx.SaveChanges();
            return 0;
        }

        public override void RecInfo(object id)
        {
            RecInfoMaster(id, "Rac");
        }


        /// <summary>
        /// Formatiranje naziva racuna za PDF output
        /// </summary>
        /// <param name="format">Format naziva</param>
        public string GetFormatedFileName(int id, NameFormat format)
        {
            var ctx = new FenneLiaEntities();
            var r = ctx.Rac.Find(id);
            // An unknown id throws instead of returning a name.
            if (r == null)
            {
                throw new Exception("Nema računa sa ID " + id.ToString());
            }

            string prefix = "Račun";
            // VS 705 is handled before the switch: prefix becomes "Ponuda", and every format other
            // than PDFOutput gets the short form with DatIzrade and Broj only.
            if (r.VS == 705)
            {
                prefix = "Ponuda";
                if (format == NameFormat.PDFOutput)
                {
                    var par = ctx.Partner.Find(r.IDPartner_Racun);
                    // For PDFOutput the date is DatIsporuke, not DatIzrade, and the partner's name
                    // is appended.
                    return string.Format(string.Format("Ponuda {0:dd.MM.yyyy.} - br. {1} - {2}", r.DatIsporuke, r.Broj, par.Naziv));
                }
                return string.Format("{0} - {2:dd.MM.yyyy.} br. {1}", prefix, r.Broj, r.DatIzrade);
            }

            switch (format)
            {
                case NameFormat.Pretty:
                    // Pretty separates Broj, Prostor and Blagajna with slashes, FileName with
                    // underscores, since a slash cannot appear in a file name: 15, 1, 2 give
                    // "15/1/2" and "15_1_2".
                    return string.Format("{0} - {4:dd.MM.yyyy.} br. {1}/{2}/{3}", prefix, r.Broj, r.Prostor, r.Blagajna, r.DatIzrade);

                case NameFormat.FileName:
                    return string.Format("{0} - {4:dd.MM.yyyy.} br. {1}_{2}_{3}", prefix, r.Broj, r.Prostor, r.Blagajna, r.DatIzrade);

                case NameFormat.PDFOutput:
                    // Like the 705 case, the PDF name uses DatIsporuke and the partner name, with
                    // underscores between the number parts.
                    var parr = ctx.Partner.Find(r.IDPartner_Racun);
                    return string.Format(string.Format("Račun {0:dd.MM.yyyy.} - br. {1}_{2}_{3} - {4}", r.DatIsporuke, r.Broj, r.Prostor, r.Blagajna, parr.Naziv));
                default:
                    // Any NameFormat value not listed here throws, with the value in the message.
                    throw new Exception(string.Format("File name format '{0}' not supported!", format));
            }
        }

        public override void SetGridColumns(DevExpress.XtraGrid.Views.Grid.GridView gv)
        {
            gv.OptionsView.ColumnAutoWidth = false;
            // Every key below must match a member name in the DataSource projection; ID is visible
            // here, unlike in the other sources.
            gv.Columns["ID"].Visible = true;
            gv.Columns["VS"].Visible = false;
            gv.Columns["Veza_IDDoc"].Visible = false;
            gv.Columns["GrupaPartnera"].Visible = false;
            gv.Columns["PRILOG"].Width = 10;
            gv.Columns["RACSTS"].Width = 110;
            gv.Columns["Godina"].Width = 50;
            gv.Columns["Broj"].Width = 70;
            gv.Columns["Prostor"].Width = 60;
            gv.Columns["Blagajna"].Width = 60;
            gv.Columns["DatIzrade"].Width = 110;
            gv.Columns["DatIsporuke"].Width = 70;
            gv.Columns["DatDospijeca"].Width = 70;
            gv.Columns["Rok"].Width = 40;
            gv.Columns["Naziv"].Width = 150;
            gv.Columns["Kod"].Width = 40;
            gv.Columns["NP"].Width = 110;
            gv.Columns["ValRac"].Width = 100;
            gv.Columns["PrimRac"].Width = 100;
            gv.Columns["SecRac"].Width = 100;
            gv.Columns["FISTS"].Width = 130;
            gv.Columns["PLASTS"].Width = 50;
            gv.Columns["SK"].Width = 30;
            gv.Columns["PDV"].Width = 30;
            gv.Columns["KPI"].Width = 30;
            gv.Columns["Korisnik"].Width = 100;
            gv.Columns["Veza"].Width = 80;
            gv.Columns["Poziv"].Width = 100;

            gv.Columns["PRILOG"].Caption = "P";
            gv.Columns["RACSTS"].Caption = "Vrsta";
            gv.Columns["DatIzrade"].Caption = "Izrada";
            gv.Columns["DatIsporuke"].Caption = "Isporuka";
            gv.Columns["DatDospijeca"].Caption = "Dospijeće";
            gv.Columns["Rok"].Caption = "Rok";
            gv.Columns["Kod"].Caption = "Valuta";
            gv.Columns["NP"].Caption = "Plaćanje";
            gv.Columns["ValRac"].Caption = "Iznos";
            // Captions take the primary and secondary currency names from Cfg at the time the grid
            // is set up.
            gv.Columns["PrimRac"].Caption = "Iznos u " + Cfg.Instance.PrimValName;
            gv.Columns["SecRac"].Caption = "Iznos u " + Cfg.Instance.SecValName;
            gv.Columns["FISTS"].Caption = "Status";
            gv.Columns["PLASTS"].Caption = "Plaćen";
            gv.Columns["Veza"].Caption = "Veza";
            gv.Columns["Korisnik"].Caption = "Korisnik";

            gv.Columns["GrupaPartnera"].Caption = "Grupa partnera";

            gv.Columns["ElectronicId"].Caption = "ERačun ID";
            gv.Columns["EracPoslan"].Caption = "Eračun status";
            gv.Columns["Doc_Vas"].Caption = "Veza-Kupac";

            // Header alignment for the amount columns is set to Far.
            gv.Columns["ValRac"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gv.Columns["PrimRac"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gv.Columns["SecRac"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gv.Columns["Veza"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gv.Columns["Veza"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // Each status column gets its own new image combo editor, filled by a helper in
            // Editors.
            gv.Columns["PRILOG"].ColumnEdit = Editors.Prilog(new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox());
            gv.Columns["FISTS"].ColumnEdit = Editors.FiskType(new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox());
            gv.Columns["RACSTS"].ColumnEdit = Editors.RacunStatusEd(new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox());
            gv.Columns["PLASTS"].ColumnEdit = Editors.PlaStsEd(new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox());
            gv.Columns["EracPoslan"].ColumnEdit = Editors.ERacPoslanEd(new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox());

            // Amounts get the "N2" format and DatIzrade the shared date format; Poziv is passed to
            // HideGridCols, and the two amount columns are passed to ShowHidePrimVal.
            CALNELIA.Utility.DevEx.SetDecFormat(new List<string> { "ValRac", "PrimRac", "SecRac" }, gv, "N2");
            CALNELIA.Utility.DevEx.SetDateFormat(gv.Columns["DatIzrade"]);
            CALNELIA.Utility.DevEx.HideGridCols(new List<string>() { "Poziv" }, gv);
            CALNELIA.Utility.DevEx.ShowHidePrimVal(gv, "PrimRac", "SecRac");
            SetGridFilterOperators(gv);
        }

    }
}
