/*
 * Opens the source document behind a Stv or Pdv record in a modal edit form. ShowStv and ShowPdv
 * each load their record by ID in a new context. VS codes 710 and 711 route to EditRac, and 200
 * and 201 route to EditRacUlazni. Any other code shows an error message. Both forms get the same
 * menu item, edit mode, record ID and main form.
 */
using FenneLia.Forms;
using FenneLia.Model;
using FenneLia.ModelLocal;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MenuItem = FenneLia.ModelLocal.MenuItem;

namespace FenneLia.Forms.Helper
{
    class ShowOrigDoc
    {
        Form mainForm;
        /// <summary>
        /// The constructor replaces this initial value with the "Pregled" item. That item supplies
        /// the form title and Module for every form opened here.
        /// </summary>
        MenuItem mod = new MenuItem();
        public ShowOrigDoc(Form f)
        {
            this.mainForm = f;
            mod = new MenuItem
            {
                PrgCode = "Pregled",
                Name = "Pregled dokumenata"
            };
        }
        
        public void ShowStv(int id)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            Stv it = ctx.Stv.Find(id);
            if (it.VS == 710 || it.VS == 711)
            {
                // A null IDVeza becomes 0, so the form is opened with IDRec 0.
                ShowRac(it.IDVeza.GetValueOrDefault());
                return;
            }
            if (it.VS == 200 || it.VS == 201)
            {
                ShowRacUlazni(it.IDVeza.GetValueOrDefault());
                return;
            }
            CALNELIA.Utility.Util.MBoxErr("Nema ništa za prikaz!");
        }
        public void ShowPdv(int id)
        {
            FenneLiaEntities ctx = new FenneLiaEntities();
            Pdv it = ctx.Pdv.Find(id);
            if (it.VS == 710 || it.VS == 711)
            {
                ShowRac(it.IDDoc);
                return;
            }
            if (it.VS == 200 || it.VS == 201)
            {
                ShowRacUlazni(it.IDDoc);
                return;
            }
            CALNELIA.Utility.Util.MBoxErr("Nema ništa za prikaz!");
        }
        private void ShowRac(int id)
        {
            // The wait cursor is set on the owning main form before the dialog is created.
            mainForm.Cursor = Cursors.WaitCursor;
            // The cast requires EditRac to derive from XtraFormEditable, or it throws
            // InvalidCastException.
            XtraFormEditable form = (XtraFormEditable)Activator.CreateInstance(
                                     typeof(EditRac));
            // This gives the title "PREGLED - Pregled dokumenata".
            form.Text = mod.PrgCode.ToUpper() + " - " + mod.Name;
            form.Module = mod;
            form.EditMode = FormEditMode.Edit;
            form.IDRec = id;
            form.MainForm = mainForm;
            // Modal, so the caller waits here until the form closes.
            form.ShowDialog();
        }
        private void ShowRacUlazni(int id)
        {
            mainForm.Cursor = Cursors.WaitCursor;
            XtraFormEditable form = (XtraFormEditable)Activator.CreateInstance(
                                     typeof(EditRacUlazni));
            form.Text = mod.PrgCode.ToUpper() + " - " + mod.Name;
            form.Module = mod;
            form.EditMode = FormEditMode.Edit;
            form.IDRec = id;
            form.MainForm = mainForm;
            form.ShowDialog();
        }
    }
}
