// Zamjena (stand-in) za kontrolu ReportViewer (Microsoft ReportViewer WinForms): umjesto iscrtanog izvještaja
// prikazuje naslov (ime definicije), parametre i po jednu tablicu za svaki izvor podataka lokalnog izvještaja;
// traka alata izvozi izvještaj (Render) u PDF, Word ili Excel datoteku.
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        readonly Label naslov = new Label { Dock = DockStyle.Top, Height = 24 };
        readonly TabControl kartice = new TabControl { Dock = DockStyle.Fill };

        public ReportViewer()
        {
            ToolStrip alati = new ToolStrip { Dock = DockStyle.Top };
            alati.Items.Add(new ToolStripButton("Izvoz u PDF", null, (s, e) => Izvoz("PDF", "PDF (*.pdf)|*.pdf")));
            alati.Items.Add(new ToolStripButton("Izvoz u Word", null, (s, e) => Izvoz("WORD", "Word (*.doc)|*.doc")));
            alati.Items.Add(new ToolStripButton("Izvoz u Excel", null, (s, e) => Izvoz("EXCEL", "Excel (*.xls)|*.xls")));
            Controls.Add(kartice);
            Controls.Add(naslov);
            Controls.Add(alati);
        }

        void Izvoz(string oblik, string filter)
        {
            using (SaveFileDialog d = new SaveFileDialog { Filter = filter, FileName = Path.GetFileNameWithoutExtension(LocalReport.ReportEmbeddedResource ?? "") })
            {
                if (d.ShowDialog(this) == DialogResult.OK)
                {
                    File.WriteAllBytes(d.FileName, LocalReport.Render(oblik));
                }
            }
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        /// <summary>Ponovno prikazuje parametre i izvore podataka lokalnog izvještaja.</summary>
        public void RefreshReport()
        {
            // Unlike ReportViewer, which processes and renders the report in the background and
            // raises RenderingComplete when it is done, this stub rebuilds the title and tabs at
            // once on the calling thread and raises no event.
            naslov.Text = LocalReport.ReportEmbeddedResource;
            kartice.TabPages.Clear();
            DataTable parametri = new DataTable();
            parametri.Columns.Add("Parametar");
            parametri.Columns.Add("Vrijednost");
            foreach (ReportParameter p in LocalReport.Parameters)
            {
                parametri.Rows.Add(p.Name, p.Value);
            }
            Dodaj("Parametri", parametri);
            foreach (ReportDataSource ds in LocalReport.DataSources)
            {
                Dodaj(ds.Name, Dokument.Tablica(ds.Value));
            }
        }

        void Dodaj(string ime, DataTable podaci)
        {
            TabPage kartica = new TabPage(ime);
            kartica.Controls.Add(new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells,
                DataSource = podaci
            });
            kartice.TabPages.Add(kartica);
        }
    }
}
