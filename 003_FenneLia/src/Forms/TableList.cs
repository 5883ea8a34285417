/*
 * Shows the records of one data source in a DevExpress grid and runs record actions from a
 * toolbar. The caller sets DataClass, Module and, if needed, FormListType after construction and
 * before the form loads. The Load handler builds the DataListHelper from those values, binds the
 * grid to DataClass.DataSource() and chooses which toolbar buttons are visible for that source
 * type. Click handlers read the "ID" cell of the focused or selected rows and pass it to
 * processors, report sources or a new entity context. They then flag other source types through
 * Cfg.Instance.DirtyScreen and refresh this list through Reload or hlp.Reload. The grid layout is
 * restored on load and saved on closing, keyed by the source type's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FenneLia.Model;
using ModelLocal = FenneLia.ModelLocal;
using FenneLia.Helper;
using DocTemplate = FenneLia.Helper.DocTemplate;
using FenneLia.Forms.Helper;
using FenneLia.Data;
using DevExpress.XtraGrid.Columns;
using FenneLia.Enums;
using FenneLia.ModelLocal;
using DevExpress.XtraPivotGrid;
using DevExpress.Data;
using MK.Utility;

namespace FenneLia.Forms
{
    public partial class TableList : DevExpress.XtraEditors.XtraForm, IDataListForm
    {
        /// <summary>
        /// Created in DataEditor_Load, so every handler that calls it (including KeyDown, Activated
        /// and the toolbar clicks) relies on Load having already run.
        /// </summary>
        DataListHelper hlp;
        /// <summary>
        /// Set in DataEditor_Load when DataClass is SrcPartner. Gv_CustomColumnDisplayText uses it
        /// to decide whether to reformat IBAN cells.
        /// </summary>
        private bool isPartnerClass;
        /// <summary>
        /// Normal makes a row double-click open the editor. FindForm makes the double-click call
        /// Accept, and LoadToolbox shows the Accept button.
        /// </summary>
        public enum FormListMode { Normal, FindForm }
        public FormListMode FormListType { get; set; }
        /// <summary>
        /// The runtime type of this source selects the visible buttons, the branch each action
        /// takes, the edit callback and the key under which the grid layout is stored. It must be
        /// assigned before Load, because DataEditor_Load calls DataClass.GetType() straight away.
        /// </summary>
        public MasterSource DataClass { get; set; }
        /// <summary>
        /// Passed to the helper, the help call, the export and DataListHelper.CloseForm, so the
        /// same menu item identifies this list throughout its lifetime.
        /// </summary>
        public ModelLocal.MenuItem Module { get; set; }

        /// <summary>
        /// InitializeComponent has to run before SetEvents, because SetEvents attaches handlers to
        /// the controls it creates. FormListType defaults to Normal here and can be changed by the
        /// caller before the form loads.
        /// </summary>
        public TableList()
        {
            InitializeComponent();
            SetEvents();
            FormListType = FormListMode.Normal;
        }

        /// <summary>
        /// Wires every handler in code rather than in the designer. btnExport is a link container
        /// holding btnExport2 and btnGeneratePDF, so the export handler is attached to btnExport2,
        /// and the container itself gets no click handler.
        /// </summary>
        private void SetEvents()
        {
            this.Load += new EventHandler(DataEditor_Load);
            this.FormClosing += new FormClosingEventHandler(TableList_FormClosing);
            this.Activated += new EventHandler(TableList_Activated);
            this.btnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEdit_ItemClick);
            this.btnNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNew_ItemClick);
            this.btnDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDel_ItemClick);
            this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_ItemClick);
            this.btnExport2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExport_ItemClick);
            this.btnInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnInfo_ItemClick);
            this.btnAccept.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAccept_ItemClick);
            this.btnHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHelp_ItemClick);
            this.btnCopyTemplate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnCopyTemplate_ItemClick);
            this.btnSendMail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnSendMail_ItemClick);
            this.btnSlikaPartnera.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnSlikaPartnera_ItemClick);
            this.btnPrintPonuda.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnPrintPonuda_ItemClick);
            this.btnPonudaToRacun.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnPonudaToRacun_ItemClick);
            this.btnPonudaToRadniNalog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnPonudaToRadniNalog_ItemClick);
            this.btnToSklDoc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnToSklDoc_ItemClick);
            this.btnKalkulacija.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnKalkulacija_ItemClick);
            this.btnKalkulacijaIspis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnKalkulacijaIspis_ItemClick);
            this.btnPDPromijeniStatisPdv.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnPDPromijeniStatisPdv_ItemClick);
            this.btnExportToHub3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnExportToHub3_ItemClick);
            this.btnLoadCurrency.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLoadCurrency_ItemClick);
            this.btnPozicija.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnPozicija_ItemClick);
            this.btnAttach.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnAttach_ItemClick);
            this.btnKPIPromijeniStatus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnKPIPromijeniStatus_ItemClick);
            this.btnKPIDojavi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnKPIDojavi_ItemClick);
            this.btnOznaciRacunKaoPlacen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnOznaciRacunKaoPlacen_ItemClick);
            this.btnStornoRadnogNaloga.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnStornoRadnogNaloga_ItemClick);
            this.btnRadniNalogToRacun.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnRadniNalogToRacun_ItemClick);
            this.btnRadniNalogIspis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnRadniNalogIspis_ItemClick);
            this.btnCopyPonuda.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnCopyPonuda_ItemClick);
            this.btnGeneratePDF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnGeneratePDF_ItemClick);
            this.KeyDown += new KeyEventHandler(TableList_KeyDown);            
            this.gv.DoubleClick += new EventHandler(this.gv_DoubleClick);
            this.gv.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.Gv_CustomColumnDisplayText);
            this.chkValShow.EditValueChanged += new EventHandler(chkValShow_EditValueChanged);
        }

        /// <summary>
        /// Writes one PDF offer per selected row into a folder the user picks. The dialog opens at
        /// a "PDFPonude" subfolder of the default output directory, which is created first so the
        /// dialog has an existing starting path. If the dialog is cancelled, the handler restores
        /// the cursor and returns before any report is generated.
        /// </summary>
        private void BtnGeneratePDF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(!hlp.IsEligible(FormEditMode.Edit))
            {
                return;
            }
            if (gv.SelectedRowsCount == 0)
            {
                Util.MBoxErr("Izaberite jedan ili više redaka!");
                return;
            }
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                string PDFDir = System.IO.Path.Combine(MK.Utility.AppSpecific.DefaultOutputDir(), "PDFPonude");
                if (!System.IO.Directory.Exists(PDFDir))
                {
                    System.IO.Directory.CreateDirectory(PDFDir);
                }
                FolderBrowserDialog fd = new FolderBrowserDialog();
                fd.SelectedPath = PDFDir;
                if (fd.ShowDialog()== DialogResult.OK)
                {
                    PDFDir = fd.SelectedPath;
                }
                else
                {
                    Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }

                FenneLia.Reports.ReportSources rs = new FenneLia.Reports.ReportSources();
                Model.FenneLiaEntities ctx = new Model.FenneLiaEntities();
                foreach (int i in gv.GetSelectedRows())
                {
                    int IDPonuda = Convert.ToInt32(gv.GetRowCellValue(i, "ID"));
                    int BrDok = Convert.ToInt32(gv.GetRowCellValue(i, "VS"));

                    string FileName = "";
                    // With ReportOutput.File and ReportType.PDF, the report call fills FileName by
                    // reference with the path of the generated file. That path is then moved into
                    // the chosen folder under the same file name.
                    rs.Ponuda(new List<int> { IDPonuda }, ReportOutput.File, ref FileName, ReportType.PDF);
                    
                    // Copy the file from the default location to our target for archive    
                    string destFile = System.IO.Path.Combine(PDFDir, System.IO.Path.GetFileName(FileName));

                    // File.Move with two arguments throws if the destination exists. An older PDF
                    // with the same name is deleted first so that generating again replaces it.
                    if (System.IO.File.Exists(destFile))
                    {
                        System.IO.File.Delete(destFile);
                    }
                    System.IO.File.Move(FileName, destFile);
                }
                // Reached only after every selected row has been written. The shell is then asked
                // to open the target folder.
                Util.MBoxInfo("Generiranje pdf ponuda je gotovo.");
                System.Diagnostics.Process.Start(PDFDir);
            }
            catch (Exception ex)
            {
                // An exception from any row ends the loop. Files already moved stay in the folder,
                // and the completion message and the opening of the folder are skipped.
                Util.MBoxErr(ex.Message);
            }
            // Runs after both the successful path and the caught exception, so the wait cursor is
            // cleared in either case.
            Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Copies the focused offer and opens the copy in the editor. MakePonuda returns
        /// int.MinValue when no copy was made. On success, SrcPonuda is flagged, and the refresh is
        /// clicked before LocateByValue so that the new row is in the grid when it is searched for.
        /// </summary>
        private void BtnCopyPonuda_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!DevEx.IsEligible(FormEditMode.Edit, gv))
            {
                return;
            }
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            Processors.PonudaKopiranje pk = new Processors.PonudaKopiranje();
            int idPonuda = Convert.ToInt32(gv.GetFocusedRowCellValue("ID"));
            int idNewPonuda = pk.MakePonuda(idPonuda);
            if(idNewPonuda == int.MinValue)
            {
                Util.MBoxErr($@"Ponuda {idPonuda} nije kopirana");
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }
            Cfg.Instance.DirtyScreen(typeof(Data.SrcPonuda));
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnRefresh.PerformClick();
            // LocateByValue gives int.MinValue when no row holds the new ID. The user is then told
            // the new ID and asked to find it in the full list of offers. Otherwise the row is
            // focused and the Edit button is clicked, which goes through the same Edit path as a
            // manual edit.
            int row = gv.LocateByValue("ID", idNewPonuda);
            if (row != int.MinValue)
            {
                gv.FocusedRowHandle = row;
                btnEdit.PerformClick();
            }
            else
            {
                MessageBox.Show($@"Ne mogu naći redak s novom ponudom!{Environment.NewLine}Izaberite pregled svih ponuda i nađite sami novu ponudu s ID={idNewPonuda}!");
                return;
            }
        }

        /// <summary>
        /// Converts the focused offer into a work order through PonudaToRadniNalog, flags SrcRadNal
        /// and refreshes this list. Eligibility is checked through DevEx.IsEligible on the grid
        /// rather than through the helper.
        /// </summary>
        private void BtnPonudaToRadniNalog_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!DevEx.IsEligible(FormEditMode.Edit, gv))
            {
                return;
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            Processors.PonudaToRadniNalog pto = new Processors.PonudaToRadniNalog();
            int IDPonuda = Convert.ToInt32(gv.GetFocusedRowCellValue("ID"));
            pto.MakeRadniNalog(IDPonuda);

            Cfg.Instance.DirtyScreen(typeof(Data.SrcRadNal));


            btnRefresh.PerformClick();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Collects the IDs of all selected rows in the order GetSelectedRows returns them, and
        /// prints them as one work-order report with ReportOutput.Report. An empty string is passed
        /// for the by-reference file name.
        /// </summary>
        private void BtnRadniNalogIspis_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gv.SelectedRowsCount == 0)
            {
                Util.MBoxErr("Nema odabranih redaka!");
                return;
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FenneLia.Reports.ReportSources rs = new FenneLia.Reports.ReportSources();
            rs.MainForm = this;
            List<int> l = new List<int>();
            foreach (int i in gv.GetSelectedRows())
            {
                l.Add(Convert.ToInt32(gv.GetRowCellValue(i, "ID")));
            }
            string s = "";
            rs.RadniNalog(l, ReportOutput.Report, ref s);
        }

        /// <summary>
        /// A work order whose "Racun" cell is not blank already has an invoice, so the conversion
        /// is refused. A DBNull cell converts to an empty string and passes the check. Example: "
        /// " trims to "" and is allowed, while "R-5" is rejected with a message.
        /// </summary>
        private bool RadniNalogEligible_Racun()
        {
            if (gv.GetFocusedRowCellValue("Racun").ToString().Trim() != "")
            {
                Util.MBoxErr("Radni nalog ima račun! Akcija nije dozvoljena!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the same pattern on the "Veza" cell. A work order that is already linked to another
        /// document cannot be cancelled.
        /// </summary>
        private bool RadniNalogEligible_Storno()
        {
            if (gv.GetFocusedRowCellValue("Veza").ToString().Trim() != "")
            {
                Util.MBoxErr("Radni nalog ima vezu na drugi dokument! Akcija nije dozvoljena!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the general eligibility check first and the existing-invoice check second, then
        /// creates the invoice. Both SrcRac and SrcRadNal are flagged, because the change affects
        /// invoices and work orders alike. The list is reloaded through hlp.Reload directly, with
        /// this ID, which skips the DataClass.AfterReload step that Reload adds.
        /// </summary>
        private void BtnRadniNalogToRacun_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!DevEx.IsEligible(FormEditMode.Edit, gv))
            {
                return;
            }
            if (!RadniNalogEligible_Racun())
            {
                return;
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            Processors.RadniNalogToRacun pto = new Processors.RadniNalogToRacun();
            int id = Convert.ToInt32(gv.GetFocusedRowCellValue("ID"));
            pto.MakeRacun(id);

            Cfg.Instance.DirtyScreen(typeof(Data.SrcRac));
            Cfg.Instance.DirtyScreen(typeof(Data.SrcRadNal));

            this.Cursor = System.Windows.Forms.Cursors.Default;
            hlp.Reload(FormEditMode.Edit, id);

        }
        /// <summary>
        /// The eligibility check, the link check, the confirmation and the reload all live in
        /// Storniraj.
        /// </summary>
        private void BtnStornoRadnogNaloga_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Storniraj();
        }

        /// <summary>
        /// The status checks and the confirmations for manual payment marking live in
        /// OznaciUlazniRacunKaoPlacen.
        /// </summary>
        private void BtnOznaciRacunKaoPlacen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OznaciUlazniRacunKaoPlacen();
        }

        /// <summary>
        /// Uses the same selection-to-ID-list pattern as the work-order print, and passes
        /// VSDoc.KalkulacijaUlaza so the report source prints input calculations.
        /// </summary>
        private void BtnKalkulacijaIspis_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gv.SelectedRowsCount == 0)
            {
                Util.MBoxErr("Nema odabranih redaka!");
                return;
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FenneLia.Reports.ReportSources rs = new FenneLia.Reports.ReportSources();
            rs.MainForm = this;
            List<int> l = new List<int>();
            foreach (int i in gv.GetSelectedRows())
            {
                l.Add(Convert.ToInt32(gv.GetRowCellValue(i, "ID")));
            }
            string s = "";
            rs.Kalkulacija(l, ReportOutput.Report, ref s, VSDoc.KalkulacijaUlaza);
        }

        /// <summary>
        /// Creates a calculation from the focused incoming invoice. The checks run in this order:
        /// the row is eligible, IDOK equals IsChecked (the document has been reported), UFAUNOS is
        /// not zero (the invoice has goods lines and not only tax classes), and Veza_IDKalk is null
        /// (no calculation exists yet). Each failed check shows a message and stops.
        /// </summary>
        private void BtnKalkulacija_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!hlp.IsEligible(FormEditMode.Edit))
            {
                return;
            }
            int i = Convert.ToInt32(gv.GetFocusedRowCellValue("IDOK"));
            if (i != (int)MasterSource.ECheckBoxStatus.IsChecked)
            {
                Util.MBoxErr("Dokument mora biti dojavljen!");
                return;
            }
            KalkHelper k = new KalkHelper();
            int IdRacUlazni = Convert.ToInt32(gv.GetFocusedRowCellValue("ID"));
            Model.FenneLiaEntities ctx = new Model.FenneLiaEntities();
            RacUlazni r = ctx.RacUlazni.Find(IdRacUlazni);
            if(r.UFAUNOS== 0)
            {
                string msg = "Račun nema stavke robe nego samo porezne razrede, kalkulacija za takav tip računa nije moguća!";
                MessageBox.Show(msg,"Pozor",MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if(r.Veza_IDKalk!= null)
            {
                string msg = "Kalkulacija već postoji!";
                MessageBox.Show(msg, "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // CopyFromRacUlazniHead returns the new calculation ID as a string. An empty
                // string produces no message and no SrcKalkulacije flag.
                string sID = k.CopyFromRacUlazniHead(IdRacUlazni);
                if (sID != "")
                {
                    Util.MBoxInfo($@"Kalkulacija ID = {sID} je kreirana!");
                    Cfg.Instance.DirtyScreen(typeof(Data.SrcKalkulacije));
                }
            }
            catch(Exception exc)
            {
                Util.MBoxErr(exc.Message);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            // Runs after both success and a caught exception, so the row is refreshed even when
            // creating the calculation failed. The early returns above skip it.
            hlp.Reload(FormEditMode.Edit, IdRacUlazni);
        }
        /// <summary>
        /// Requires a selected row. KPIHelper.Dojavi returns whether the record was reported.
        /// Success reloads the list with the same ID, and failure shows an error and leaves the
        /// grid as it is.
        /// </summary>
        private void BtnKPIDojavi_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (hlp.IsRowSelected())
            {
                object idKpi = gv.GetFocusedRowCellValue("ID");

                KPIHelper kpi = new KPIHelper();
                if (kpi.Dojavi(Convert.ToInt32(idKpi)))
                {
                    Reload(FormEditMode.Edit, idKpi);
                }
                else
                {
                    Util.MBoxErr("NIJE dojavljeno!");
                }
            }
            else
            {
                Util.MBoxInfo("Morate odabrati KPI zapis!");
            }
        }
        /// <summary>
        /// Has the same shape as the KPI report handler, but calls PromijeniStatusKnjige and
        /// confirms success with a message before reloading with the same ID.
        /// </summary>
        private void BtnKPIPromijeniStatus_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (hlp.IsRowSelected())
            {
                object idKpi = gv.GetFocusedRowCellValue("ID");
                KPIHelper kpi = new KPIHelper();
                if (kpi.PromijeniStatusKnjige(Convert.ToInt32(idKpi)))
                {
                    Util.MBoxInfo("Status Knjige uspješno promijenjen!");
                    Reload(FormEditMode.Edit, idKpi);
                }
                else
                {
                    Util.MBoxErr("Status Knjige uspješno NIJE promijenjen!");
                }
            }
            else
            {
                Util.MBoxInfo("Morate odabrati KPI knjigu!");
            }
                
        }
        /// <summary>
        /// Opens the attachment editor modally for the focused record's ID. After the dialog
        /// closes, the list is reloaded with that ID whatever the dialog result was.
        /// </summary>
        private void BtnAttach_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (hlp.IsRowSelected())
            {
                object RacunID = gv.GetFocusedRowCellValue("ID");
                EditRacPrilog f = new EditRacPrilog();
                f.IDRac = Convert.ToInt32(RacunID);
                f.ShowDialog();
                Reload(FormEditMode.Edit, RacunID);
            }
        }
        /// <summary>
        /// Dispatches on the source type. Offers go to hlp.ExportHub and incoming invoices go to
        /// hlp.ExportHubRacunUlazni. Both receive the selected row handles, not IDs, plus a label.
        /// For other source types the click does nothing. LoadToolbox shows this button for just
        /// those two types.
        /// </summary>
        private void BtnExportToHub3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!hlp.IsEligible(FormEditMode.Edit))
            {
                return;
            }
            if(DataClass.GetType() == typeof(Data.SrcPonuda))
            {
                hlp.ExportHub(gv.GetSelectedRows().ToList(),this,"Ponuda");
            }
            if (DataClass.GetType() == typeof(Data.SrcRacUlazni))
            {
                hlp.ExportHubRacunUlazni(gv.GetSelectedRows().ToList(),this,"Račun ulazni");
            }
        }
        /// <summary>
        /// The partner ID starts as the row's own ID, which is right for the partner list. For
        /// offers it is replaced by the IDPartner_Racun of the Rac record with that ID, and for
        /// incoming invoices by the RacUlazni record's IDPartner.
        /// </summary>
        private void BtnSlikaPartnera_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (hlp.IsRowSelected())
            {
                SlikaPartnera slp = new SlikaPartnera();
                object id = gv.GetFocusedRowCellValue("ID");
                slp.IDPartner = Convert.ToInt32(id);
                FenneLiaEntities ctx = new FenneLiaEntities();
                if (DataClass.GetType() == typeof(Data.SrcPonuda))
                {
                    slp.IDPartner = ctx.Rac.Find(id).IDPartner_Racun;
                }
                if (DataClass.GetType() == typeof(Data.SrcRacUlazni))
                {
                    slp.IDPartner = ctx.RacUlazni.Find(id).IDPartner;
                }
                slp.ShowDialog();
            }
        }
        /// <summary>
        /// Converts an incoming invoice into a warehouse document. The document must have been
        /// reported (IDOK equals IsChecked) and must already have a calculation (Veza_IDKalk is not
        /// null). The calculation check means BtnKalkulacija has to succeed before this conversion
        /// is allowed.
        /// </summary>
        private void BtnToSklDoc_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!hlp.IsEligible(FormEditMode.Edit))
            {
                return;
            }
            int i = Convert.ToInt32(gv.GetFocusedRowCellValue("IDOK"));
            if(i != (int)MasterSource.ECheckBoxStatus.IsChecked)
            {
                Util.MBoxErr("Dokument mora biti dojavljen!");
                return;
            }
            Processors.UfaUPrimku s = new Processors.UfaUPrimku();
            int idRac = Convert.ToInt32(gv.GetFocusedRowCellValue("ID"));
            FenneLiaEntities ctx = new FenneLiaEntities();
            RacUlazni r = ctx.RacUlazni.Find(idRac);
            if (r.Veza_IDKalk == null)
            {
                string msg = "Za primku ne postoji kalkulacija!\r\nPotrebno je napraviti kalkulaciju!";
                MessageBox.Show(msg, "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            s.PerformConversion(idRac);
            hlp.Reload(FormEditMode.Edit, idRac);
            
        }
        /// <summary>
        /// For SrcKpiDet, columns whose names start with IZD or PRIM, compared in upper case, show
        /// blank text for zero amounts. Example: 0.00 is shown as "", while 12.50 keeps its text. A
        /// null value converts to 0 and is also blanked. There is no return after that block, so
        /// control falls through to the partner check, which returns for every non-partner source.
        /// </summary>
        private void Gv_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if(DataClass.GetType()== typeof(Data.SrcKpiDet))
            {
                if(e.Column.FieldName.ToUpper().StartsWith("IZD") ||
                    e.Column.FieldName.ToUpper().StartsWith("PRIM"))
                {
					if (Convert.ToDecimal(e.Value) == 0M)
						e.DisplayText = string.Empty;
                }
            }
            if (!isPartnerClass)
            {
                return;
            }

            //formatiranje iban brojeva
            if (e.Value != null && e.Column.FieldName == "IBAN" && e.RowHandle >= 0)
            {
                // Applies only to data rows. RowHandle is negative for the auto-filter row and for
                // group rows, so those keep their raw text.
                e.DisplayText = MK.Utility.Util.ArrangeIBAN(e.Value.ToString());
            }
        }
        /// <summary>
        /// Opens the position editor modally for the focused warehouse item's ID, then reloads with
        /// no ID to restore focus to.
        /// </summary>
        private void BtnPozicija_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (hlp.IsEligible(FormEditMode.Edit))
            {
                int id = Convert.ToInt32(gv.GetFocusedRowCellValue("ID"));
                SklEdtPoz s = new SklEdtPoz();
                s.IDSklMod = id;
                s.ShowDialog();
                Reload(FormEditMode.Edit, null);
            }

        }
        /// <summary>
        /// Toggles the IPD flag of a VAT record. IsChecked becomes NotChecked, and any other value
        /// becomes IsChecked. A missing PdvPer record stops the change. So does a period whose PER
        /// is 2, which the message reports as a closed VAT period. Nothing is saved when either
        /// check fails.
        /// </summary>
        private void BtnPDPromijeniStatisPdv_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!DevEx.IsEligible(FormEditMode.Edit, gv))
            {
                return;
            }
            if (DataClass.GetType() == typeof(SrcPdv))
            {
                FenneLiaEntities ctx = new FenneLiaEntities();
                object id = gv.GetFocusedRowCellValue("ID");
                Pdv p = ctx.Pdv.Find(id);
                if (p != null)
                {
                    PdvPer per = ctx.PdvPer.Find(p.IDPdvPer);
                    if (per == null)
                    {
                        Util.MBoxErr("Ne mogu naći stavku PdvPer id:" + p.IDPdvPer);
                        return;
                    }
                    if (per.PER == 2)
                    {
                        Util.MBoxErr($@"Stavka je iz zaključenog PDV perioda!{Environment.NewLine}Promjena nije dozvoljena.");
                        return;
                    }
                    if(p.IPD == (long)MasterSource.ECheckBoxStatus.IsChecked)
                    {
                        p.IPD = (int)MasterSource.ECheckBoxStatus.NotChecked;
                    }
                    else
                    {
                        p.IPD = (int)MasterSource.ECheckBoxStatus.IsChecked;
                    }

                    // The record was read through this handler's own context, so SaveChanges
                    // writes only the toggled flag. The reload with the same ID then shows the new
                    // status.
                    ctx.SaveChanges();
                    Util.MBoxInfo("Status promijenjen!");
                    Reload(FormEditMode.Edit, id);
                }
                else
                {
                    Util.MBoxErr("Ne mogu naći stavku pdv id:" + id);
                }
            }
        }

        /// <summary>
        /// Copies document templates from the initial company into the current company,
        /// Cfg.Instance.IDPod. The list reloads only when the copy reports success. The wait cursor
        /// is reset in both cases.
        /// </summary>
        private void BtnCopyTemplate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DocTemplate Tem = new DocTemplate();
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            if (Tem.CopyTemplatesFromInitialFirm(DocTemplate.CopyType.FromMenu, Cfg.Instance.IDPod))
            {
                Util.MBoxInfo("Kopiranje obrazaca izvršeno!");
                Reload(FormEditMode.New, null);
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Creates an invoice from the focused offer and flags SrcRac. This list is not reloaded
        /// here, unlike the offer-to-work-order conversion.
        /// </summary>
        private void BtnPonudaToRacun_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!DevEx.IsEligible(FormEditMode.Edit, gv))
            {
                return;
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            Processors.PonudaToRacun pto = new Processors.PonudaToRacun();
            int IDPonuda = Convert.ToInt32(gv.GetFocusedRowCellValue("ID"));
            pto.MakeRacun(IDPonuda);

            Cfg.Instance.DirtyScreen(typeof(Data.SrcRac));


            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Passes the selected row handles, not IDs, to the helper together with this form.
        /// </summary>
        private void BtnSendMail_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!DevEx.IsEligible(FormEditMode.Edit, gv))
            {
                return;
            }
            hlp.SendEmail(gv.GetSelectedRows().ToList(),this);
        }
        /// <summary>
        /// Also fired by btnNew_ItemClick through PerformClick after a new offer is created, when
        /// the print-after-save option is on. It prints all the selected rows as one offer report.
        /// </summary>
        private void BtnPrintPonuda_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if(gv.SelectedRowsCount == 0)
            {
                Util.MBoxErr("Nema odabranih redaka!");
                return;
            }
            
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FenneLia.Reports.ReportSources rs = new FenneLia.Reports.ReportSources();
            rs.MainForm = this;
            List<int> l = new List<int>();
            foreach(int i in gv.GetSelectedRows())
            {
                l.Add(Convert.ToInt32(gv.GetRowCellValue(i, "ID")));
            }
            string s = "";
            rs.Ponuda(l, ReportOutput.Report, ref s);
        }
        /// <summary>
        /// Shows or hides the comparison-currency columns. The checkbox and its panel are visible
        /// only for the SrcStv source.
        /// </summary>
        private void chkValShow_EditValueChanged(object sender, EventArgs e)
        {
            SKGui.ShowVal(gv, chkValShow.Checked);
        }
        /// <summary>
        /// KeyPreview is set on the form, so keys reach this handler before the focused control and
        /// are passed on to the helper.
        /// </summary>
        private void TableList_KeyDown(object sender, KeyEventArgs e)
        {
            hlp.TableList_KeyDown(sender, e);
        }
        private void btnHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MK.Utility.AppSpecific.Help(Module);
        }

        /// <summary>
        /// Each time the form becomes active, the helper is asked to check for changes.
        /// </summary>
        private void TableList_Activated(object sender, EventArgs e)
        {
            hlp.CheckForChanges();
        }
        private void btnAccept_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Accept();
        }
        private void btnInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            hlp.InfoClick();
        }

        private void btnLoadCurrency_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadTecaj f = new LoadTecaj();
            f.ShowDialog();
            Reload(FormEditMode.New, null);
        }

        /// <summary>
        /// Saves the grid layout under the source type's full name, the same key DataEditor_Load
        /// uses to restore it. The form is then deregistered through DataListHelper.CloseForm for
        /// its module.
        /// </summary>
        private void TableList_FormClosing(object sender, FormClosingEventArgs e)
        {
            DevEx.SaveLayout(gv, DataClass.GetType().ToString());
            DataListHelper.CloseForm(Module);
        }

        /// <summary>
        /// The local gv shadows the field and is taken from the sender. The mouse position is
        /// converted to grid coordinates for hit testing. A negative focused handle, meaning no
        /// data row is focused, is ignored. Only a hit on a row or a cell acts, so double-clicks on
        /// headers or empty space do nothing.
        /// </summary>
        private void gv_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gv = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            System.Drawing.Point point = gv.GridControl.PointToClient(System.Windows.Forms.Control.MousePosition);

            if(gv.FocusedRowHandle < 0)
            {
                return;
            }
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gv.CalcHitInfo(point);

            if (info.InRow || info.InRowCell)
            {
                if (FormListType == FormListMode.Normal)
                {
                    Edit(FormEditMode.Edit);
                }
                else
                {
                    Accept();
                }
            }
        }

        private void Accept()
        {
            MessageBox.Show("Accept!");
        }

        /// <summary>
        /// Wired to btnExport2, the item inside the export container. Printing and exporting are
        /// delegated to the helper for this module.
        /// </summary>
        private void btnExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            hlp.Export(Module);
        }

        private void btnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // New mode with a null ID reloads the whole list without asking for a particular row
            // to be focused.
            Reload(FormEditMode.New, null);
        }

        /// <summary>
        /// The helper checks that a row can be edited before it deletes, and it receives this form
        /// as owner.
        /// </summary>
        private void btnDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!hlp.IsEligible(FormEditMode.Edit))
            {
                return;
            }
            hlp.Delete(this);

        }

        /// <summary>
        /// Enforces the licence limits before a new company (SrcPod) or user (SrcUsr) is created.
        /// Outside test mode, the existing row count is compared with the allowed maximum. Example:
        /// with a maximum of 3 companies and 3 rows already present, 3 &gt;= 3 blocks the add. An
        /// error is shown and the registration form opens in Extend mode instead of the editor.
        /// </summary>
        private void btnNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //PORUKA O MAX DOZVOLJENIM PODUZEĆIMA IZ DEMO IZDANJA
            bool showRegForm = false;
            if (DataClass.GetType() == typeof(Data.SrcPod) &&
                !Util.IsTest()
                && DataClass.ctx.Pod.Count() >= Cfg.Instance.GetMaxPodAllowed()
                )
            {
                showRegForm = true;
                Util.MBoxErr($@"Aplikacija je licencirana za maksimalno {Cfg.Instance.MaxNumPod} poduzeća!{Environment.NewLine}Dodavanja nije dozvoljeno!{Environment.NewLine}Zatražite proširenu licencu!");
            }
            if (DataClass.GetType() == typeof(SrcUsr) && !Util.IsTest()
                && DataClass.ctx.Usr.Count() >= Cfg.Instance.GetMaxUsrAllowed())
            {
                showRegForm = true;
                Util.MBoxErr($@"Aplikacija je licencirana za maksimalno {Cfg.Instance.MaxNumUsr} korisnika!{Environment.NewLine}Dodavanja nije dozvoljeno!{Environment.NewLine}Zatražite proširenu licencu!");
            }

            if (showRegForm)
            {
                PisHub3.Forms.Registration reg = new PisHub3.Forms.Registration();
                reg.FormMode = PisHub3.Forms.Registration.RegFormMode.Extend;
                reg.ShowDialog();
                return;
            }
            Edit(FormEditMode.New);
            if (DataClass.GetType() == typeof(Data.SrcPonuda))
            {
                // The cached option value goes through Convert.ToBoolean, so a null value counts
                // as false. When the option is true, whatever rows are selected once Edit returns
                // are printed.
                if( Convert.ToBoolean(Cfg.Instance.Cache.GetOpc(FenneLia.ModelLocal.KonfigLokOpcEnum.QuotePrintAfterSave.ToString())))
                {
                    btnPrintPonuda.PerformClick();
                }
                
            }
        }

        private void btnEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Edit(FormEditMode.Edit);
        }

        /// <summary>
        /// Runs the setup that needs DataClass and Module. The partner flag and the helper are
        /// created first, then the buttons are configured. Row multi-select is enabled so the
        /// handlers that use GetSelectedRows can act on several rows, and the grid is made
        /// read-only so that double-clicks reach the editor. Binding comes before SetGridColumns,
        /// and RestoreLayout comes last so that a saved layout overrides the source's default
        /// columns.
        /// </summary>
        private void DataEditor_Load(object sender, EventArgs e)
        {
            if (DataClass.GetType() == typeof(Data.SrcPartner))
            {
                isPartnerClass = true;
            }
            hlp = new DataListHelper(this, Module, DataClass, gc);
            LoadToolbox();
            gv.OptionsSelection.MultiSelect = true;
            gv.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            gv.OptionsSelection.EnableAppearanceFocusedCell = false;
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ShowAutoFilterRow = true;
            gv.OptionsBehavior.Editable = false;
            gc.DataSource = DataClass.DataSource();
            DataClass.SetGridColumns(gv);
            DevEx.RestoreLayout(gv, DataClass.GetType().ToString());
        }

        /// <summary>
        /// Every reload through this method is followed by DataClass.AfterReload on the grid. The
        /// handlers that call hlp.Reload directly skip that step.
        /// </summary>
        protected void Reload(FormEditMode mode, object id)
        {
            hlp.Reload(mode, id);
            DataClass.AfterReload(gv);
        }

        /// <summary>
        /// Manually marks an incoming invoice as paid, or removes that mark. Placen and
        /// PlacenDjelomicno are refused, because the message says the status was taken from the
        /// NOVAC module. PlacenRucno offers to remove the mark, and Yes sets NijePlacen. Any other
        /// status asks for confirmation, and Yes sets PlacenRucno. If no invoice is found for the
        /// ID, nothing happens.
        /// </summary>
        private void OznaciUlazniRacunKaoPlacen()
        {

            if (!hlp.IsEligible(FormEditMode.Edit))
            {
                return;
            }
            Model.FenneLiaEntities ctx = new Model.FenneLiaEntities();
            int id = Convert.ToInt32(gv.GetFocusedRowCellValue("ID"));
            RacUlazni r = ctx.RacUlazni.Find(id);

            if (r != null)
            {
                if(r.PLASTS == (int)PLASTS.Placen || r.PLASTS == (int)PLASTS.PlacenDjelomicno)
                {
                    Util.MBoxErr("Status plaćanja već je preuzet iz modula NOVAC!");
                    return;
                }

                if (r.PLASTS == (int)PLASTS.PlacenRucno)
                {
                    if (MessageBox.Show("Račun je već označen kao plaćen.\r\nUkloniti oznaku?", "Pozor", MessageBoxButtons.YesNo, MessageBoxIcon.Question)== DialogResult.Yes)
                    {
                        r.PLASTS = (int)PLASTS.NijePlacen;
                    }                        
                }
                else
                {
                    if(MessageBox.Show("Oznaku plaćenosti račun dobiva automatski kroz modul Novac.\r\nDa li ste sigurni da to želite napraviti ručno?","Pozor", MessageBoxButtons.YesNo, MessageBoxIcon.Question)== DialogResult.No)
                    {
                        return;
                    }
                    r.PLASTS = (int)PLASTS.PlacenRucno;
                }
                // Also reached when the user answers No to removing the manual mark. In that case
                // nothing has changed, and the save and the reload just refresh the row.
                ctx.SaveChanges();
                hlp.Reload(FormEditMode.Edit, r.ID);
            }
        }




        /// <summary>
        /// Opens the editor for a new or existing record through the helper. It first chooses a
        /// callback that the helper can run on the created editor form. Each check uses "as", so
        /// subclasses match as well, and if several checks matched, the last assignment would win.
        /// AppMsg records bypass the helper and open a read-only viewer.
        /// </summary>
        private void Edit(FormEditMode mode)
        {
            if (!hlp.IsEligible(mode))
            {
                return;
            }
            
            DataListHelper.FormAddParams addParams = null;
            if (DataClass as SrcSklDok != null)
            {
                // Casts this form to TableListSkl to reach AddSklDok. For SrcSklDok sources the
                // instance must therefore be a TableListSkl, or the cast throws
                // InvalidCastException.
                addParams = new DataListHelper.FormAddParams(((TableListSkl)this).AddSklDok);
            }
            if (DataClass as SrcKlas != null)
            {
                addParams = new DataListHelper.FormAddParams(AddKlsTip);
            }
            if (DataClass as SrcPonuda != null)
            {
                addParams = new DataListHelper.FormAddParams(AddRacunTip);
            }
            if (DataClass as SrcRac != null)
            {
                addParams = new DataListHelper.FormAddParams(AddRacunBlagajna);
            }
            if (DataClass as SrcAppMsg != null)
            {
                ShowAppMsg();
                return;
            }

            hlp.Edit(this, mode, Module, addParams);
        }

        /// <summary>
        /// Loads the message entity by the focused ID and shows it in view-only mode as one item
        /// carrying its ID and URL. Model.AppMsg is the entity, and the unqualified AppMsg is the
        /// viewer form.
        /// </summary>
        void ShowAppMsg()
        {
            int id = Convert.ToInt32(gv.GetFocusedRowCellValue("ID"));
            FenneLiaEntities ctx = new FenneLiaEntities();
            Model.AppMsg appMsg = ctx.AppMsg.Find(id);
            AppMsg f = new AppMsg();
            f.Mode = AppMsg.FormMode.JustView;
            f.Messages.Add(new AppMsgItem
            {
                ID = id,
                URL = appMsg.URL
            });
            f.ShowDialog();
        }

        /// <summary>
        /// Callback for SrcKlas. It copies the list's KLSTIP into the EditKlas form, so a new
        /// record gets the class type the list is filtered on, and it throws if the form has
        /// another type.
        /// </summary>
        void AddKlsTip(Form f)
        {
            EditKlas frm = f as EditKlas;
            if (f as EditKlas == null)
            {
                throw new Exception("Form is not of type  EditKlas!");
            }
            frm.KLSTIP = (DataClass as SrcKlas).KLSTIP;
        }

        /// <summary>
        /// Callback for offers. It puts the invoice editor into Ponuda mode, so records created
        /// from the offer list are saved as offers.
        /// </summary>
        void AddRacunTip(Form f)
        {
            EditRac frm = f as EditRac;
            if (f as EditRac == null)
            {
                throw new Exception("Form is not of type  EditRac!");
            }
            frm.RacunMode = EditRac.RacMode.Ponuda;
        }

        /// <summary>
        /// Callback for invoices. It copies the list's IDProstor into the editor's IDPProstor and
        /// also copies IDBlagajna, so new invoices take the premises and cash register this list
        /// belongs to.
        /// </summary>
        void AddRacunBlagajna(Form f)
        {
            EditRac frm = f as EditRac;
            if (f as EditRac == null)
            {
                throw new Exception("Form is not of type  EditRac!");
            }
            frm.IDPProstor = (DataClass as SrcRac).IDProstor;
            frm.IDBlagajna = (DataClass as SrcRac).IDBlagajna;
        }

        //---
        //LAGANI TOOLBOX
        //---
        private void LoadToolbox()
        {
            // Replaces the designer's image list with the shared Cfg.Instance.ButtonImages and
            // gives each button an image by key. IndexOfKey returns -1 for a missing key, which
            // leaves that button without an image.
            imgList = Cfg.Instance.ButtonImages;
            barMgr.Images = imgList;
            this.btnAccept.ImageIndex = imgList.Images.IndexOfKey("accept");
            this.btnDel.ImageIndex = imgList.Images.IndexOfKey("del");
            this.btnEdit.ImageIndex = imgList.Images.IndexOfKey("edit");
            this.btnNew.ImageIndex = imgList.Images.IndexOfKey("new");
            this.btnRefresh.ImageIndex = imgList.Images.IndexOfKey("refresh");
            this.btnExport.ImageIndex = imgList.Images.IndexOfKey("export");
            this.btnInfo.ImageIndex = imgList.Images.IndexOfKey("recinfo");
            this.btnHelp.ImageIndex = imgList.Images.IndexOfKey("help");
            this.btnCopyTemplate.ImageIndex = imgList.Images.IndexOfKey("zatvaranjepovijest");
            this.btnPrintPonuda.ImageIndex = imgList.Images.IndexOfKey("view");
            this.btnCopyPonuda.ImageIndex = imgList.Images.IndexOfKey("copy");
            this.btnPonudaToRacun.ImageIndex = imgList.Images.IndexOfKey(ECommerceToolbarButton.PonudaToRacun.ToString().ToLower());
            this.btnPonudaToRadniNalog.ImageIndex = imgList.Images.IndexOfKey(ECommerceToolbarButton.PDVClose.ToString().ToLower());
            this.btnSendMail.ImageIndex = imgList.Images.IndexOfKey("email");
            this.btnPDPromijeniStatisPdv.ImageIndex = imgList.Images.IndexOfKey(ECommerceToolbarButton.PonudaToRacun.ToString().ToLower());
            this.btnToSklDoc.ImageIndex = imgList.Images.IndexOfKey(ECommerceToolbarButton.PonudaToRacun.ToString().ToLower());
            this.btnPozicija.ImageIndex = imgList.Images.IndexOfKey("Pozicija".ToLower());
            this.btnSlikaPartnera.ImageIndex = imgList.Images.IndexOfKey("TotCol".ToLower());
            this.btnExportToHub3.ImageIndex = imgList.Images.IndexOfKey("hubexport");
            this.btnAttach.ImageIndex = imgList.Images.IndexOfKey("Attach");
            this.btnKalkulacija.ImageIndex = imgList.Images.IndexOfKey("ReportPP");
            this.btnKalkulacijaIspis.ImageIndex = imgList.Images.IndexOfKey("view");
            this.btnOznaciRacunKaoPlacen.ImageIndex = imgList.Images.IndexOfKey("placen");
            this.btnStornoRadnogNaloga.ImageIndex = imgList.Images.IndexOfKey("storno");
            this.btnRadniNalogToRacun.ImageIndex = imgList.Images.IndexOfKey(ECommerceToolbarButton.PonudaToRacun.ToString().ToLower());
            this.btnRadniNalogIspis.ImageIndex = imgList.Images.IndexOfKey("view");
            this.btnGeneratePDF.ImageIndex = imgList.Images.IndexOfKey("pdf");

            this.btnExport2.ImageIndex = imgList.Images.IndexOfKey("export");

            // Hides every optional button first. The block that follows turns buttons back on per
            // source type, so this reset must come before it.
            btnLoadCurrency.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnPrintPonuda.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnAccept.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnPonudaToRacun.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnPonudaToRadniNalog.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnCopyTemplate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnSendMail.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnPDPromijeniStatisPdv.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnPozicija.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnToSklDoc.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnSlikaPartnera.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnExportToHub3.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnAttach.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnKPIPromijeniStatus.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnKPIDojavi.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnKalkulacija.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnKalkulacijaIspis.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnOznaciRacunKaoPlacen.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnStornoRadnogNaloga.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnRadniNalogToRacun.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnRadniNalogIspis.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnCopyPonuda.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnGeneratePDF.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            #region specijalna prava za neke module
            // Every check from here on compares the exact runtime type. A subclass of these
            // sources would not match and would keep its buttons hidden.
            if (DataClass.GetType() == typeof(Data.SrcRadNal))
            {
                btnStornoRadnogNaloga.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnRadniNalogToRacun.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnRadniNalogIspis.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            // The partner image button is shown for partners, offers and incoming invoices, the
            // three cases BtnSlikaPartnera handles.
            if (DataClass.GetType() == typeof(Data.SrcPartner) || DataClass.GetType() == typeof(Data.SrcPonuda) || DataClass.GetType() == typeof(SrcRacUlazni))
            {
                btnSlikaPartnera.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            if(DataClass.GetType() == typeof(Data.SrcRacUlazni))
            {
                btnToSklDoc.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnKalkulacija.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnOznaciRacunKaoPlacen.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnExportToHub3.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            if(DataClass.GetType() == typeof(Data.SrcKalkulacije))
            {
                btnKalkulacijaIspis.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            if(DataClass.GetType() == typeof(Data.SrcSklMod))
            {
                btnPozicija.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            if(DataClass.GetType() == typeof(Data.SrcPdv))
            {
                btnPDPromijeniStatisPdv.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            // For app messages, Edit becomes a view command, because Edit routes AppMsg to
            // ShowAppMsg, and delete is hidden.
            if (DataClass.GetType() == typeof(Data.SrcAppMsg))
            {
                this.btnEdit.ImageIndex = imgList.Images.IndexOfKey("View".ToLower());
                this.btnEdit.Caption = "Prikaži";
                btnDel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            // Reads FormListType during Load, which is why the caller must set it before showing
            // the form.
            if (FormListType == FormListMode.FindForm)
            {
                btnAccept.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            if (DataClass.GetType() == typeof(Data.SrcPonuda))
            {
                btnPrintPonuda.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnPonudaToRacun.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnPonudaToRadniNalog.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnSendMail.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnExportToHub3.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnAttach.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnCopyPonuda.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnGeneratePDF.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            
            if(DataClass.GetType() == typeof(Data.SrcDocTemplate))
            {
                btnCopyTemplate.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }

            if (DataClass.GetType() == typeof(Data.SrcAttrTemplate))
            {
                btnInfo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            
            // A source with no editor form gets no new, edit or delete buttons.
            if(DataClass.EditableFormType == null)
            {
                this.btnNew.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                this.btnEdit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                this.btnDel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            if(DataClass.EditableFormType == typeof(EditTecaj))
            {
                btnLoadCurrency.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnLoadCurrency.ImageIndex = imgList.Images.IndexOfKey("loadcurrency");
            }
            // The top panel is docked to the top and the grid panel fills the rest. Hiding the
            // panel for every source other than SrcStv lets the grid use that space.
            if (DataClass.GetType() != typeof(Data.SrcStv))
            {
                chkValShow.Visible = false;
                pnlTop.Visible = false;
            }
            if (DataClass.EditableFormType == typeof(EditKPI))
            {
                btnKPIPromijeniStatus.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnKPIPromijeniStatus.ImageIndex = imgList.Images.IndexOfKey("nodechild");
            }
            if(DataClass.EditableFormType == typeof(EditKpiDet))
            {
                btnKPIDojavi.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnKPIDojavi.ImageIndex = imgList.Images.IndexOfKey("accept");
            }

            #endregion
            // Runs last, so the source's disable list can hide basic buttons even where the
            // branches above left them visible. Button values without a case fall to default and
            // are ignored.
            List<DataListButtons> ldb = DataClass.GetDisableButtonList();
            foreach(DataListButtons b in ldb)
            {
                switch (b)
                {
                    case DataListButtons.Ispis_Export:
                        btnExport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        break;
                    case DataListButtons.New:
                        btnNew.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        break;
                    case DataListButtons.Edit:
                        btnEdit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        break;
                    case DataListButtons.Del:
                        btnDel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        break;
                    case DataListButtons.Refresh:
                        btnRefresh.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        break;
                    case DataListButtons.Info:
                        btnInfo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Cancels the focused work order after three checks, in order: the row is eligible, the
        /// order has no link to another document, and the user confirms. Storno reports the ID it
        /// sets by reference. The ID starts at -1, and if it is still -1 after the call nothing is
        /// reloaded. Otherwise, for example with id 57, the list reloads with 57.
        /// </summary>
        private void Storniraj()
        {
            if(!DevEx.IsEligible(FormEditMode.Edit,gv))
            {
                Util.MBoxErr("Morate odabrati dokument za storniranje");
                return;
            }
            if (!RadniNalogEligible_Storno())
            {
                return;
            }

            if(MessageBox.Show("Da li ste zaista želite stornirati izabrani dokument?", "Pozor", MessageBoxButtons.YesNo, MessageBoxIcon.Question)!= DialogResult.Yes)
            {
                return;
            }

            Helper.RadniNalogHelper radSt = new Helper.RadniNalogHelper();
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            int id = -1;
            radSt.Storno(Convert.ToInt32(gv.GetFocusedRowCellValue("ID")), ref id );
            this.Cursor = System.Windows.Forms.Cursors.Default;
            if (id != -1)
            {
                Reload(FormEditMode.New, id);
            }
        }
    }
}
