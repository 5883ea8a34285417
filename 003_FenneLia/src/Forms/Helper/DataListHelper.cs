/*
 * Shared operations for list screens built on a DevExpress grid: the owner form, menu item, data
 * source object and grid given to the constructor are used by every method, which works on the
 * grid's main view. Edit, Delete, F5 and CheckForChanges all end in Reload followed by
 * dataClass.AfterReload; Reload rebinds the grid, clears the source's dirty mark and refocuses a
 * record by its ID column. Row lookups rely on the grid having an "ID" column. HUB-3 export and
 * mail sending open their own entity context and resolve each given grid row handle to a record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using CALNELIA.Utility;
using FenneLia.Data;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Utility;
using MenuItem = FenneLia.ModelLocal.MenuItem;

namespace FenneLia.Forms.Helper
{
    /// <summary>
    /// Zajednički dio lista s gridom (TableList i ekrani s tablicom): novi zapis, ispravak i brisanje kroz
    /// EditableFormType izvora podataka, osvježavanje, informacija o zapisu, izvoz, HUB-3 uplatnice i slanje mailom.
    /// </summary>
    public class DataListHelper
    {
        /// <summary>
        /// Dodatni parametri forme za uređivanje prije prikaza (npr. vrsta klase, vrsta računa)
        /// </summary>
        public delegate void FormAddParams(Form editForm);

        /// <summary>
        /// Set once in the constructor and used by every instance method; owner is closed on Escape
        /// and used for screenshots.
        /// </summary>
        Form owner;
        MenuItem module;
        MasterSource dataClass;
        GridControl gc;

        public DataListHelper(Form owner, MenuItem module, MasterSource dataClass, GridControl gc)
        {
            this.owner = owner;
            this.module = module;
            this.dataClass = dataClass;
            this.gc = gc;
        }

        /// <summary>
        /// Cast assumes the grid's main view is a GridView.
        /// </summary>
        GridView gv
        {
            get { return (GridView)gc.MainView; }
        }

        public bool IsEligible(FormEditMode mode)
        {
            return DevEx.IsEligible(mode, gv);
        }

        public bool IsRowSelected()
        {
            // A negative handle means no data row has focus.
            return gv.FocusedRowHandle >= 0;
        }

        /// <summary>
        /// Ponovno čita podatke izvora i postavlja se na zapis id (ako je null, na dosad izabrani zapis)
        /// </summary>
        public void Reload(FormEditMode mode, object id)
        {
            // A null id means "stay on the current record": its ID is captured before the data
            // source is replaced.
            if (id == null && IsRowSelected())
            {
                id = gv.GetFocusedRowCellValue("ID");
            }

            gc.DataSource = dataClass.DataSource();
            // Clears the dirty mark for this source type, so CheckForChanges will not reload again
            // until another screen marks it.
            Cfg.Instance.ClearScreen(dataClass.GetType());

            if (id != null)
            {
                // LocateByValue gives a negative handle when the ID is no longer present, for
                // example after a delete, and then focus is left as the grid sets it.
                int rowHandle = gv.LocateByValue("ID", id);
                if (rowHandle >= 0)
                {
                    gv.ClearSelection();
                    gv.FocusedRowHandle = rowHandle;
                    gv.SelectRow(rowHandle);
                }
            }
        }

        /// <summary>
        /// Novi zapis ili ispravak izabranog u formi EditableFormType izvora podataka
        /// </summary>
        public void Edit(TableList tl, FormEditMode mode, MenuItem module, FormAddParams addParams)
        {
            // Sources without an edit form type ignore new and edit requests.
            if (dataClass.EditableFormType == null)
            {
                return;
            }

            object id = null;
            // New opens the form with IDRec null; every other mode passes the focused row's ID.
            if (mode != FormEditMode.New)
            {
                id = gv.GetFocusedRowCellValue("ID");
            }

            tl.Cursor = Cursors.WaitCursor;

            // The edit form type must derive from XtraFormEditable and have a parameterless
            // constructor, or creation or the cast throws.
            XtraFormEditable frm = (XtraFormEditable)Activator.CreateInstance(dataClass.EditableFormType);
            frm.Text = module.PrgName;
            frm.EditMode = mode;
            frm.MainForm = tl;
            frm.Module = module;
            frm.IDRec = id;
            frm.StartPosition = FormStartPosition.CenterParent;
            if (addParams != null)
            {
                // addParams runs after the standard properties are set and before ShowDialog, so
                // it can override them.
                addParams(frm);
            }
            frm.ShowDialog();
            tl.Cursor = Cursors.Default;

            if (!frm.Canceled)
            {
                // The ID is read from the saved record by reflection, so a newly created record
                // gets focus. Without RecData the earlier id is kept; for New that is null, and
                // Reload then falls back to the previously focused row.
                if (frm.RecData != null)
                {
                    id = Util.ReflectionGetID(dataClass.SourceSet, "ID", frm.RecData);
                }
                Reload(mode, id);
                dataClass.AfterReload(gv);
            }
        }

        /// <summary>
        /// Briše izabrani zapis kroz izvor podataka
        /// </summary>
        public void Delete(TableList tl)
        {
            object id = gv.GetFocusedRowCellValue("ID");

            if (MessageBox.Show("Da li ste sigurni da želite obrisati izabrani zapis?", "Pozor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                tl.Cursor = Cursors.WaitCursor;
                // int.MinValue from Delete means nothing was deleted, and then nothing is logged
                // or reloaded.
                if (dataClass.Delete(id) != int.MinValue)
                {
                    Cfg.Log(module, "Brisanje zapisa " + id);
                    // Reload captures the deleted record's ID, does not find it after rebinding,
                    // and leaves focus as the grid sets it.
                    Reload(FormEditMode.Edit, null);
                    dataClass.AfterReload(gv);
                }
            }
            catch (Exception ex)
            {
                Util.DisplayError(ex, "Zapis nije obrisan!", module);
            }
            finally
            {
                tl.Cursor = Cursors.Default;
            }
        }

        public void InfoClick()
        {
            // Record info is shown only when the focused row is eligible for editing.
            if (!IsEligible(FormEditMode.Edit))
            {
                return;
            }
            dataClass.RecInfo(gv.GetFocusedRowCellValue("ID"));
        }

        /// <summary>
        /// Ispis ili izvoz tablice
        /// </summary>
        public void Export(MenuItem module)
        {
            Forms.Export f = new Forms.Export();
            f.IPrintableControl = gc;
            f.Title = module.PrgName;
            f.AppName = "FenneLia - " + Cfg.Instance.PodName;
            f.ShowDialog();
        }

        /// <summary>
        /// Tablica se ponovno čita kad su se njezini podaci promijenili na drugom ekranu
        /// </summary>
        public void CheckForChanges()
        {
            // UnconditionalReload makes the source reload on every call, whether or not it is
            // marked dirty.
            if (dataClass != null && (dataClass.UnconditionalReload || Cfg.Instance.IsDirty(dataClass.GetType())))
            {
                Reload(FormEditMode.Edit, null);
                dataClass.AfterReload(gv);
            }
        }

        public void TableList_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F5:
                    Reload(FormEditMode.Edit, null);
                    dataClass.AfterReload(gv);
                    // Only F5 marks the key as handled; F8 and Escape let it pass on.
                    e.Handled = true;
                    break;
                case Keys.F8:
                    Util.SaveScreenshootFromGraphics(owner, module, "list");
                    break;
                case Keys.Escape:
                    owner.Close();
                    break;
            }
        }

        /// <summary>
        /// Forma liste je zatvorena: izbornik je može ponovno otvoriti
        /// </summary>
        public static void CloseForm(MenuItem module)
        {
            if (module != null && module.PrgCode != null)
            {
                Cfg.Instance.FormBag.Remove(module.PrgCode);
            }
        }

        #region HUB-3 uplatnice

        /// <summary>
        /// HUB-3 2D kod uplatnica za izabrane ponude: platitelj je kupac, primatelj poduzeće
        /// </summary>
        public void ExportHub(List<int> rows, Form f, string title)
        {
            // rows are grid row handles; each handle's ID cell is used to load the offer record
            // with Find.
            FenneLiaEntities ctx = new FenneLiaEntities();
            Partner pod = ctx.Partner.Find(Cfg.Instance.IDPartnerPod);
            List<string> files = new List<string>();
            foreach (int row in rows)
            {
                Rac r = ctx.Rac.Find(Convert.ToInt32(gv.GetRowCellValue(row, "ID")));
                // Payer is the invoice partner (IDPartner_Racun) and payee is the company; title
                // plus document number becomes both the payment description and the file name.
                files.Add(Hub3(ctx, r.ID, title + " " + r.Broj, ctx.Partner.Find(r.IDPartner_Racun), pod, r.IDVal, r.ValRac, r.Model, r.Poziv));
            }
            ShowHub3(f, files);
        }

        /// <summary>
        /// HUB-3 2D kod uplatnica za izabrane ulazne račune: platitelj je poduzeće, primatelj dobavljač
        /// </summary>
        public void ExportHubRacunUlazni(List<int> rows, Form f, string title)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            Partner pod = ctx.Partner.Find(Cfg.Instance.IDPartnerPod);
            List<string> files = new List<string>();
            foreach (int row in rows)
            {
                RacUlazni r = ctx.RacUlazni.Find(Convert.ToInt32(gv.GetRowCellValue(row, "ID")));
                // Roles are reversed: the company pays the supplier, and the supplier's document
                // number goes into the description.
                files.Add(Hub3(ctx, r.ID, title + " " + r.DokumDob, pod, ctx.Partner.Find(r.IDPartner), r.IDVal, r.ValRac, r.Model, r.Poziv));
            }
            ShowHub3(f, files);
        }

        string Hub3(FenneLiaEntities ctx, int id, string opis, Partner pl, Partner pr, int idVal, decimal iznos, string model, string poziv)
        {
            // Uses the payee's IBAN with the lowest Prioritet; a payee with no IBAN row gets an
            // empty IBAN.
            PartnerIBAN iban = ctx.PartnerIBAN.Where(x => x.IDPartner == pr.ID).OrderBy(x => x.Prioritet).FirstOrDefault();

            BarCode3D bc = new BarCode3D();
            bc.ValutaPlacanja = ctx.Val.Find(idVal).Kod;
            bc.Iznos = iznos;
            bc.PL_Naziv = pl.Naziv;
            bc.PL_Adr = pl.Ulica;
            bc.PL_Sjed = pl.PTT + " " + pl.Mjesto;
            bc.PR_Naziv = pr.Naziv;
            bc.PR_Adr = pr.Ulica;
            bc.PR_Sjed = pr.PTT + " " + pr.Mjesto;
            bc.PR_IBAN = iban == null ? "" : iban.IBAN;
            bc.PR_Model = model;
            bc.PR_Poziv = poziv;
            bc.SifraNamjene = "";
            bc.OpisPlacanja = opis;

            string dir = Path.Combine(AppSpecific.DefaultOutputDir(), "HUB3");
            Directory.CreateDirectory(dir);
            // Two records with the same description map to the same file name, and the copy below
            // overwrites it.
            string file = Path.Combine(dir, Util.ClearFileNameFromInvalidChars(opis) + ".bmp");
            // The generated image path is copied into the HUB3 subfolder of the output directory,
            // replacing any existing file.
            File.Copy(bc.Get2DBarCodeImage(id), file, true);
            return file;
        }

        void ShowHub3(Form f, List<string> files)
        {
            Cfg.Log(module, "HUB-3 uplatnice: " + files.Count);
            MessageBox.Show(f, "Uplatnice (HUB-3 2D kod) spremljene:\r\n" + string.Join("\r\n", files), "Informacija", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        /// <summary>
        /// Izabrane ponude šalju se mailom kupcima (adresa partnera, postavke maila poduzeća)
        /// </summary>
        public void SendEmail(List<int> rows, Form f)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            MailSender ms = new MailSender();
            int sent = 0;
            f.Cursor = Cursors.WaitCursor;
            try
            {
                foreach (int row in rows)
                {
                    Rac r = ctx.Rac.Find(Convert.ToInt32(gv.GetRowCellValue(row, "ID")));
                    Partner p = ctx.Partner.Find(r.IDPartner_Racun);
                    // Partners without an address get an error box and are skipped; the remaining
                    // rows are still processed.
                    if (string.IsNullOrWhiteSpace(p.Email))
                    {
                        Util.MBoxErr("Partner " + p.Naziv + " nema mail adresu!");
                        continue;
                    }

                    // Each message starts from the company's mail defaults, and then its
                    // recipient, subject, body and attachment are set.
                    MailCfg mc = MailCfg.GetDefaults(ctx);
                    mc.To = p.Email;
                    mc.Subject = "Ponuda " + r.Broj + " - " + Cfg.Instance.PodName;
                    // The amount is formatted with N2, so it has two decimals and group separators
                    // of the current culture.
                    mc.Body = string.Format("Ponuda broj {0} od {1:dd.MM.yyyy}, iznos {2:N2} {3}.\r\n\r\n{4}",
                        r.Broj, r.DatIzrade, r.ValRac, ctx.Val.Find(r.IDVal).Kod, Cfg.Instance.PodName);
                    string fileName = "";
                    // The offer report is rendered for email output; its file name comes back by
                    // reference and is attached.
                    new FenneLia.Reports.ReportSources().Ponuda(new List<int>() { r.ID }, Enums.ReportOutput.Email, ref fileName);
                    mc.AttachFileNames.Add(fileName);
                    // Only sends that returned true are counted.
                    if (ms.SendMail(mc))
                    {
                        sent++;
                    }
                }
            }
            catch (Exception ex)
            {
                f.Cursor = Cursors.Default;
                Util.DisplayError(ex, "", module);
            }
            f.Cursor = Cursors.Default;
            Cfg.Log(module, "Slanje ponuda mailom: " + sent);
            Util.MBoxInfo("Poslano ponuda: " + sent);
        }
    }
}
