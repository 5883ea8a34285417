/*
 * Runs the partner edit dialog. It loads one Partner entity into the editors, or prepares defaults
 * for a new one, and binds its IBAN and contact collections straight to two grids, so grid edits
 * change the entity's collections at once. The texts tab and the price-list tab load their data
 * each time they are selected. Texts are added to or removed from rec.PartnerPor, while price
 * lists are edited in a separate dialog and deleted through their own context. SaveRecord copies
 * the editor values back into rec without calling SaveChanges. InitEditors must run before
 * LoadRecord because of edtPartnerKorp_, and LoadRecord must run before SetValidators and any OIB
 * focus change because of valMax.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MK.Utility;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Enums;
using FenneLia.Forms.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Utility;
using FenneLia.Validation;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace FenneLia.Forms
{
    public partial class EditPartner : XtraFormEditable
    {
        /// <summary>
        /// Serves as the name, field name and caption of the unbound bank column that SetGrids adds
        /// to gvIBAN. GvIBAN_CustomUnboundColumnData matches on the same string, so both places
        /// must stay equal.
        /// </summary>
        const string bnkName = "Banka";
        /// <summary>
        /// Starts as a fresh entity so New mode has something to fill. In Edit mode LoadRecord
        /// replaces it with the tracked entity from ctx.
        /// </summary>
        Partner rec = new Partner();
        /// <summary>
        /// Holds the VTXT values, as strings, of texts added through AddTekst. It is used to reject
        /// a second text of the same VTXT, and DelText removes the value again.
        /// </summary>
        HashSet<string> porukeHash = new HashSet<string>();

        /// <summary>
        /// Created in LoadRecord over ctx. txtOIB_LostFocus, LoadRecord and the SetValidators rules
        /// all call into it.
        /// </summary>
        FenneLiaVal valMax;

        /// <summary>
        /// Created in InitEditors. It links the parent-partner button edit with its caption label
        /// and a partner search. LoadRecord, SaveRecord and the edtPartnerKorp validator read it.
        /// </summary>
        EditButtonHolder edtPartnerKorp_;

        public EditPartner()
        {
            InitializeComponent();

            // Registers the two standalone dock controls with barMy. The standalone bars bar1 and
            // bar2 use them on the Tekst and Cjenik tabs.
            AssignStandaloneDockCtrl();

            SetEvents();
        }

        private void SetEvents()
        {
            Load += new EventHandler(EditPartner_Load);
            Shown += EditPartner_Shown;

            edtMjesto.Properties.ButtonClick += new ButtonPressedEventHandler(Properties_ButtonClick);
            // The tag marks the button as a search button. Properties_ButtonClick casts Tag to
            // ButtonType, so every button routed there needs one.
            edtMjesto.Properties.Buttons[0].Tag = EditButtonHolder.ButtonType.Find;

            KeyDown += EditPartner_KeyDown;

            lblOIBBHelp.Click += lblOIBHelp_Click;
            lblVATHelp.Click += lblVATHelp_Click;


            // Losing focus on the name fills an empty short name from it.
            txtNaziv.LostFocus += txtNaziv_LostFocus;
            // The name and the code both feed the caption label, so either change rebuilds it.
            txtNaziv.TextChanged += NazivChanged;
            txtSIFF.TextChanged += NazivChanged;


            gvIBAN.InitNewRow += gvIBAN_InitNewRow;
            gvKontakt.InitNewRow += gvKontakt_InitNewRow;
            gvIBAN.KeyDown += gvIBAN_KeyDown;
            gvKontakt.KeyDown += gvKontakt_KeyDown;
            gvIBAN.ValidatingEditor += gvIBAN_ValidatingEditor;
            gvKontakt.ValidatingEditor += gvKontakt_ValidatingEditor;
            gvKontakt.ValidateRow += gvKontakt_ValidateRow;

            // The first handler only changes how IBANs are shown. The second supplies the bank
            // name for the unbound column.
            gvIBAN.CustomColumnDisplayText += gvIBAN_CustomColumnDisplayText;
            gvIBAN.CustomUnboundColumnData += GvIBAN_CustomUnboundColumnData;

            gvCij.DoubleClick += GvCij_DoubleClick;

            barBtnTxtAdd.ItemClick += new ItemClickEventHandler(barBtnTxtAdd_ItemClick);
            barBtnTxtDel.ItemClick += new ItemClickEventHandler(barBtnTxtDel_ItemClick);

            barBtnCijAdd.ItemClick += barBtnCijAdd_ItemClick;
            barBtnCijDel.ItemClick += barBtnCijDel_ItemClick;
            barBtnCijEdit.ItemClick += barBtnCijEdit_ItemClick;


            mainTabCtrl.SelectedPageChanged += mainTabCtrl_SelectedPageChanged;

            txtOIB.LostFocus += txtOIB_LostFocus;

            // A click on the OIB label fills fixed values into the OIB and street fields.
            lblOib.Click += LblOib_Click;
        }

        private void LblOib_Click(object sender, EventArgs e)
        {
            txtOIB.Text = "11111111119";
            txtUlica.Text = "Ulica i broj ???";
        }

        /// <summary>
        /// Fills the unbound bank column. It takes the seven characters at index 4 of the row's
        /// IBAN and looks them up in Banka.VBDI. For example "HR1223400091110012345" gives
        /// "2340009". A missing IBAN, an IBAN of 11 characters or fewer, or no matching bank leaves
        /// the cell empty.
        /// </summary>
        private void GvIBAN_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName == bnkName)
            {
                if (gvIBAN.GetListSourceRowCellValue(e.ListSourceRowIndex, "IBAN") == null)
                    return;
                string iban = gvIBAN.GetListSourceRowCellValue(e.ListSourceRowIndex, "IBAN").ToString();
                if (iban.Length > 11)
                {
                    var b = ctxRead.Banka.Where(x => x.VBDI == iban.Substring(4, 7)).FirstOrDefault();
                    if (b != null)
                        e.Value = b.Naziv;
                }
            }
        }

        /// <summary>
        /// Opens the focused price list for editing only when the double-click lands on a data row
        /// or cell. Clicks on headers or empty space are ignored through the hit test.
        /// </summary>
        private void GvCij_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gv = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            System.Drawing.Point point = gv.GridControl.PointToClient(Control.MousePosition);
            //umj ako broj redaka je nula (u grupi na primjer)
            if (gv.FocusedRowHandle < 0)
                return;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gv.CalcHitInfo(point);
            if (info.InRow || info.InRowCell)
                Edit(FormEditMode.Edit);
        }

        /// <summary>
        /// Rebuilds the caption as "code - name", for example "1042 - name text".
        /// </summary>
        private void NazivChanged(object sender, EventArgs e)
        {
            lblNazivCap.Text = txtSIFF.Text + " - " + txtNaziv.Text;
        }

        /// <summary>
        /// Changes only the displayed text through DecorateIBAN, not the stored value. Negative row
        /// handles, such as the new-item row, are skipped, as are null values.
        /// </summary>
        private void gvIBAN_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "IBAN" && e.RowHandle >= 0)
            {
                if (e.Value == null)
                    return;
                e.DisplayText = FenneLia.Utility.IBAN.DecorateIBAN(e.Value.ToString());
            }
        }

        /// <summary>
        /// Opens the address kept in the configuration option HelpPartnerURL_OIB. First throws if
        /// that option is missing.
        /// </summary>
        private void lblOIBHelp_Click(object sender, EventArgs e)
        {
            Process.Start(Cfg.Instance.Cache.Opc.Where(x => x.ID == "HelpPartnerURL_OIB").First().Val);
        }

        private void lblVATHelp_Click(object sender, EventArgs e)
        {
            Process.Start(Cfg.Instance.Cache.Opc.Where(x => x.ID == "HelpPartnerURL_VAT").First().Val);
        }

        private void txtNaziv_LostFocus(object sender, EventArgs e)
        {
            KratkiNaziv();
        }

        /// <summary>
        /// Fills the short name only when it is blank, using the full name cut down by TrimToLen to
        /// 20. That matches the 20-character maximum of the short-name validator. A short name the
        /// user typed is never overwritten.
        /// </summary>
        private void KratkiNaziv()
        {
            if (txtNazivKratki.Text.Trim().Length == 0)
                txtNazivKratki.Text = Util.TrimToLen(txtNaziv.Text, 20);
        }

        /// <summary>
        /// Replaces null text cells of the finished contact row with empty strings. The entity then
        /// never receives null for these columns, even when the user never touched a cell.
        /// </summary>
        private void gvKontakt_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            Set(gvKontakt, "Kontakt", "");
            Set(gvKontakt, "Naslov", "");
            Set(gvKontakt, "Tel", "");
            Set(gvKontakt, "Mob", "");
            Set(gvKontakt, "Fax", "");
            Set(gvKontakt, "Mail", "");
            Set(gvKontakt, "Napomena", "");
        }

        private void EditPartner_KeyDown(object sender, KeyEventArgs e)
        {
            // While one of the grids has focus, form-level key handling is skipped, so grid keys
            // such as deletion reach the grid handlers only.
            if (gcIBAN.IsFocused || gcKontakt.IsFocused || gcTekst.IsFocused)
                return;
            ProcessKeyHandlers(sender, e);
        }

        private void gvKontakt_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes DelKontakt to the shared grid key logic as the action used to remove the
            // focused contact.
            HandleGridKeyDown(sender, e, new Action(DelKontakt));
        }

        /// <summary>
        /// Warns when another partner already has this OIB. rec.ID is passed so the partner itself
        /// is excluded from the check. This is only a message box and does not stop focus from
        /// moving on.
        /// </summary>
        private void txtOIB_LostFocus(object sender, EventArgs e)
        {
            ModelResult m = valMax.ExistsOIB(new ValParamObject { Val = txtOIB.Text, Param = new object[] { rec.ID } });
            if (!m.IsValid)
                MessageBox.Show(m.Error, "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        /// <summary>
        /// A new partner starts on the code field. An existing partner starts on the name, because
        /// LoadRecord disables the code field in Edit mode.
        /// </summary>
        private void EditPartner_Shown(object sender, EventArgs e)
        {
            if (EditMode == FormEditMode.New)
                txtSIFF.Focus();
            else
                txtNaziv.Focus();
        }

        private void barBtnCijAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A price list refers to the partner's ID, so a partner that has not been saved yet
            // cannot get one.
            if (EditMode == FormEditMode.New)
            {
                MessageBox.Show("Partner treba biti pohranjen prije dodavanja cjenika!");
                return;
            }

            Edit(FormEditMode.New);
        }

        private void barBtnCijEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            Edit(FormEditMode.Edit);
        }

        private void barBtnCijDel_ItemClick(object sender, ItemClickEventArgs e)
        {
            DelCjenik();
        }

        /// <summary>
        /// Opens EditKatPartner modally for the focused price list, or for a new one, and passes it
        /// the partner ID and the focused row's ID. When the dialog closes, the price-list grid is
        /// reloaded from the database.
        /// </summary>
        private void Edit(FormEditMode mode)
        {
            if (!DevEx.IsEligible(mode, gvCij))
                return;

            this.Cursor = Cursors.WaitCursor;
            XtraFormEditable f = (XtraFormEditable)Activator.CreateInstance(typeof(EditKatPartner));
            f.Text = "Uređivanje cjenika";
            f.Module = new ModelLocal.MenuItem { Desc = "", Name = "", PrgCode = "", PrgName = "" };
            f.EditMode = mode;
            f.IDRec = gvCij.GetFocusedRowCellValue("ID");
            ((EditKatPartner)f).IDPartner = rec.ID;
            f.MainForm = this;
            f.ShowDialog();

            DisplayCjenik();
        }

        /// <summary>
        /// Deletes the focused price list through its own new context and commits it at once, apart
        /// from saving the partner. Answering No returns before the reload. Errors are shown and
        /// the grid is reloaded anyway.
        /// </summary>
        void DelCjenik()
        {
            if (!DevEx.IsEligible(FormEditMode.Edit, gvCij))
                return;

            try
            {
                if (MessageBox.Show("Brisati označeni redak?", "Pozor", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    return;

                FenneLiaEntities ctx = new FenneLiaEntities();
                ctx.KatPartner.Remove(ctx.KatPartner.Find(gvCij.GetFocusedRowCellValue("ID")));
                ctx.SaveChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            DisplayCjenik();
        }

        /// <summary>
        /// The texts and price lists are loaded only when their tab is selected, and again on every
        /// visit, so changes made meanwhile show up.
        /// </summary>
        void mainTabCtrl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page == tabPageTekst)
                DisplayTekst();

            if (e.Page == tabPageCjenik)
                DisplayCjenik();
        }

        void barBtnTxtDel_ItemClick(object sender, ItemClickEventArgs e)
        {
            DelText();
        }

        void barBtnTxtAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddTekst();
        }

        void EditPartner_Load(object sender, EventArgs e)
        {
            LoadIcons();
        }


        /// <summary>
        /// Only the IBAN column is checked. An IBAN that fails Validate_IBAN_Ino rejects the edit
        /// with an error text. A valid IBAN goes to ExistIBAN, which only warns about duplicates,
        /// and the value is accepted either way.
        /// </summary>
        void gvIBAN_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            string s;
            switch (gvIBAN.FocusedColumn.FieldName)
            {
                case "IBAN":
                    s = e.Value == null ? "" : e.Value.ToString();
                    if (!IBAN.Validate_IBAN_Ino(s))
                    {
                        e.ErrorText = "IBAN nije ispravan";
                        e.Valid = false;
                        return;

                    }
                    else
                    {
                        ExistIBAN(s);
                    }
                    break;
            }
        }

        /// <summary>
        /// First looks for the IBAN among this partner's rows in memory, including unsaved ones.
        /// Then it looks in the stored PartnerIBAN table of all partners, and a join through
        /// ctxRead supplies the owning partner's name for the message. It returns true if either
        /// search finds the IBAN. The match is on the exact string.
        /// </summary>
        bool ExistIBAN(string iban)
        {

            if (rec.PartnerIBAN.Where(x => x.IBAN == iban).Count() > 0)
            {
                MessageBox.Show("IBAN " + iban + " je već upisan za ovog partnera!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return true;
            }
            else if (ctx.PartnerIBAN.Where(x => x.IBAN == iban).Count() > 0)
            {
                var q = from i in ctxRead.Partner
                        join
                          p in ctxRead.PartnerIBAN on i.ID equals p.IDPartner
                        where p.IBAN == iban
                        select p;


                MessageBox.Show("IBAN " + iban + " već postoji kod partnera " + q.FirstOrDefault().Partner.Naziv, "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return true;

            };

            return false;
        }

        /// <summary>
        /// Applies length limits per column: 50 for name, phone and mobile, 10 for title, 100 for
        /// note, and 50 for mail plus a format check through valMax.IsEmail. For example a
        /// 51-character name fails with a count of 51. Fax is not checked. Null values pass.
        /// </summary>
        void gvKontakt_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (e.Value == null)
                return;
            ModelResult m;
            switch (gvKontakt.FocusedColumn.FieldName)
            {
                case "Kontakt":
                case "Tel":
                case "Mob":
                    if (e.Value.ToString().Length > 50)
                    {
                        // The error text ends with the current length so the user can see by how
                        // much the limit is exceeded.
                        e.ErrorText = "Dozvoljeno max. 50 znakova. Sada ih ima:" + e.Value.ToString().Length.ToString();
                        e.Valid = false;
                    }
                    break;
                case "Naslov":
                    if (e.Value.ToString().Length > 10)
                    {
                        e.ErrorText = "Dozvoljeno max. 10 znakova. Sada ih ima:" + e.Value.ToString().Length.ToString();
                        e.Valid = false;
                    }
                    break;
                case "Mail":
                    if (e.Value.ToString().Length > 50)
                    {
                        e.ErrorText = "Dozvoljeno max. 50 znakova. Sada ih ima:" + e.Value.ToString().Length.ToString();
                        e.Valid = false;
                        // An over-long mail address leaves here, so the format check runs only on
                        // values within the limit.
                        break;
                    }
                    m = valMax.IsEmail(new ValParamObject { Val = e.Value });
                    if (!m.IsValid)
                    {
                        e.ErrorText = m.Error;
                        e.Valid = false;
                    }
                    break;
                case "Napomena":
                    if (e.Value.ToString().Length > 100)
                    {
                        e.ErrorText = "Dozvoljeno max. 100 znakova. Sada ih ima:" + e.Value.ToString().Length.ToString();
                        e.Valid = false;
                    }
                    break;

            }
        }


        /// <summary>
        /// Seeds every text cell of the new contact row with an empty string and stamps the time
        /// and user. The new row is the focused row while this event runs, so
        /// SetFocusedRowCellValue targets it.
        /// </summary>
        void gvKontakt_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            DevEx.InitCell(gvKontakt, e.RowHandle, "Kontakt", "");
            DevEx.InitCell(gvKontakt, e.RowHandle, "Naslov", "");
            DevEx.InitCell(gvKontakt, e.RowHandle, "Tel", "");
            DevEx.InitCell(gvKontakt, e.RowHandle, "Mob", "");
            DevEx.InitCell(gvKontakt, e.RowHandle, "Fax", "");
            DevEx.InitCell(gvKontakt, e.RowHandle, "Mail", "");
            DevEx.InitCell(gvKontakt, e.RowHandle, "Napomena", "");
            gvKontakt.SetFocusedRowCellValue(gvKontakt.Columns["SysTime"], DateTime.Now);
            gvKontakt.SetFocusedRowCellValue(gvKontakt.Columns["SysUser"], Cfg.Instance.IDUsr);
        }


        /// <summary>
        /// Writes val into the focused row's column only when that cell is null, so existing values
        /// are kept.
        /// </summary>
        void Set(DevExpress.XtraGrid.Views.Grid.GridView gv, string colName, object val)
        {
            if (gv.GetFocusedRowCellValue(gv.Columns[colName]) == null)
                gv.SetFocusedRowCellValue(gv.Columns[colName], val);
        }

        /// <summary>
        /// For a new partner the contact is simply dropped from the collection. For a stored
        /// partner it is removed through ctx, so the row is deleted when the context saves. The row
        /// handle is used directly as the list index, which only holds while the contact grid is
        /// unsorted.
        /// </summary>
        void DelKontakt()
        {
            if (EditMode == FormEditMode.New)

                rec.PartnerKontakt.Remove(rec.PartnerKontakt[gvKontakt.FocusedRowHandle]);
            else
                ctx.PartnerKontakt.Remove(rec.PartnerKontakt[gvKontakt.FocusedRowHandle]);
        }

        /// <summary>
        /// Works like DelKontakt, except that gvIBAN is sorted by Prioritet. Its row handle must
        /// therefore be turned into the data-source index before it can index rec.PartnerIBAN.
        /// </summary>
        void DelIBAN()
        {

            if (EditMode == FormEditMode.New)
                rec.PartnerIBAN.Remove(rec.PartnerIBAN[gvIBAN.GetDataSourceRowIndex(gvIBAN.FocusedRowHandle)]);
            else
                ctx.PartnerIBAN.Remove(rec.PartnerIBAN[gvIBAN.GetDataSourceRowIndex(gvIBAN.FocusedRowHandle)]);
        }

        void gvIBAN_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            HandleGridKeyDown(sender, e, new Action(DelIBAN));
        }

        void gvIBAN_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            gvIBAN.SetFocusedRowCellValue(gvIBAN.Columns["SysTime"], DateTime.Now);
            gvIBAN.SetFocusedRowCellValue(gvIBAN.Columns["SysUser"], Cfg.Instance.IDUsr);
        }

        /// <summary>
        /// Sends editor button clicks by the ButtonType stored in each button's Tag. Only Find has
        /// an action.
        /// </summary>
        void Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            switch ((EditButtonHolder.ButtonType)e.Button.Tag)
            {
                case EditButtonHolder.ButtonType.Find:
                    FindNaselje();
                    break;
            }
        }

        /// <summary>
        /// Opens the settlement search. On a confirmed choice it copies the place, postal code and
        /// post office name. It then selects the country whose Kod3 matches. If no country matches,
        /// the country lookup keeps its value.
        /// </summary>
        void FindNaselje()
        {
            this.Cursor = Cursors.WaitCursor;
            FindForm f = new FindForm();
            f.DataClass = new SrcNas();
            f.MainForm = this;
            f.ShowDialog();
            if (!f.Canceled)
            {
                edtMjesto.EditValue = f.Row["Naziv"].ToString();
                txtPTT.Text = f.Row["PTT"].ToString();
                txtPTTNaziv.Text = f.Row["Posta"].ToString();
                string kod3 = f.Row["Kod3"].ToString();
                Drz drz = ctx.Drz.Where(x => x.Kod3 == kod3).FirstOrDefault();
                if (drz != null)
                    lkpDRZ.EditValue = drz.ID;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Lets the user choose a text through the message search and attaches it to rec.PartnerPor
        /// with its VTXT, time and user. A VTXT that is already in porukeHash is refused. The
        /// search filter Od stays int.MinValue when the RACPOR lookup value is 0, and becomes 1
        /// otherwise.
        /// </summary>
        void AddTekst()
        {
            int vtxt;

            int filtr = int.MinValue;
            if (Convert.ToInt32(lkpRACPOR.EditValue) != 0)
                filtr = 1;


            this.Cursor = Cursors.WaitCursor;
            FindForm f = new FindForm();
            f.DataClass = new SrcPoruka { Od = (int)filtr };
            f.MainForm = this;
            f.ShowDialog();
            if (!f.Canceled)
            {
                vtxt = Convert.ToInt32(f.Row["VTXT"]);

                if (porukeHash.Contains(vtxt.ToString()))
                {
                    // The cursor is reset here because this branch returns before the reset at the
                    // end.
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Poruka je već dodana za partnera!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                rec.PartnerPor.Add(new PartnerPor { IDPoruka = Convert.ToInt32(f.Row["ID"]), SysDate = DateTime.Now, SysUser = Cfg.Instance.IDUsr, VTXT = vtxt });
                porukeHash.Add(vtxt.ToString());

                // Adding the exemption text sets the RACPOR lookup to 0 and tells the user about
                // it. CheckRacunajPDV compares the RACPOR setting with the presence of this text
                // on save.
                if (vtxt == (int)VTXT.Kupac_oslobodjen_PDV)
                {
                    Util.MBoxInfo("Pozor:\r\nDodali ste poruku kojem se partner oslobađa PDV-a.\r\nPartneru se od sada automatski ne računa PDV.");
                    lkpRACPOR.EditValue = 0;
                }

                DisplayTekst();
            }
            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// Removes the focused text. A row whose Partner reference is null is removed from
        /// rec.PartnerPor by row position, which relies on the grid order matching the list order.
        /// A row with a Partner is found by ID in ctx and marked for deletion. In both cases the
        /// VTXT is dropped from porukeHash first so it can be added again.
        /// </summary>
        void DelText()
        {
            if (gvTekst.FocusedRowHandle < 0)
            {
                MessageBox.Show("Morate izabrati redak za brisanje!", "Pozor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            var o = gvTekst.GetFocusedRowCellValue("VTXT");
            if (o != null)
                porukeHash.Remove(o.ToString());

            if (gvTekst.GetFocusedRowCellValue("Partner") == null)
                rec.PartnerPor.RemoveAt(gvTekst.FocusedRowHandle);
            else
                ctx.PartnerPor.Remove(ctx.PartnerPor.Find(gvTekst.GetFocusedRowCellValue("ID")));
            DisplayTekst();
        }


        /// <summary>
        /// Must run after the grids get their data sources, because the columns it configures are
        /// created from those sources. LoadRecord calls it last for that reason.
        /// </summary>
        void SetGrids()
        {
            //---------grid iban

            gvIBAN.OptionsView.ShowGroupPanel = false;
            gvIBAN.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            gvIBAN.OptionsView.ColumnAutoWidth = false;

            gvIBAN.Columns["ID"].Visible = false;
            gvIBAN.Columns["IDPartner"].Visible = false;
            gvIBAN.Columns["SysTime"].Visible = false;
            gvIBAN.Columns["SysUser"].Visible = false;
            gvIBAN.Columns["SysVer"].Visible = false;
            gvIBAN.Columns["Partner"].Visible = false;

            gvIBAN.Columns["Prioritet"].Caption = "Prioritet";
            gvIBAN.Columns["IBAN"].Caption = "Bankovni račun IBAN";

            gvIBAN.Columns["Prioritet"].Width = 80;
            gvIBAN.Columns["IBAN"].Width = 200;


            // Unbound string column for the bank name. Its values come from
            // GvIBAN_CustomUnboundColumnData, not from the entity.
            GridColumn c = new GridColumn();
            c.Name = bnkName;
            c.FieldName = bnkName;
            c.Caption = bnkName;
            c.Width = 200;
            c.UnboundType = DevExpress.Data.UnboundColumnType.String;
            c.VisibleIndex = gvCij.Columns.Count + 1;

            gvIBAN.Columns.Add(c);


            // This sort is the reason DelIBAN converts row handles to data-source indices.
            gvIBAN.Columns["Prioritet"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            //-------grid kontakt

            gvKontakt.OptionsView.ColumnAutoWidth = false;
            gvKontakt.OptionsView.ShowGroupPanel = false;
            gvKontakt.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;

            gvKontakt.Columns["ID"].Visible = false;
            gvKontakt.Columns["IDPartner"].Visible = false;
            gvKontakt.Columns["SysTime"].Visible = false;
            gvKontakt.Columns["SysUser"].Visible = false;
            gvKontakt.Columns["SysVer"].Visible = false;
            gvKontakt.Columns["Partner"].Visible = false;

            gvKontakt.Columns["Kontakt"].Width = 150;
            gvKontakt.Columns["Naslov"].Width = 50;
            gvKontakt.Columns["Tel"].Width = 100;
            gvKontakt.Columns["Mob"].Width = 100;
            gvKontakt.Columns["Fax"].Width = 100;
            gvKontakt.Columns["Mail"].Width = 150;
            gvKontakt.Columns["Napomena"].Width = 300;

            gvKontakt.Columns["Kontakt"].Caption = "Ime i prezime ili naziv";
            gvKontakt.Columns["Naslov"].Caption = "Titula";
            gvKontakt.Columns["Naslov"].VisibleIndex = 0;

            //---------grid tekast

            gvTekst.OptionsView.ShowGroupPanel = false;
            gvTekst.OptionsBehavior.Editable = false;

            //---------grid kat

            gvCij.OptionsView.ShowGroupPanel = false;
            gvCij.OptionsBehavior.Editable = false;


        }

        /// <summary>
        /// Loads the partner's price lists for the current IDPod through a parameterised query,
        /// newest VrijediOd first. The inner join leaves out price lists whose Kat row is missing
        /// or belongs to another IDPod. A null KAT is shown as an empty string. The columns are set
        /// up again after each load because a new DataTable is bound every time.
        /// </summary>
        void DisplayCjenik()
        {
            this.Cursor = Cursors.WaitCursor;

            var a = ctx.CreateDataAdapter(@"

  SELECT
     KP.ID AS ""ID""
	,VrijediOd AS ""VrijediOd""
    ,KP.VrijediDo AS ""VrijediDo""
   -- ,CAST(IAKT as INT) Aktivnost
   --,O1.Naziv NPN
	,COALESCE(K1.KAT,'') AS ""Cijene""
    ,K1.Naziv AS ""Naziv""
	--,ISNULL(K2.KAT,'') Rabati
	--,ISNULL(K3.KAT,'') Porezi
FROM 
	KatPartner KP
/*
INNER JOIN Ozv O1 ON
	O1.OZN='NP' AND
	O1.Vri=KP.IAKT
*/

INNER JOIN Kat K1 ON
	KP.IDKatCij=K1.ID AND 
    K1.IDPod=@IDPod
/*
LEFT JOIN Kat K2 ON
	KP.IDKatRab=K2.ID

LEFT JOIN Kat K3 ON
	KP.IDKatPor=K3.ID
*/
WHERE KP.IDPartner=@IDPartner AND
      KP.IDPod=@IDPod
ORDER BY VrijediOd DESC

");

            a.SelectCommand.Parameters.AddWithValue("@IDPartner", rec.ID);
            a.SelectCommand.Parameters.AddWithValue("@IDPod", Cfg.Instance.IDPod);
            DataTable _tbl = new DataTable();
            a.Fill(_tbl);

            gcCij.DataSource = _tbl;

            gvCij.OptionsView.ColumnAutoWidth = false;

            gvCij.Columns["ID"].Visible = false;

            gvCij.Columns["VrijediOd"].Width = 70;
            gvCij.Columns["VrijediDo"].Width = 70;
            gvCij.Columns["Cijene"].Width = 70;

            gvCij.Columns["Naziv"].Width = 200;

            gvCij.Columns["VrijediOd"].Caption = "Vrijedi od";
            gvCij.Columns["VrijediDo"].Caption = "Vrijedi do";
            gvCij.Columns["Cijene"].Caption = "Cjenik";
            gvCij.Columns["Naziv"].Caption = "Naziv";




            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Joins the partner's text links in memory with the messages and with the Ozv rows of OZN
        /// "VTXT", to show the kind name next to each message. Because the first source is an
        /// in-memory collection, the join runs as LINQ to Objects. The anonymous join keys use the
        /// same property names and types so that they compare equal.
        /// </summary>
        void DisplayTekst()
        {
            this.Cursor = Cursors.WaitCursor;
            var q = from pp in rec.PartnerPor
                    join p in ctx.Poruka on pp.IDPoruka equals p.ID
                    join o in ctx.Ozv on new { OZN = "VTXT", VTXT = p.VTXT } equals new { OZN = o.OZN, VTXT = o.Vri }
                    select new
                    {
                        Vrsta = o.Naziv,
                        pp.ID,
                        pp.IDPartner,
                        pp.IDPoruka,
                        p.Kod,
                        Poruka = p.Poruka1,
                        p.VTXT,
                        pp.Partner
                    };

            gcTekst.DataSource = q.ToList();
            gvTekst.Columns["ID"].Visible = false;
            gvTekst.Columns["IDPartner"].Visible = false;
            gvTekst.Columns["IDPoruka"].Visible = false;
            gvTekst.Columns["Partner"].Visible = false;

            gvTekst.Columns["Kod"].Width = 100;
            gvTekst.Columns["Poruka"].Width = 300;
            gvTekst.Columns["Vrsta"].Width = 200;

            this.Cursor = Cursors.Default;



        }


        /// <summary>
        /// Overridden with an empty body, so this form adds no key handlers of its own here.
        /// </summary>
        public override void AttachKeyHandlers()
        {

        }

        /// <summary>
        /// Fills the lookups from ctxRead by option code, and the organisation, country and group
        /// lookups from their own lists. The organisation list comes from OrgNoPod in Edit mode and
        /// from Org otherwise. It also creates edtPartnerKorp_, which LoadRecord and the validators
        /// need.
        /// </summary>
        public override void InitEditors()
        {
            lblNazivCap.Text = "";

            Editors.Ozn("TIPP", lkpTIPP, ctxRead);
            Editors.Ozn("SEKTOR", lkpSektor, ctxRead);
            Editors.Ozn("IAKT", lkpIAKT, ctxRead);
            Editors.Ozn("TIPPDV", lkpTIPPDV, ctxRead);
            Editors.Ozn("RACPOR", lkpRACPOR, ctxRead);
            Editors.Ozn("ERACPAR", lkpERacPar, ctxRead);


            if (EditMode == FormEditMode.Edit)
                Editors.OrgNoPod(lkpOrg, ctxRead);
            else
                Editors.Org(lkpOrg, ctxRead);

            Editors.Drz(lkpDRZ, ctxRead);

            Editors.Klas(lkpGrupa, ctxRead, KLSTIP.Partneri);

            edtPartnerKorp_ = new EditButtonHolder(this, edtPartnerKorp, lblPartnerKorp, new SrcPartner());
            lblPartnerKorp.Text = "";

        }


        public override void LoadRecord()
        {
            // Must exist before SetValidators runs and before the OIB field can lose focus, since
            // both call into it.
            valMax = new FenneLiaVal(ctx);

            if (EditMode == FormEditMode.Edit)
            {
                // Loads the tracked entity from ctx, so changes made in SaveRecord are tracked by
                // the same context.
                rec = ctx.Partner.Find(IDRec);

                txtSIFF.Text = rec.SIFF.ToString();
                lkpIAKT.EditValue = rec.IAKT;
                txtNaziv.Text = rec.Naziv.ToString();
                txtNazivKratki.Text = rec.NazivKratki.ToString();
                txtUlica.Text = rec.Ulica.ToString();
                edtMjesto.Text = rec.Mjesto.ToString();
                txtPTT.Text = rec.PTT.ToString();
                txtPTTNaziv.Text = rec.PTTNaziv.ToString();
                lkpDRZ.EditValue = rec.IDDrz;
                txtOIB.Text = rec.OIB.ToString();

                // A parent partner is resolved through valMax.GetPartner, which receives the
                // holder for the parent edit and its label. With no parent, the label is just
                // cleared.
                if (rec.IDPartner_Korp != null)
                    valMax.GetPartner(new ValParamObject { Val = rec.IDPartner_Korp, Param = new object[] { edtPartnerKorp_, NullBehaviour.Allow } });
                else
                    lblPartnerKorp.Text = "";


                lkpTIPP.EditValue = rec.TIP;
                lkpSektor.EditValue = rec.SEKTOR;
                lkpOrg.EditValue = rec.IDOrg;
                lkpTIPPDV.EditValue = rec.TIPPDV;
                lkpRACPOR.EditValue = rec.RACPOR;
                lkpERacPar.EditValue = rec.ERACPAR;
                txtEmail.Text = rec.Email;
                memURL.Text = rec.URL.ToString();
                memNapomena.Text = rec.Napomena.ToString();
                lkpGrupa.EditValue = rec.IDKlas;
                // The code cannot change after creation. This is also why SetValidators checks it
                // only in New mode.
                txtSIFF.Enabled = false;

            }
            else
            {
                SetDefaults();
            }

            // The grids edit the entity's own collections. Rows added, changed or removed in them
            // change rec directly.
            gcIBAN.DataSource = rec.PartnerIBAN;
            gcKontakt.DataSource = rec.PartnerKontakt;

            SetGrids();
        }

        /// <summary>
        /// Sets the starting lookup values for a new partner. The country comes from Kod2 "HR", the
        /// group from the Partneri class with Sifra "0000" under IDPod int.MinValue, and the
        /// organisation from OJ 0 of the current IDPod. The First calls throw when no row matches.
        /// A missing organisation only shows a message.
        /// </summary>
        void SetDefaults()
        {
            lkpIAKT.EditValue = 1;
            lkpDRZ.EditValue = ctx.Drz.Where(x => x.Kod2 == "HR").First().ID;
            lkpTIPP.EditValue = 2;
            lkpRACPOR.EditValue = 1;
            lkpTIPPDV.EditValue = 1;
            lkpERacPar.EditValue = 0;
            lkpGrupa.EditValue = ctx.Klas.Where(x => x.IDPod == int.MinValue && x.KLSTIP == (int)KLSTIP.Partneri && x.Sifra == "0000").First().ID;
            lkpSektor.EditValue = 2;
            Org org = ctxRead.Org.Where(x => x.IDPod == Cfg.Instance.IDPod && x.OJ == 0).FirstOrDefault();
            if (org != null)
                lkpOrg.EditValue = org.ID;
            else
                MessageBox.Show("Ne mogu naći organizaciju sa šifrom 0", "Pozor!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            rec.IsMax = Cfg.Instance.IDPod == 9999;
            ProposeSIFF();
        }

        /// <summary>
        /// Suggests a code one above the code of the partner with the highest ID, when that code is
        /// numeric. For example "1041" gives "1042". A non-numeric code, or no partners at all,
        /// leaves the field empty.
        /// </summary>
        void ProposeSIFF()
        {
            Partner p = ctxRead.Partner.OrderByDescending(x => x.ID).Take(1).FirstOrDefault();

            if (p != null)
            {

                ModelResult m = Util.IsInt(p.SIFF);
                if (m.IsValid)
                    txtSIFF.Text = (Convert.ToInt32(p.SIFF) + 1).ToString();
            }
        }

        public override void GetEntityRecVal()
        {
            base.EntityRec = rec;
        }

        /// <summary>
        /// Refuses changes to the partner with ID 9999. It adds a new entity to ctx, checks the PDV
        /// setting against the texts, closes the open grid editors so pending cell edits reach rec,
        /// and then copies every editor value into rec. It returns true after setting RecData,
        /// without calling SaveChanges itself.
        /// </summary>
        public override bool SaveRecord()
        {
            if (EditMode == FormEditMode.Edit)
                if (9999 == rec.ID)
                {
                    Util.MBoxErr("Promjena podataka za testno poduzeće FenneLia nije dozvoljena!");
                    return false;
                }

            if (EditMode == FormEditMode.New)
                ctx.Partner.Add(rec);

            if (!CheckRacunajPDV())
                return false;

            gvIBAN.CloseEditor();
            gvKontakt.CloseEditor();

            gvTekst.CloseEditor();

            // IBANs are stored without spaces, whatever the display decoration or the typing
            // contained.
            foreach (PartnerIBAN a in rec.PartnerIBAN)
                a.IBAN = a.IBAN.Replace(" ", "").Trim();


            rec.SIFF = txtSIFF.Text;
            rec.IAKT = Convert.ToInt32(lkpIAKT.EditValue);
            rec.Naziv = txtNaziv.Text;
            rec.NazivKratki = txtNazivKratki.Text;
            rec.Ulica = txtUlica.Text;
            rec.Mjesto = edtMjesto.EditValue.ToString();
            rec.PTT = txtPTT.Text;
            rec.PTTNaziv = txtPTTNaziv.Text;
            rec.IDDrz = Convert.ToInt32(lkpDRZ.EditValue);
            rec.OIB = txtOIB.Text;

            // An empty parent edit clears the link. Otherwise the ID comes from the holder, not
            // from the edit's text.
            if (edtPartnerKorp.Text.Trim().Length != 0)
                rec.IDPartner_Korp = Convert.ToInt32(edtPartnerKorp_.IDRec);
            else
                rec.IDPartner_Korp = null;

            rec.TIP = Convert.ToInt32(lkpTIPP.EditValue);
            rec.SEKTOR = Convert.ToInt32(lkpSektor.EditValue);
            rec.TIPPDV = Convert.ToInt32(lkpTIPPDV.EditValue);
            rec.IDOrg = Convert.ToInt32(lkpOrg.EditValue);
            rec.RACPOR = Convert.ToInt32(lkpRACPOR.EditValue);
            rec.ERACPAR = Convert.ToInt32(lkpERacPar.EditValue);
            rec.Email = txtEmail.Text.Replace(" ", "").TrimEnd(';');

            rec.URL = memURL.Text;
            rec.Napomena = memNapomena.Text;
            rec.IDKlas = Convert.ToInt32(lkpGrupa.EditValue);
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;

            RecData = rec;

            return true;
        }


        /// <summary>
        /// Requires the RACPOR setting and the exemption text to agree. Having the text together
        /// with RacunaSe fails. Having Oslobodjen_NeRacunaSe without the text also fails. All other
        /// combinations pass.
        /// </summary>
        bool CheckRacunajPDV()
        {
            bool isPoruka = rec.PartnerPor.Where(x => x.VTXT == (int)VTXT.Kupac_oslobodjen_PDV).Count() > 0;
            RACPOR r = (RACPOR)Convert.ToInt32(lkpRACPOR.EditValue);

            if (isPoruka && r == RACPOR.RacunaSe)
            {
                Util.MBoxErr("" +
                    "U tekstovima uz kupca postoji poruka o oslobađanju od PDV-a, no opcija 'Izračun PDV' je postavljena na računanje!\r\nIspravite to!");
                return false;
            }

            if (!isPoruka && r == RACPOR.Oslobodjen_NeRacunaSe)
            {
                Util.MBoxErr("Postavka 'Izračun PDV' postavljena je da se PDV ne računa, no niste " +
                      "odabrali tekst kojim se opisuje oslobođenje!\r\nIspravite to!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// When the saved partner is the one set as IDPartnerPod in the configuration, its PDV type
        /// and OIB are copied into the configuration so they take effect without a reload.
        /// </summary>
        public override void PostSave()
        {
            if (Cfg.Instance.IDPartnerPod == rec.ID)
            {
                Cfg.Instance.TIPPDV = (TIPPDV)rec.TIPPDV;
                Cfg.Instance.OIBPod = rec.OIB;
            }
        }

        /// <summary>
        /// Builds the rule list for each editor and hands it to a ValidationEngine stored in val.
        /// The rules are length ranges through MinMax, callbacks into valMax through CheckFunc, and
        /// non-null lookups. EnableAllowFocusChange runs validation on focus change but lets focus
        /// move on.
        /// </summary>
        public override void SetValidators()
        {

            this.AutoValidate = AutoValidate.EnableAllowFocusChange;

            Dictionary<BaseEdit, List<CALNELIA.Validation.ValItem>> valr = new Dictionary<BaseEdit, List<CALNELIA.Validation.ValItem>>();


            CALNELIA.Validation.ValRules vr = new CALNELIA.Validation.ValRules();

            // The code is checked only for new partners, for a length of 2 to 20 and for not being
            // used by another partner. In Edit mode the field is disabled.
            if (EditMode == FormEditMode.New)

                valr.Add(txtSIFF, new List<CALNELIA.Validation.ValItem> {
                    new CALNELIA.Validation.ValItem(vr.MinMax, k: new CALNELIA.Validation.ValParamObject() { Min = 2, Max = 20 }
                    ),
                    new CALNELIA.Validation.ValItem(vr.CheckFunc, k: new CALNELIA.Validation.ValParamObject(valMax.ExistNotPartner)
                    ) });

            valr.Add(txtNaziv, new List<CALNELIA.Validation.ValItem> {
                   new CALNELIA.Validation.ValItem(vr.MinMax, k: new CALNELIA.Validation.ValParamObject() { Min = 2, Max = 100 }
                   ) });


            valr.Add(txtNazivKratki, new List<CALNELIA.Validation.ValItem> {
                   new CALNELIA.Validation.ValItem(vr.MinMax, k: new CALNELIA.Validation.ValParamObject() { Min = 2, Max = 20 }
                   ) });

            valr.Add(txtUlica, new List<CALNELIA.Validation.ValItem> {
                   new CALNELIA.Validation.ValItem(vr.MinMax, k: new CALNELIA.Validation.ValParamObject() { Min = 2, Max = 50 }
                   ) });

            valr.Add(edtMjesto, new List<CALNELIA.Validation.ValItem> {
                   new CALNELIA.Validation.ValItem(vr.MinMax, k: new CALNELIA.Validation.ValParamObject() { Min = 2, Max = 50 }
                   ) });

            valr.Add(txtPTT, new List<CALNELIA.Validation.ValItem> {
                   new CALNELIA.Validation.ValItem(vr.MinMax, k: new CALNELIA.Validation.ValParamObject() { Min = 2, Max = 10 }
                   ) });

            valr.Add(txtPTTNaziv, new List<CALNELIA.Validation.ValItem> {
                 new CALNELIA.Validation.ValItem(vr.MinMax, k: new CALNELIA.Validation.ValParamObject() { Min = 2, Max = 50 }
                 ) });

            // The OIB check also receives the country lookup, so its result can depend on the
            // selected country. A minimum of 0 allows an empty OIB through the length rule.
            valr.Add(txtOIB, new List<CALNELIA.Validation.ValItem> {
                new CALNELIA.Validation.ValItem(vr.MinMax, "", new CALNELIA.Validation.ValParamObject() { Min = 0, Max = 50 }
                      ),
                     new CALNELIA.Validation.ValItem(vr.CheckFunc, k: new CALNELIA.Validation.ValParamObject(valMax.CheckOIBOnPartner) { Param = new object[] { lkpDRZ } }) });




            // The parent partner may be empty. Otherwise the holder is passed so the check can
            // read the chosen record.
            valr.Add(edtPartnerKorp, new List<CALNELIA.Validation.ValItem> {
             new CALNELIA.Validation.ValItem(vr.CheckFunc, k: new CALNELIA.Validation.ValParamObject(valMax.CheckPartnerAllowNull) { Param = new object[] { edtPartnerKorp_ } }
             ) });


            valr.Add(txtEmail, new List<CALNELIA.Validation.ValItem> {
                new CALNELIA.Validation.ValItem(vr.MinMax, k: new CALNELIA.Validation.ValParamObject() { Min = 0, Max = 100 }),
                new CALNELIA.Validation.ValItem(vr.CheckFunc, k: new CALNELIA.Validation.ValParamObject(valMax.IsEmailMultipleAllowEmpty))
                });

            valr.Add(memURL, new List<CALNELIA.Validation.ValItem> {
                new CALNELIA.Validation.ValItem(vr.MinMax, k: new CALNELIA.Validation.ValParamObject() { Min = 0, Max = 500 }),
                new CALNELIA.Validation.ValItem(vr.CheckFunc, k: new CALNELIA.Validation.ValParamObject(valMax.IsUriAllowEmpty))
                });


            valr.Add(memNapomena, new List<CALNELIA.Validation.ValItem> {
               new CALNELIA.Validation.ValItem(vr.MinMax, k: new CALNELIA.Validation.ValParamObject() { Min = 0, Max = 500 }
               ) });

            valr.Add(lkpTIPPDV, new List<CALNELIA.Validation.ValItem> {
    new CALNELIA.Validation.ValItem(vr.LkpNotNull) });

            valr.Add(lkpOrg, new List<CALNELIA.Validation.ValItem> {
              new CALNELIA.Validation.ValItem(vr.LkpNotNull) });


            valr.Add(lkpGrupa, new List<CALNELIA.Validation.ValItem> {
      new CALNELIA.Validation.ValItem(vr.LkpNotNull) });

            // The engine also gets the tab control, since the validated editors lie on several tab
            // pages.
            val = new CALNELIA.Validation.ValidationEngine(this, valr);
            val.TabCtrl = mainTabCtrl;
        }

        /// <summary>
        /// Makes barMy use barMgr's image collection, and takes each button's image index from the
        /// configured button image list by key. IndexOfKey returns -1 for a missing key, which
        /// leaves the button without an image.
        /// </summary>
        void LoadIcons()
        {
            barMy.Images = barMgr.Images;
            ImageList il = Cfg.Instance.ButtonImages;
            barBtnTxtAdd.ImageIndex = il.Images.IndexOfKey("add");

            barBtnTxtDel.ImageIndex = il.Images.IndexOfKey("del");

            barBtnCijAdd.ImageIndex = il.Images.IndexOfKey("new");
            barBtnCijDel.ImageIndex = il.Images.IndexOfKey("del");
            barBtnCijEdit.ImageIndex = il.Images.IndexOfKey("edit");
        }


        /// <summary>
        /// Called from the constructor right after InitializeComponent, so both standalone bars
        /// have their dock controls before the form loads.
        /// </summary>
        public void AssignStandaloneDockCtrl()
        {
            barMy.DockControls.Add(standaloneBarDockControl1);
            barMy.DockControls.Add(standaloneBarDockControl2);
        }

        /// <summary>
        /// Fills the name, short name, street and city from the statement data, and adds its IBAN
        /// to rec with priority 0 and the current time and user. The editor values reach the entity
        /// only through SaveRecord, while the IBAN row is added to rec immediately.
        /// </summary>
        public void AddDataFromNalog(IzvadakConflict i)
        {
            txtNaziv.Text = i.Naziv;
            KratkiNaziv();
            txtUlica.Text = i.Adresa;
            edtMjesto.Text = i.Sjediste;
            rec.PartnerIBAN.Add(new PartnerIBAN
            {
                IBAN = i.IBAN,
                Prioritet = 0,
                SysTime = DateTime.Now,
                SysUser = Cfg.Instance.IDUsr
            });

        }

    }
}
