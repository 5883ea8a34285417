/*
 * Runs the application's startup through Program.Start the way Main does, with each dialog
 * answered by the test while that dialog's own message loop is running. Odgovori hooks
 * Application.Idle for the duration of one start and gives every newly visible form to a callback
 * exactly once. Ctl finds the callback's target controls by name. The first test checks
 * registration, login, the stored configuration and the menu. The second checks that an exhausted
 * demo blocks startup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenneLia.Forms;
using FenneLia.Model;
using PisHub3.Forms;
using PisHub3.Registration;
using Xunit;

namespace FenneLia.Tests
{
    // Pokretanje programa kao Program.Main: registracija (demo), glavni prozor, cache, prijava, izbornik.
    // Dijalozima odgovara test dok su otvoreni (Application.Idle njihove petlje). Baza je nova (seed).
    [Collection("Baza")]
    public class StartTests : IClassFixture<DatabaseTests.NovaBaza>
    {
        /// <summary>
        /// Runs radnja while an Idle handler answers forms; modal dialogs raise Idle from their own
        /// loops, so a form opened inside a callback is answered too.
        /// </summary>
        static void Odgovori(Action<Form> odgovor, Action radnja)
        {
            var obradjene = new HashSet<Form>();
            EventHandler idle = (s, e) =>
            {
                // Copies the open forms first, because callbacks close and open forms while the
                // list is being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The form is recorded before its callback runs, so re-entrant Idle events
                    // raised by a modal box opened inside that callback skip it and reach only the
                    // new box.
                    if (f.Visible && obradjene.Add(f))
                    {
                        odgovor(f);
                    }
                }
            };
            Application.Idle += idle;
            try
            {
                radnja();
            }
            finally
            {
                // Application.Idle is static, so the handler must be removed or it would keep
                // answering forms in later tests.
                Application.Idle -= idle;
            }
        }

        static T Ctl<T>(Form f, string name) where T : Control
        {
            // Searches child controls recursively; Single throws if the name is absent or occurs
            // twice, which fails the test at once.
            return (T)f.Controls.Find(name, true).Single();
        }

        [Fact]
        public void PrvoPokretanjeDemoPrijavaIzbornik()
        {
            new RegData().SetReg(); // zapis registracije kakav je prije prvog pokretanja
            // drugo poduzeće, na koje se korisnik demo ne može prijaviti
            using (var ctx = new FenneLiaEntities())
            {
                // Company 9993 reuses the partner of seeded company 9999, so it exists without
                // further seed data.
                ctx.Pod.Add(new Pod { ID = 9993, Naziv = "Drugo poduzeće", IDPartner = ctx.Pod.Find(9999).IDPartner, DigCertType = -1, OIB = "", SysTime = DateTime.Now });
                ctx.SaveChanges();
            }

            Main main = null;
            bool started = false;
            int? podOdbijenog = null;
            Odgovori(f =>
            {
                if (f is Registration)
                {
                    Ctl<SimpleButton>(f, "btnDemo").PerformClick();
                }
                // The message box is recognised by its type name, and the company from Cfg at that
                // moment is kept to show the rejected login did not switch to 9993.
                if (f.GetType().Name.Contains("MessageBox"))
                {
                    podOdbijenog = Cfg.Instance.IDPod;
                    f.Close();
                }
                if (f is Login)
                {
                    var pod = Ctl<ComboBoxEdit>(f, "cmbPod");
                    pod.SelectedIndex = 0;
                    Ctl<TextEdit>(f, "txtUSR").Text = "demo";
                    Ctl<TextEdit>(f, "txtLOZ").Text = "demo";
                    // This first attempt is expected to be refused with a message box; the same
                    // Login form then retries as admin with the second company.
                    Ctl<SimpleButton>(f, "btnOK").PerformClick();
                    pod.SelectedIndex = 1;
                    Ctl<TextEdit>(f, "txtUSR").Text = "admin";
                    Ctl<TextEdit>(f, "txtLOZ").Text = "admin";
                    Ctl<SimpleButton>(f, "btnOK").PerformClick();
                }
            }, () => started = Program.Start(out main));

            Assert.True(started);
            // odbijena prijava demo na drugo poduzeće nije promijenila poduzeće prijave
            Assert.NotNull(podOdbijenog);
            // Inside the Idle callback the company at rejection is not 9993, so the refusal left
            // the previous login company in place.
            Assert.NotEqual(9993, podOdbijenog);
            // prvo pokretanje: demo 31 dan ili 100 pokretanja, ovo je prvo
            RegData rd = new RegData().GetReg();
            Assert.Equal(RegStatus.Demo, rd.RegistrationStatus);
            Assert.Equal(DateTime.Today.AddDays(31), rd.ValidTo);
            Assert.Equal(99, rd.StartCountDown);
            Assert.Equal(1, Cfg.Instance.MaxNumPod);
            Assert.False(Cfg.Instance.IsRegistrated);
            // prijava admin na FenneLia d.o.o.
            Assert.Same(main, Cfg.Instance.MainForm);
            Assert.Equal(9999, Cfg.Instance.IDPod);
            Assert.Equal(999, Cfg.Instance.TUSR);
            Assert.Equal("12345678901", Cfg.Instance.OIBPod);
            // izbornik iz tablice Menu, stavke u stablu
            using (var ctx = new FenneLiaEntities())
            {
                Assert.Equal(ctx.Menu.Count(), Cfg.Instance.MenuItems.Count);
            }
            Assert.Contains(Cfg.Instance.MenuItems, m => m.FastRun == "DA_Valute" && m.MenuKind == ModelLocal.MenuType.OnTree);
            // The main window is disposed so it does not remain open for other tests in the
            // collection.
            main.Dispose();
        }

        [Fact]
        public void IstekaoDemoNePusta()
        {
            RegData rd = new RegData().GetReg();
            rd.RegistrationStatus = RegStatus.Demo;
            // Ten days are still left, so only the zero start countdown can be what disables the
            // demo button.
            rd.ValidTo = DateTime.Today.AddDays(10);
            rd.StartCountDown = 0;
            rd.SetReg();

            // Both flags start opposite to the expected values, so the asserts fail if the
            // Registration callback never ran or Start never returned.
            bool demoEnabled = true;
            Main main = null;
            bool started = true;
            Odgovori(f =>
            {
                if (f is Registration)
                {
                    demoEnabled = Ctl<SimpleButton>(f, "btnDemo").Enabled;
                    f.Close(); // zatvaranje prozora mimo gumba ne pokreće program
                }
            }, () => started = Program.Start(out main));

            Assert.False(demoEnabled);
            Assert.False(started);
            Assert.Null(main);
        }
    }
}
