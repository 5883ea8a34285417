/*
 * Turns a selected menu item into an open window. The item's FastRun text picks the path: values
 * starting with "da_" open a non-modal MDI child through TableEditor, and any other value opens a
 * modal dialog through ShowModalForm. Both paths run only after CheckAuth has checked the program
 * against the Prg and Aut entity sets. MDI children are stored in the shared Cfg.Instance.FormBag
 * under the item's PrgCode, so reopening a program activates its existing window. Main must be set
 * before ShowForm is called, because both paths use it for the cursor, the MDI parent and the
 * dialogs' MainForm.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace FenneLia.Forms
{
    using FenneLia.Data;
    using FenneLia.Model;
    using CALNELIA.Validation;
    using MK.Utility;
    using FenneLia.ModelLocal;

    /// <summary>
    /// Klasa koja definira modalne forme za izbor šifrarnika, specijalnih modala i izbornika 
    /// </summary>
    internal class FormDispatcher
    {
        #region Constants

        /// <summary>
        /// Prefix oznake za data tabelu u properties/fast run 
        /// </summary>
        const string DataTablePrefix = "da_";

        /// <summary>
        /// Prefix oznake za modal formu u properties/fast run 
        /// </summary>
        const string ModalFormPrefix = "mf_";

        #endregion Constants


        /// <summary>
        /// Trenutno aktivni meni
        /// </summary>
        private MenuItem currentMenuItem;

        /// <summary>
        /// Referenca na MDI Container 
        /// </summary>
        internal Form Main { get; set; }

        /// <summary>
        /// Funckija prihvaća selekciju menua te odlučuje o tome što će se s njim učiniti
        /// </summary>
        /// <param name="m"></param>
        public void ShowForm(MenuItem m)
        {
            // svaki put kad se pritisne na meni pamti se tekući meni 
            // (koristi se za realizaciju linka i sl. funkcija)
            currentMenuItem = m;

            // The current menu is already stored at this point, so a refused item still becomes
            // the one GetCurrentMenu returns. A refusal shows its own message box and opens
            // nothing.
            if (!IsAuthorised(m)) return;

            // The prefix test ignores case. For example, "DA_Roba" becomes "da_roba", matches
            // "da_" and goes to TableEditor, while "mf_opcije" or any other text goes to
            // ShowModalForm.
            if (m.FastRun.ToLower().StartsWith(DataTablePrefix))
            {
                TableEditor(m);
            }
            else
            {
                ShowModalForm(m);
            }
        }

        /// <summary>
        /// Vraća trenutni meni 
        /// </summary>
        /// <returns></returns>
        public MenuItem GetCurrentMenu()
        {
            // Returns null until ShowForm has been called once. After that it returns the last
            // item clicked, whether or not it was authorised.
            return currentMenuItem;
        }

        /// <summary>
        /// Funkcija prihvaća selekcija menu itema te prikazuje odgovarajući modalni dijalog
        /// </summary>
        private void ShowModalForm(MenuItem m)
        {
            // The wait cursor is set on the MDI container, not on the dialog, so it covers the
            // whole application while the dialog is being built.
            Main.Cursor = Cursors.WaitCursor;

            IModal form = null;
            // Replace removes every "mf_" in the lowered text, not only a leading one. For
            // example, "MF_Backup" becomes "backup" and opens BackupDb. A value without the prefix
            // is matched unchanged.
            switch (m.FastRun.ToLower().Replace(ModalFormPrefix, ""))
            {
                case "promjenalozinke":
                    {
                        // The password dialog is given the logged-in user's id from Cfg and set to
                        // the ChangePass mode before it is shown.
                        form = new ChangePass();
                        ((ChangePass)form).IDUser = Cfg.Instance.IDUsr;
                        ((ChangePass)form).PassEditMode = ChangePass.PassFormMode.ChangePass;
                        break;
                    }

                case "digitalnicertifikat":
                    {
                        form = new EditDigCert();
                        break;
                    }

                case "provjeraveze":
                    {
                        form = new FisProvjeraVeze();
                        break;
                    }

                case "opcije":
                    {
                        form = new EditOpcije();
                        break;
                    }

                case "initialload":
                    {
                        form = new InitialLoad();
                        break;
                    }
                case "backup":
                    {
                        form = new BackupDb();
                        break;
                    }
                case "exportdata":
                    {
                        form = new ExportData();
                        break;
                    }

                default:
                    // Only this branch restores the default cursor, because the dialog will not be
                    // shown.
                    Main.Cursor = Cursors.Default;
                    // FastRun values starting with "KL" or "FI" in any case end quietly with no
                    // dialog and no message. Any other unknown value shows a message box with the
                    // raw FastRun text.
                    if (m.FastRun.ToUpper().StartsWith("KL") || m.FastRun.ToUpper().StartsWith("FI"))
                    {
                        return; 
                    }
                    MessageBox.Show("Modal form run: " + m.FastRun + " nije definiran!");
                    return;                                
            }

            // Every case that reaches this line has assigned form, because the default branch
            // returns. ShowDialog blocks until the dialog closes.
            form.Module = m;
            form.MainForm = Main;
            ((Form)form).ShowDialog();
        }

        /// <summary>
        /// Funkcija prihvaća selekciju menu itema te otvara formu tabelaliste i vezuje odgovarajuću tabelu 
        /// </summary>
        /// <param name="m"></param>
        private void TableEditor(MenuItem m)
        {
            // The plain TableList created here serves every case that only sets DataClass. Cases
            // that replace form with another type have to set Module again on the new instance.
            IDataListForm form = new TableList();
            form.Module = m;

            // ShowForm only sends items with the "da_" prefix here, so index 1 always exists. For
            // example, "da_kasa" gives "kasa". Any text after a second underscore is dropped, so
            // "da_kasa_x" also gives "kasa".
            string fastRun = m.FastRun.ToLower().Split('_')[1];
            switch (fastRun)
            {
                // Šifrarnici
                case "poduzeca":
                    form.DataClass = new SrcPod();
                    break;
                case "oznake":
                    form.DataClass = new SrcOzn();
                    break;
                case "korisnik":
                    form.DataClass = new SrcUsr();
                    break;
                case "oznakevrijednosti":
                    form.DataClass = new SrcOzv();
                    break;
                case "applog":
                    form.DataClass = new SrcAppLog();
                    break;
                case "apperr":
                    form.DataClass = new SrcAppError();
                    break;
                case "appprg":
                    form.DataClass = new SrcPrg();
                    break;
                case "appaut":
                    form.DataClass = new SrcAut();
                    break;
                case "organizacije":
                    form.DataClass = new SrcOrg();
                    break;
                case "radnik":
                    form.DataClass = new SrcRad();
                    break;
                case "tecaj":
                    form.DataClass = new Tec();
                    break;
                case "roba":
                    form.DataClass = new SrcRoba();
                    break;
                case "valute":
                    form.DataClass = new SrcVal();
                    break;
                case "drzava":
                    form.DataClass = new SrcDrz();
                    break;
                case "banka":
                    form.DataClass = new SrcBnk();
                    break;
                case "posta":
                    form.DataClass = new SrcPtt();
                    break;
                case "naselja":
                    form.DataClass = new SrcNas();
                    break;
                case "partner":
                    form.DataClass = new SrcPartner();
                    break;
                case "poslovniprostor":
                    form.DataClass = new SrcPProstor();
                    break;
                case "kasa":
                    form.DataClass = new SrcKasa();
                    break;
                case "porez":
                    form.DataClass = new DPorez();
                    break;
                case "poruka":
                    form.DataClass = new SrcPoruka();
                    break;
                case "tarifa":
                    form.DataClass = new SrcTar();
                    break;
                case "cjenik":
                    form.DataClass = new SrcKat();
                    break;
                case "radninalozi":
                    form.DataClass = new SrcRadNal();
                    break;
                case "racun":
                    // Invoices open only if the current company has at least one PProstor row.
                    // Otherwise IsFiskInitialized shows an error and nothing opens.
                    if (!IsFiskInitialized()) return;
                    form = new TableListRac();
                    form.Module = m;
                    form.DataClass = new SrcRac();
                    break;
                case "ponuda":
                    // This replaces the TableList built above with a fresh TableList, so Module is
                    // assigned again.
                    form = new TableList();
                    form.Module = m;
                    form.DataClass = new SrcPonuda();
                    break;
                case "izvjestaj":
                    form = new TableListAppRep();
                    form.Module = m;
                    SrcApp spIzv = new SrcApp();
                    // The first two characters of PrgCode become AppLine, so PrgCode must be at
                    // least two characters long here. ReportOnly is set in this case and not in
                    // "applist", which otherwise builds SrcApp the same way.
                    spIzv.AppLine = m.PrgCode.Substring(0, 2);
                    spIzv.ReportOnly = true;
                    form.DataClass = spIzv;
                    break;
                case "pivotpr":
                case "pivotno":
                case "pivotpd":
                case "pivotnb":
                    // All four pivot suffixes share PivotReport. GetPivotForm turns the suffix
                    // into TipForme, and no DataClass is set.
                    form = new PivotReport();
                    ((PivotReport)form).TipForme = GetPivotForm(fastRun);
                    form.Module = m;            
                    ((IModal)(form)).MainForm = Main;
                    break;
                case "applist":
                    form = new TableListAppRep();
                    form.Module = m;
                    SrcApp sp = new SrcApp();
                    sp.AppLine = m.PrgCode.Substring(0, 2);
                    form.DataClass = sp;
                    break;
                case "naplatniuredjaj":
                    form.DataClass = new SrcBlagajna();
                    break;
                case "doctemplate":
                    form.DataClass = new SrcDocTemplate();
                    break;
                case "atrtemplate":
                    form.DataClass = new SrcAttrTemplate();
                    break;
                case "klasroba":
                    form.DataClass = new SrcKlas();
                    ((SrcKlas)form.DataClass).KLSTIP = Enums.KLSTIP.Roba;
                    break;
                case "klaspartner":
                    form.DataClass = new SrcKlas();
                    ((SrcKlas)form.DataClass).KLSTIP = Enums.KLSTIP.Partneri;
                    break;
                case "konto":
                    form.DataClass = new SrcKonto();
                    break;
                case "kamata":
                    form.DataClass = new SrcKamata();
                    break;
                case "kamatapartner":
                    form.DataClass = new SrcPartnerKamata();
                    break;
                case "stavka":
                    form.DataClass = new SrcStv();
                    break;
                case "sklcijene":
                    form.DataClass = new SrcSklCij();
                    break;
                case "racunulazni":
                    form.DataClass = new SrcRacUlazni();
                    break;
                case "kalkulacije":
                    form.DataClass = new SrcKalkulacije();
                    break;
                case "nalogtransfer":
                    // Forms of this kind get no DataClass. They are cast to IModal only to receive
                    // the MDI container as MainForm, yet they still open as MDI children through
                    // AddForm.
                    form = new SKIzvodUcitavanje();
                    form.Module = m;
                    ((IModal)(form)).MainForm = Main;
                    break;
                case "zatvaranje":
                    form = new SKZatvaranje();
                    form.Module = m;
                    ((IModal)(form)).MainForm = Main;
                    break;
                case "kamatnikalkulator":
                    form = new SKKamatniKalkulator();
                    form.Module = m;
                    ((IModal)(form)).MainForm = Main;
                    break;
                case "pregled":
                    form = new SKPregled();
                    form.Module = m;
                    ((IModal)(form)).MainForm = Main;
                    break;
                case "sklpregled":
                    form = new SKLPregled();
                    form.Module = m;
                    ((IModal)(form)).MainForm = Main;
                    break;
                case "racuntransfer":
                    form = new SKRacunZaprimanje();
                    form.Module = m;
                    ((IModal)(form)).MainForm = Main;
                    break;
                case "kpizaprimanje":
                    form = new OBRacunZaprimanje();
                    form.Module = m;
                    ((IModal)(form)).MainForm = Main;
                    break;
                case "pdvperiod":
                    form = new PDVPeriod();
                    form.Module = m;
                    ((IModal)(form)).MainForm = Main;
                    break;
                case "pdvzaprimanje":
                    form = new PDVZaprimanje();
                    form.Module = m;
                    ((IModal)(form)).MainForm = Main;
                    break;
                case "pdvpregled":
                    form = new PDVPregled();
                    form.Module = m;
                    ((IModal)(form)).MainForm = Main;
                    break;
                case "pdveprijava":
                    form = new PDVEPrijava();
                    form.Module = m;
                    ((IModal)(form)).MainForm = Main;
                    break;
                case "pdvstavke":
                    form.DataClass = new SrcPdv();
                    break;
                case "pdvkontiranje":
                    form.DataClass = new SrcPdvKontiranje();
                    break;
                case "appmsg":
                    form.DataClass = new SrcAppMsg();
                    break;
                case "sklpodesavanja":
                    form.DataClass = new SrcSklMod();
                    break;
                case "skldoc":
                    form = new TableListSkl();
                    form.Module = m;
                    form.DataClass = new SrcSklDok();
                    break;
                case "kpi":
                    form.DataClass = new SrcKpi();
                    break;
                case "kpiprimitakizdatak":
                    form.DataClass = new SrcKpiDet();
                    break;
                case "partnergotovina":
                    form.DataClass = new SrcPartnerGotovina();
                    break;

                // Ostale forme
                case "zbirnauplata":
                    form = new SKGeneriranjeZbirnihUplata();
                    form.Module = m;
                    ((IModal)(form)).MainForm = Main;
                    break;

                // Unknown table suffixes show a message and return before any MDI setup, so the
                // TableList built above is dropped without being shown.
                default:
                    MessageBox.Show("Fast run not supported:" + m.FastRun);
                    return;
            }

            Main.Cursor = Cursors.WaitCursor;

            Form childForm = (Form)(form);
            // Setting MdiParent before Show in AddForm makes the window open inside Main. The
            // window title comes from the menu's PrgName.
            childForm.MdiParent = Main;
            childForm.Text = m.PrgName;

            // The key is PrgCode, not FastRun. Two menu items with the same PrgCode therefore
            // share one window, and the second click activates the first item's form.
            string formKey = m.PrgCode;

            AddForm(formKey, form);

            Main.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Dodaje formu za dispatch
        /// </summary>
        /// <param name="formKey"></param>
        /// <param name="da"></param>
        public void AddForm(string formKey, IDataListForm da)
        {
            // Only the first request for a key logs the opening, stores the form and shows it. A
            // later request activates the stored instance, and the form just passed in is never
            // shown.
            if (!Cfg.Instance.FormBag.ContainsKey(formKey))
            {
                Cfg.Log(da.Module, "Otvaranje forme"); 
                 Cfg.Instance.FormBag.Add(formKey, da);
                 ((Form)da).Show();
            }
            else ((Form)(Cfg.Instance.FormBag[formKey])).Activate();
        }

        /// <summary>
        /// Maps the four pivot suffixes accepted by TableEditor to a PivotReport.TipPregleda value.
        /// </summary>
        private PivotReport.TipPregleda GetPivotForm(string menuSufix)
        {
            switch(menuSufix)
            {
                case "pivotpr":
                    return PivotReport.TipPregleda.Prodaja;
                case "pivotno":
                    return PivotReport.TipPregleda.Novac;
                case "pivotpd":
                    return PivotReport.TipPregleda.PDV;
                case "pivotnb":
                    return PivotReport.TipPregleda.Nabava;

            }
            // Reached only for a suffix outside the four cases. TableEditor never passes one,
            // because it calls this method only from those same cases.
            throw new Exception("Pivot " + menuSufix + " nije podržan!");
        }

        private bool IsFiskInitialized()
        {
            // Counts the PProstor rows whose IDPod equals the current Cfg.Instance.IDPod. A count
            // of zero shows an error naming the menu path to use and returns false.
            FenneLiaEntities ent = new FenneLiaEntities(); 
            if (ent.PProstor.Where(x => x.IDPod == Cfg.Instance.IDPod).Count() == 0)
            {
                Util.MBoxErr("Prije rada s računima. Potrebno je definirati poslovni prostor i naplatne uređaje.\r\nMenu: Baza\\Fiskalizacija"); 
                return false;
            }
            else 
                return true; 
        }

        #region Provjera prava pristupa 

        /// <summary>
        /// Provjerava prava pristupa za pokretanje programa iz menija
        /// </summary>
        /// <param name="mi">Meni koji se pokreće</param>
        /// <returns>true - ako korisnik ima pravo pristupa, false - ako korisnik nema prava pristupa</returns>
        public bool IsAuthorised(MenuItem mi)
        {
            // Wraps CheckAuth for ShowForm: on failure it shows the error text in an error box,
            // and it returns only the validity flag.
            ModelResult mr = CheckAuth(mi);
            if (mr.IsValid == false) MessageBox.Show("Neuspješna autorizacija!\r\n" + mr.Error, "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Error);

            return mr.IsValid;
        }

        /// <summary>
        /// Provjerava prava pristupa za pokretanje programa iz menija
        /// </summary>
        /// <param name="mi">Meni koji se pokreće</param>
        /// <returns>valjan rezultat - ako korisnik ima pravo pristupa, inače rezultat s opisom greške</returns>
        private ModelResult CheckAuth(MenuItem mi)
        {
            // -------------------------------
            // Servisni programi iz linije 
            //      ulaze svi koji imaju pravo pristupa liniji 
            // Ostali servisni programi 
            //      rade samo admin (999)
            // -------------------------------
            FenneLiaEntities ent = new FenneLiaEntities();

            // The lookup matches the menu's PrgCode against PRG1 exactly. An unknown code is
            // refused before any user rights are checked, even for a user whose TUSR is 999.
            Prg mprg = ent.Prg.FirstOrDefault(x => x.PRG1 == mi.PrgCode);
            if (mprg == null) return new ModelResult("Ne postoji program " + mi.PrgCode);

            // The checks run in a fixed order: program exists, user TUSR 999 allowed, program OVL
            // 999 refused, program OVL 0 allowed, direct Aut row, then line-level Aut row. A user
            // with TUSR 999 therefore skips every Aut check.
            if (Cfg.Instance.TUSR == 999) return new ModelResult(true);

            // Reached only by users whose TUSR is not 999, so a program with OVL 999 is refused
            // without looking at Aut rows.
            if (mprg.OVL == 999 && Cfg.Instance.TUSR != 999) return new ModelResult("Za pokretanje programa " + mi.PrgCode + " potrebne se administratorske ovlasti!");

            // OVL 0 lets every user who passes the earlier checks run the program without an Aut
            // row.
            if (mprg.OVL == 0) return new ModelResult(true);

            // A grant must match the current company, the current user and this program's ID
            // together. A matching row for another company does not count.
            Aut aut = ent.Aut.FirstOrDefault(x => x.IDPod == Cfg.Instance.IDPod && x.IDUsr == Cfg.Instance.IDUsr && x.IDPrg == mprg.ID);
            if (aut == null)
            {
                // provjerava se pravo pristupa liniji programa
                string linijaCode = mi.PrgCode.Substring(0, 4);
                // Without a direct grant, the first four characters of PrgCode name the line
                // program. For example, "ABCD12" falls back to "ABCD", and a grant for "ABCD" then
                // allows it. PrgCode must have at least four characters here.
                mprg = ent.Prg.FirstOrDefault(x => x.PRG1 == linijaCode);
                if (mprg != null) aut = ent.Aut.FirstOrDefault(x => x.IDPod == Cfg.Instance.IDPod && x.IDUsr == Cfg.Instance.IDUsr && x.IDPrg == mprg.ID);
            }
            // If the line program does not exist or has no matching Aut row, the refusal names the
            // original PrgCode, not the line code.
            if (aut == null) return new ModelResult("Niste autorizirani za program " + mi.PrgCode);

            return new ModelResult(true);
        }

        #endregion Provjera prava pristupa 

    }


}
