/*
 * Builds a dialog that lets the user pick a print or export target for a printable control, then
 * produces the output through a DevExpress PrintableComponentLink. Loading fills the list with
 * targets and only then wires the button and selection handlers. The export handler combines the
 * selected item, the header/footer checkbox and the caller-set IPrintableControl, Title and
 * AppName. Printing opens a preview; every other target asks for a file name, writes the document
 * in the chosen format and offers to open the file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraGrid;
using FenneLia.ModelLocal;
using CALNELIA.Utility;

namespace FenneLia.Forms
{
    public partial class Export : XtraForm
    {
        /// <summary>
        /// Must be set before Export is clicked, because it becomes the link's component.
        /// </summary>
        public IPrintable IPrintableControl { get; set; }
        public string Title { get; set; }
        public string AppName { get; set; }

        public Export()
        {
            // Set before InitializeComponent as a default; a caller can overwrite it afterwards,
            // and the report header handler reads it at export time.
            Title = "Izvještaj";
            InitializeComponent();
        }

        private void Export_Load(object sender, EventArgs e)
        {
            lbCtrl.Items.Add(new ExportItem("Ispis na pisač", ExportType.ToPrinter, "prt"));
            lbCtrl.Items.Add(new ExportItem("Adobe PDF", ExportType.Pdf, "pdf"));
            lbCtrl.Items.Add(new ExportItem("Excel XLS", ExportType.Xls, "xls"));
            lbCtrl.Items.Add(new ExportItem("Excel XLSX", ExportType.Xlsx, "xlsx"));
            lbCtrl.Items.Add(new ExportItem("RTF", ExportType.Rtf, "rtf"));
            lbCtrl.Items.Add(new ExportItem("TXT", ExportType.Txt, "txt"));
            lbCtrl.Items.Add(new ExportItem("HTML", ExportType.Html, "html"));
            lbCtrl.Items.Add(new ExportItem("CSV", ExportType.Csv, "csv"));

            // The first item is selected before SetEvents runs, so the selection handler does not
            // fire here; the designer image and the "Ispis" caption already match the printer
            // item.
            lbCtrl.SelectedItem = lbCtrl.Items[0];
            SetEvents();
        }

        private void SetEvents()
        {
            btnExport.Click += btnExport_Click;
            btnCancel.Click += btnCancel_Click;
            lbCtrl.SelectedIndexChanged += lbCtrl_SelectedIndexChanged;
        }

        void lbCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExportItem item = lbCtrl.SelectedItem as ExportItem;
            // The icon path comes from the item's suffix, so selecting the PDF item loads
            // PrintIcons\pdf.png from the graphics directory.
            picBox.Image = Image.FromFile(AppSpecific.GraphicsDir(@"PrintIcons\" + item.Sufix + ".png"));
            btnExport.Text = (item.Sufix == "prt") ? "Ispis" : "Izvoz";
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        void btnExport_Click(object sender, EventArgs e)
        {
            GridControl gc = this.IPrintableControl as GridControl;
            // Only a GridControl is checked. With 2001 rows the user is asked to confirm, and
            // answering No aborts; with 2000 rows there is no prompt.
            if ((gc != null) && (gc.MainView.RowCount > 2000))
            {
                if (MessageBox.Show("Tablica sadrži " + gc.MainView.RowCount.ToString() + " redaka!\r\nIspis može potrajati.\r\nDa li ste sigurni da želite to?", "Pozor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }

            ExportItem item = lbCtrl.SelectedItem as ExportItem;

            // Each click builds a new PrintingSystem and link, so settings from an earlier click
            // do not carry over.
            PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
            link.Component = IPrintableControl;
            link.PaperKind = PaperKind.A4;
            link.Landscape = true;

            string PageOf = "[Page # of Pages #]";
            string Email = "";
            string Web = "";

            if (chkHeaderFooter.Checked)
            {
                link.CreateReportHeaderArea += printableComponentLink1_CreateReportHeaderArea;
                // The footer and header each take three strings. The footer gets the current date
                // and time plus the empty Email and Web values, and the header gets AppName, an
                // empty string and the page-count pattern.
                PageHeaderFooter phf = link.PageHeaderFooter as PageHeaderFooter;
                phf.Footer.Content.Clear();
                phf.Footer.Content.AddRange(new string[] { (DateTime.Now.ToString("ddd, dd.MM.yyyy HH:mm:ss")), Email, Web });
                phf.Footer.LineAlignment = BrickAlignment.Far;
                phf.Header.Content.Clear();
                phf.Header.Content.AddRange(new string[] { AppName, "", PageOf });
                phf.Header.LineAlignment = BrickAlignment.Far;
            }

            // The printer target builds the document and shows a preview, skipping the file
            // dialog.
            if (item.ExportType == ExportType.ToPrinter)
            {
                link.CreateDocument();
                link.ShowPreview();
                return;
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.RestoreDirectory = true;
            sfd.InitialDirectory = Cfg.Instance.Cache.GetOpc("DefaultOutputDir");
            // The default name joins the day, month and year, a 12-hour time with underscores, and
            // the item's suffix as the extension.
            sfd.FileName = "Export " + DateTime.Now.ToString("dd.MM.yyyy hh_mm_ss") + "." + item.Sufix;

            if (sfd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            // The wait cursor, DoEvents and Refresh let the dialog repaint after the file dialog
            // closes, before the document build that may take long.
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            Refresh();

            link.CreateDocument();

            // The ExportType picks the export call, each writing to the chosen path; a type
            // without a case only shows a message.
            switch (item.ExportType)
            {
                case ExportType.Pdf:
                    link.PrintingSystem.ExportToPdf(sfd.FileName);
                    break;
                case ExportType.Xls:
                    link.PrintingSystem.ExportToXls(sfd.FileName);
                    break;
                case ExportType.Xlsx:
                    link.PrintingSystem.ExportToXlsx(sfd.FileName);
                    break;
                case ExportType.Rtf:
                    link.PrintingSystem.ExportToRtf(sfd.FileName);
                    break;
                case ExportType.Txt:
                    link.PrintingSystem.ExportToText(sfd.FileName);
                    break;
                case ExportType.Html:
                    link.PrintingSystem.ExportToHtml(sfd.FileName);
                    break;
                case ExportType.Csv:
                    link.PrintingSystem.ExportToCsv(sfd.FileName);
                    break;
                case ExportType.Image:
                    link.PrintingSystem.ExportToImage(sfd.FileName);
                    break;
                case ExportType.Mht:
                    link.PrintingSystem.ExportToMht(sfd.FileName);
                    break;
                default:
                    MessageBox.Show("Export u taj tip podatka nije podržan");
                    break;
            }
            Cursor = Cursors.Default;

            if (MessageBox.Show("Otvoriti kreiranu datoteku?", "Pozor!", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                // Process.Start with a file path opens it in the application associated with its
                // extension.
                System.Diagnostics.Process.Start(sfd.FileName);
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// This handler is attached only when the checkbox is checked. It draws Title centred in
        /// bold 10-point Tahoma across a strip 50 units high spanning the page width.
        /// </summary>
        private void printableComponentLink1_CreateReportHeaderArea(object sender, CreateAreaEventArgs e)
        {
            string reportHeader = Title;
            e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
            e.Graph.Font = new Font("Tahoma", 10, FontStyle.Bold);
            RectangleF rec = new RectangleF(0, 0, e.Graph.ClientPageSize.Width, 50);
            e.Graph.DrawString(reportHeader, Color.Black, rec, BorderSide.None);
        }
    }
}
