/*
 * Loads bank statement files in SEPA XML or the fixed-width format and writes each group with its
 * transactions to the database. It can then transfer chosen statements to SK. Loading parses each
 * file in its own database transaction and archives the file. All newly accepted statements then
 * go through `Prijenos`. `Prijenos` first resolves transactions without a partner through two
 * dialogs, then calls `hlp.AddIzvodToSK`. The `ucitani` dictionary remembers statements loaded
 * during this session. The list therefore shows them even outside the date range, with their file
 * name and load status. Focusing a statement row shows its transactions in the lower grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BankovniIzvadak.ModelIzvadak;
using BankovniIzvadak.Processors;
using CALNELIA.Utility;
using FenneLia.Data;
using FenneLia.Enums;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.ModelLocal.SEPA;
using Izvadak = FenneLia.Model.Izvadak;

namespace FenneLia.Forms
{
    /// <summary>
    /// Učitavanje bankovnih izvadaka (FINA 1000 znakova ili SEPA camt.053) i prijenos transakcija u SK
    /// </summary>
    public partial class SKIzvodUcitavanje : XtraFormDialog, IModal
    {
        public Form MainForm { get; set; }

        /// <summary>
        /// A single helper is shared by parsing, partner lookup and the SK transfer.
        /// </summary>
        NalogHelper hlp = new NalogHelper();
        /// <summary>
        /// Keyed by statement ID and kept for the life of the dialog. Loading the same ID again
        /// overwrites its entry.
        /// </summary>
        Dictionary<int, IzvodItem> ucitani = new Dictionary<int, IzvodItem>();

        public SKIzvodUcitavanje()
        {
            InitializeComponent();
            SetEvents();
        }

        private void SetEvents()
        {
            this.Shown += SKIzvodUcitavanje_Shown;
            btnUcitaj.Click += btnUcitaj_Click;
            btnPrijenos.Click += btnPrijenos_Click;
            btnPrikazi.Click += btnPrikazi_Click;
            gv.FocusedRowChanged += gv_FocusedRowChanged;
        }

        void SKIzvodUcitavanje_Shown(object sender, EventArgs e)
        {
            // The default range runs from one month ago up to and including today.
            dtFrom.DateTime = DateTime.Now.Date.AddMonths(-1);
            dtTo.DateTime = DateTime.Now.Date;
            DisplayIzvodi();
            // `SetGrid` addresses columns by field name, so it runs after `DisplayIzvodi` has
            // bound the list.
            SetGrid();
            if (MainForm != null)
                MainForm.Cursor = Cursors.Default;
        }

        void SetGrid()
        {
            gv.OptionsBehavior.Editable = false;
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ColumnAutoWidth = false;
            // Multi-select lets the transfer button send several statements at once.
            gv.OptionsSelection.MultiSelect = true;
            gv.Columns["IDIzvadak"].Visible = false;
            gv.Columns["StatusUcitavanja"].Caption = "Učitavanje";
            gv.Columns["StatusUcitavanja"].ColumnEdit = Editors.StatusUcitavanjaEd(new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox());
            gv.Columns["IZVSTS"].Caption = "Status u SK";
            gv.Columns["IZVSTS"].ColumnEdit = Editors.StsIzvEd(new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox());
            gv.Columns["Broj"].Caption = "Izvod";
            gv.Columns["NovoStanje"].Caption = "Novo stanje";
            gv.Columns["Potrazuje"].Caption = "Potražuje";
            gv.Columns["Age"].Caption = "Učitan";
            gv.Columns["FileName"].Caption = "Datoteka";
            gv.Columns["IBAN"].Width = 180;
            gv.Columns["FileName"].Width = 250;
            DevEx.SetDateShort(gv.Columns["Datum"]);
            DevEx.SetDecFormat(new List<string> { "Duguje", "Potrazuje", "NovoStanje" }, gv, "N2");

            gvTrans.OptionsBehavior.Editable = false;
            gvTrans.OptionsView.ShowGroupPanel = false;
            gvTrans.OptionsView.ColumnAutoWidth = false;
        }

        void btnPrikazi_Click(object sender, EventArgs e)
        {
            DisplayIzvodi();
        }

        void gv_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DisplayTransakcije();
        }

        void btnUcitaj_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog
            {
                Multiselect = true,
                InitialDirectory = LoadDir(),
                Filter = "Izvodi (*.txt;*.xml)|*.txt;*.xml|Sve datoteke (*.*)|*.*"
            };
            if (ofd.ShowDialog() != DialogResult.OK) return;

            List<int> novi = new List<int>();
            foreach (string f in ofd.FileNames)
            {
                // Each file is handled on its own. A failure shows the file name and error, then
                // the loop moves on to the next file. A file that fails to parse is not archived.
                try
                {
                    Cursor = Cursors.WaitCursor;
                    var izvodi = UcitajDatoteku(f);
                    // Only groups with status OK are queued for transfer. IDs are queued before
                    // archiving, so an archive error still leaves them queued.
                    novi.AddRange(izvodi.Where(x => x.StatusUcitavanja == (int)IzvodStatus.OK).Select(x => x.IDIzvadak));
                    Arhiviraj(f);
                }
                catch (Exception ex)
                {
                    Util.MBoxErr("Greška u datoteci " + Path.GetFileName(f) + ":\r\n" + ex.Message);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
            // The automatic transfer runs only when this batch produced at least one new
            // statement.
            if (novi.Count > 0)
                Prijenos(novi);
            DisplayIzvodi();
        }

        void btnPrijenos_Click(object sender, EventArgs e)
        {
            // Rows are read back as `IzvodItem`, the type that `DisplayIzvodi` binds.
            List<int> ids = gv.GetSelectedRows().Select(x => ((IzvodItem)gv.GetRow(x)).IDIzvadak).ToList();
            if (ids.Count == 0)
            {
                MessageBox.Show("Izaberite izvode za prijenos u SK!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Prijenos(ids);
            DisplayIzvodi();
        }

        /// <summary>
        /// Čita datoteku izvoda i upisuje grupe i transakcije (Izvadak, IzvadakTransakcija).
        /// Grupa koja je već učitana ima StatusUcitavanja VecUcitan.
        /// </summary>
        internal List<IzvodItem> UcitajDatoteku(string file)
        {
            List<IzvodItem> rez = new List<IzvodItem>();
            FenneLiaEntities ctx = new FenneLiaEntities();
            bool hasUnrecognized = false;
            // All groups of a file share one transaction. `SaveChanges` runs per group, but
            // nothing is committed until `Commit`, so an exception anywhere in the file leaves
            // none of its groups committed.
            using (var tr = ctx.Database.BeginTransaction())
            {
                if (SepaHelper.IsSepa(file))
                {
                    foreach (TransGroup g in new SepaHelper().Ucitaj(file))
                    {
                        IzvodItem itm = hlp.GetIzvItemFromGrupaSepa(g);
                        Izvadak dbI = hlp.AddGrupaSepa(g, ctx, itm);
                        // A null result means the group was not written, so its transactions are
                        // skipped. Its item is still returned so the user sees its status.
                        if (dbI != null)
                        {
                            foreach (Trans t in g.Transakcije)
                                hlp.AddTransSepa(g, t, ctx, dbI.ID, dbI.IDVal, ref hasUnrecognized);
                            ctx.SaveChanges();
                        }
                        rez.Add(itm);
                    }
                }
                else
                {
                    IzvadakProcesor ip = new IzvadakProcesor(file);
                    ip.Process();
                    foreach (GrupaPodataka g in ip.Izvadak.Grupe)
                    {
                        IzvodItem itm = hlp.GetIzvItemFromGrupa(g);
                        Izvadak dbI = hlp.AddGrupa(g.Pocetak, g.Kraj, ctx, itm);
                        if (dbI != null)
                        {
                            foreach (R905_Transakcija t in g.Transakcije)
                                hlp.AddTrans(t, ctx, dbI.ID, dbI.IDVal, ref hasUnrecognized);
                            ctx.SaveChanges();
                        }
                        rez.Add(itm);
                    }
                }
                tr.Commit();
            }
            // File names and session entries are recorded only after a successful commit, so
            // failed files never enter `ucitani`.
            foreach (var itm in rez)
            {
                itm.FileName = file;
                ucitani[itm.IDIzvadak] = itm;
            }
            return rez;
        }

        /// <summary>
        /// Nepoznati partneri pa prijenos transakcija izvoda u SK
        /// </summary>
        void Prijenos(List<int> ids)
        {
            // Partners are resolved before the transfer so that `AddIzvodToSK` sees the chosen
            // partner IDs. Cancelling the first dialog ends only the resolution step; the transfer
            // below still runs.
            RijesiNepoznatePartnere(ids);
            Cursor = Cursors.WaitCursor;
            hlp.AddIzvodToSK(ids);
            Cursor = Cursors.Default;
            Cfg.Instance.DirtyScreen(typeof(SrcStv));
            Cfg.Log(Module, "Prijenos izvoda u SK: " + string.Join(",", ids));
        }

        /// <summary>
        /// Transakcije bez partnera: novi partneri po IBAN-u (SKNepoznatiPartner), zatim
        /// izbor partnera ili preskakanje po transakciji (SKIzvodImeKonflikt)
        /// </summary>
        void RijesiNepoznatePartnere(List<int> ids)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            // Candidates are transactions of the given statements with no partner and an SK status
            // of 0.
            var nepoznate = ctx.IzvadakTransakcija.Where(x => ids.Contains(x.IDIzvadak) && x.IDPartner == null && x.IZVSTS == 0).ToList();
            if (nepoznate.Count == 0) return;

            // `c` is updated by reference on every `FindByIBAN` call, and each test reads the
            // value left by the latest call.
            IzvodPartnerConflict c = IzvodPartnerConflict.NemaKonflikta;
            var notFound = new List<PartnerNotFoundEntry>();
            foreach (var t in nepoznate)
            {
                hlp.FindByIBAN(t.IBAN, ctx, ref c);
                // Each IBAN with no match is collected once, and bank accounts are left out. The
                // new partner is prefilled from the name, address and seat in the statement, with
                // the country set to `Cfg.Instance.IDDrzHR`.
                if (c == IzvodPartnerConflict.NemaIBANa && !hlp.IsRacunBanke(t.IBAN) && !notFound.Any(x => x.IBAN == t.IBAN))
                {
                    notFound.Add(new PartnerNotFoundEntry
                    {
                        IBAN = t.IBAN,
                        Partner = new Partner { Naziv = t.Naziv, Ulica = t.Adresa, Mjesto = t.Sjediste, IDDrz = Cfg.Instance.IDDrzHR }
                    });
                }
            }

            bool bezUpisaPartnera = false;
            if (notFound.Count > 0)
            {
                var frm = new SKNepoznatiPartner { NotFoundList = notFound, Module = Module };
                frm.ShowDialog();
                // Cancelling here returns before any partner is assigned or saved.
                if (frm.Canceled) return;
                bezUpisaPartnera = frm.modUcitavanja == SKNepoznatiPartner.UcitavanjeMode.BezUpisaPartnera;
            }

            foreach (var t in nepoznate)
            {
                // The IBAN is looked up again after the dialog, so any partner written in the
                // meantime is found.
                t.IDPartner = hlp.FindByIBAN(t.IBAN, ctx, ref c);
                if (t.IDPartner != null) continue;
                // In the "without writing partners" mode, transactions whose IBAN has no match are
                // left without a partner and no conflict dialog opens for them.
                if (bezUpisaPartnera && c == IzvodPartnerConflict.NemaIBANa) continue;

                var frm = new SKIzvodImeKonflikt
                {
                    ListaKonflikata = new List<IzvadakConflict>
                    {
                        new IzvadakConflict { Izvor = "Izvod", Naziv = t.Naziv, Adresa = t.Adresa, Sjediste = t.Sjediste, IBAN = t.IBAN, Iznos = t.Iznos }
                    }
                };
                frm.ShowDialog();
                if (frm.Canceled) continue;
                // "Skip" marks the transaction as not going to SK. Otherwise the second entry of
                // the conflict list is taken as the chosen partner. When only the original entry
                // remains, the transaction is left unchanged.
                if (frm.ConfResolution == SKIzvodImeKonflikt.ConflictRes.Skip)
                    t.IZVSTS = (int)IZVSTS.NeUcitavaSeU_SK;
                else if (frm.ListaKonflikata.Count > 1)
                    t.IDPartner = frm.ListaKonflikata[1].IDPartner;
                // Saving after each answer keeps the choices already made if a later dialog or
                // step fails.
                ctx.SaveChanges();
            }
            // This also saves the partner IDs filled in by the second lookup for rows that skipped
            // the dialog.
            ctx.SaveChanges();
        }

        void DisplayIzvodi()
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            DateTime od = dtFrom.DateTime.Date;
            // The range is half-open so the whole "to" day is included. For example, 1.3. to 31.3.
            // gives `>= 1.3. 00:00` and `< 1.4. 00:00`.
            DateTime doNext = dtTo.DateTime.Date.AddDays(1);
            List<int> sesija = ucitani.Keys.ToList();
            // Because `&&` binds tighter than `||`, both the date range and the session IDs are
            // limited to the current `IDPod`. Session statements appear even outside the range.
            var lista = ctx.Izvadak.Where(x => x.IDPod == Cfg.Instance.IDPod && (x.DatumIzvatka >= od && x.DatumIzvatka < doNext || sesija.Contains(x.ID)))
                .OrderBy(x => x.DatumIzvatka).ThenBy(x => x.RedniBroj).ToList();

            BindingList<IzvodItem> izvItm = new BindingList<IzvodItem>();
            foreach (Izvadak i in lista)
            {
                IzvodItem itm = hlp.GetIzvItemFromDb(i, ctx);
                IzvodItem u;
                // The stored row is overlaid with the file name and load status that exist only in
                // this session.
                if (ucitani.TryGetValue(i.ID, out u))
                {
                    itm.FileName = u.FileName;
                    itm.StatusUcitavanja = u.StatusUcitavanja;
                }
                izvItm.Add(itm);
            }
            gc.DataSource = izvItm;
            DisplayTransakcije();
        }

        void DisplayTransakcije()
        {
            IzvodItem itm = gv.GetFocusedRow() as IzvodItem;
            // With no focused row the ID is 0, and the query runs with that value.
            int id = itm == null ? 0 : itm.IDIzvadak;
            FenneLiaEntities ctx = new FenneLiaEntities();
            // The left join keeps transactions with no partner. Their `Partner` column is null.
            gcTrans.DataSource = (from t in ctx.IzvadakTransakcija
                                  join p in ctx.Partner on t.IDPartner equals (int?)p.ID into gp
                                  from p in gp.DefaultIfEmpty()
                                  where t.IDIzvadak == id
                                  orderby t.ID
                                  select new
                                  {
                                      t.ID,
                                      t.OznTrans,
                                      t.Naziv,
                                      t.IBAN,
                                      Partner = p.Naziv,
                                      t.DatValute,
                                      t.Iznos,
                                      t.PozivPrimatelj,
                                      t.Opis,
                                      t.IZVSTS,
                                      t.IDStv
                                  }).ToList();
            // The columns come from the bound anonymous type. Captions and editors are applied
            // only when the `IZVSTS` column exists.
            if (gvTrans.Columns.ColumnByFieldName("IZVSTS") != null)
            {
                gvTrans.Columns["IZVSTS"].Caption = "Status u SK";
                gvTrans.Columns["IZVSTS"].ColumnEdit = Editors.StsIzvEd(new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox());
                gvTrans.Columns["OznTrans"].Caption = "Vrsta";
                gvTrans.Columns["Naziv"].Caption = "Naziv u izvodu";
                gvTrans.Columns["PozivPrimatelj"].Caption = "Poziv primatelja";
                gvTrans.Columns["IDStv"].Caption = "Stavka SK";
                DevEx.SetDateShort(gvTrans.Columns["DatValute"]);
                DevEx.SetDecFormat(new List<string> { "Iznos" }, gvTrans, "N2");
            }
        }

        string LoadDir()
        {
            string dir = Cfg.Instance.Cache.GetOpc("SK_IzvodLoadDir");
            // Falls back to the application default when the option is empty or names a folder
            // that does not exist.
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
                dir = AppSpecific.DefaultIzvodiLoadDir();
            return dir;
        }

        /// <summary>
        /// Premješta učitanu datoteku u arhivu izvoda ako je to uključeno u opcijama
        /// </summary>
        void Arhiviraj(string file)
        {
            // A null option reads as false. Text that is not a boolean makes `Convert.ToBoolean`
            // throw, which the caller's catch reports for that file.
            if (!Convert.ToBoolean(Cfg.Instance.Cache.GetOpc("SK_IzvodArchive"))) return;

            string dir = Cfg.Instance.Cache.GetOpc("SK_IzvodArchiveDir");
            if (string.IsNullOrEmpty(dir))
                dir = AppSpecific.DefaultIzvodaArchiveDir();
            // This does nothing if the folder already exists.
            Directory.CreateDirectory(dir);
            string target = Path.Combine(dir, Path.GetFileName(file));
            // On a name clash a timestamp suffix is added. For example, `izvod.txt` becomes
            // `izvod_` plus the current date and time in `yyyyMMddHHmmss` form plus `.txt`.
            if (File.Exists(target))
                target = Path.Combine(dir, Path.GetFileNameWithoutExtension(file) + DateTime.Now.ToString("_yyyyMMddHHmmss") + Path.GetExtension(file));
            File.Move(file, target);
        }
    }
}
