/*
 * Edits one calculation record (Kalk) together with its detail lines, each calculation being tied
 * to one incoming invoice (RacUlazni). LoadRecord either loads the stored record or adds a new one
 * to ctx with a generated number. The user then picks an invoice, through the find button or by
 * typing its ID. After checks, the invoice header and details are copied into rec and into a
 * BindingList of KalkDetDTO shown in the grid, where edits to the margin and cost cells drive
 * KalkHelper recalculations. SaveRecord writes the header, replaces all stored detail rows and
 * links the invoice to the calculation, all inside one database transaction on ctx. ctxRead serves
 * lookups and display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Forms.Helper;
using FenneLia.Helper;
using FenneLia.ModelLocal;
using FenneLia.Validation;

namespace FenneLia.Forms
{
    public partial class EditCalc : XtraFormEditable
    {
        /// <summary>
        /// Built in LoadRecord on ctx. SaveRecord uses it, and the custom checks in SetValidators
        /// are taken from it, so it must exist before SetValidators runs.
        /// </summary>
        FenneLiaVal valMax;
        KalkHelper hlp = new KalkHelper();
        SKLHelper sklHlp;
        CALNELIA.Validation.ValidationEngine valDet = new ValidationEngine();
        /// <summary>
        /// The calculation being edited. In Edit mode it is replaced by the entity found in ctx; in
        /// New mode this instance is added to ctx.
        /// </summary>
        FenneLia.Model.Kalk rec = new Model.Kalk();
        FenneLia.Model.Brojaci brojac;
        FenneLia.Forms.Helper.EditButtonHolder edtPartner;
        /// <summary>
        /// Separate context used for lookups, display queries and the number shown on load. All
        /// writes go through ctx.
        /// </summary>
        Model.FenneLiaEntities ctxRead = new Model.FenneLiaEntities();
        /// <summary>
        /// True only while LoadRecord fills the editors.
        /// </summary>
        bool inLoad;
        bool inSaveDet;
        /// <summary>
        /// Invoice ID the record had when loaded in Edit mode, and -1 otherwise. SaveRecord
        /// compares against it to detect a changed invoice.
        /// </summary>
        int oldUlazniRacunId = -1;

        public int IDOrg { get; set; }

        public EditCalc()
        {
            // Controls must exist before SetEvents wires their events and before the standalone
            // dock control is registered with barMy.
            InitializeComponent();
            SetEvents();
            sklHlp = new SKLHelper(ctxRead);
            AssignStandaloneDockCtrl();
        }

        private void SetEvents()
        {
            LoadIcons();
            edtUlazniRacun.Properties.ButtonClick += Properties_ButtonClick;
            // Properties_ButtonClick casts this tag to decide which action the button runs.
            edtUlazniRacun.Properties.Buttons[0].Tag = EditButtonHolder.ButtonType.Find;
            edtUlazniRacun.Validated += EdtUlazniRacun_Validated;
            gv.KeyDown += gv_KeyDown;
            gv.CellValueChanged += Gv_CellValueChanged;
            gv.FocusedRowChanged += Gv_FocusedRowChanged;
            memNapomenaDet.Leave += MemNapomenaDet_Leave;
            btnDelDetail.ItemClick += BtnDelDetail_ItemClick;
            btnShowAllCols.ItemClick += BtnShowAllCols_ItemClick;
        }

        /// <summary>
        /// Acts only when the trimmed editor text differs from the invoice ID already on rec. For
        /// example, with rec.IDRacUlazni 12, typing " 15 " gives "15", so invoice 15 is looked up
        /// in ctx.
        /// </summary>
        private void EdtUlazniRacun_Validated(object sender, EventArgs e)
        {
            string edt = edtUlazniRacun.EditValue?.ToString().Trim() ?? "";
            if (edt != rec.IDRacUlazni.ToString().Trim())
            {

                // Text that is not a number, or an ID with no invoice, returns without touching
                // the editor or the grid.
                Model.RacUlazni ulaz = int.TryParse(edt, out int idUlaz) ? ctx.RacUlazni.Find(idUlaz) : null;
                if (ulaz == null) return;
                if (ulaz.IDOK == 0)
                {
                    CALNELIA.Utility.Util.MBoxErr($"Račun ID={ulaz.ID} nije dojavljen, odaberite novi!");
                    edtUlazniRacun.EditValue = "";
                    return;
                }
                // A non-null link that differs from rec.ID means another calculation already owns
                // the invoice.
                var links = ulaz.Veza_IDKalk;
                if (links != null && links != rec.ID)
                {
                    CALNELIA.Utility.Util.MBoxErr($"Račun ID={ulaz.ID} već ima kalkulaciju, odaberite novi!");
                    edtUlazniRacun.EditValue = "";
                    return;
                }
                // Copying replaces every grid row, so the user must confirm when rows already
                // exist.
                if (gv.RowCount > 0)
                {
                    DialogResult result = MessageBox.Show("Sve stavke kalkulacije će biti prepisane!", "Pozor", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                    if (result == DialogResult.Cancel)
                    {
                        edtUlazniRacun.EditValue = "";
                        return;
                    }
                }
                CopyDataFromRacUlazni(ulaz);
            }
        }

        private void EdtUlazniRacun_EditValueChanged(object sender, EventArgs e)
        {
            if (inLoad) return;
            MessageBox.Show("CHANGED");
        }

        /// <summary>
        /// The visibility of PrimOsn stands for the whole optional group, because ShowHiddenCols
        /// shows or hides those columns together.
        /// </summary>
        private void BtnShowAllCols_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gv.Columns.Count > 0)
            {
                var col = gv.Columns.ColumnByFieldName("PrimOsn");
                if (col != null)
                {
                    bool show = !col.Visible;
                    ShowHiddenCols(show);
                }
            }
        }

        private void BtnDelDetail_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MessageBox.Show("Brisanje");
        }

        /// <summary>
        /// Writes the memo back into the focused row's DTO, cut to 100 characters.
        /// Gv_FocusedRowChanged does the reverse, so the memo follows the focused row.
        /// </summary>
        private void MemNapomenaDet_Leave(object sender, EventArgs e)
        {
            if (!(gv.GetRow(gv.FocusedRowHandle) is KalkDetDTO row)) return;
            row.Napomena = CALNELIA.Utility.Util.TrimToLen(memNapomenaDet.Text, 100);
        }

        private void Gv_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (!(gv.GetRow(e.FocusedRowHandle) is KalkDetDTO row)) return;
            lblNapomenaDet.Text = $"Napomena uz stavku {row.Rbr}";
            memNapomenaDet.Text = row.Napomena;
        }

        /// <summary>
        /// A Marza edit runs both helper steps on the same row object, Marza first and then
        /// MarzaStopa. A MarzaStopa or Trosak edit runs only the second step.
        /// </summary>
        private void Gv_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "Marza")
            {
                if (!(gv.GetRow(e.RowHandle) is KalkDetDTO row)) return;
                hlp.RecalcFrom_Marza(row);
                hlp.RecalcFrom_MarzaStopa(row);
            }
            if (e.Column.FieldName == "MarzaStopa" || e.Column.FieldName == "Trosak")
            {
                if (!(gv.GetRow(e.RowHandle) is KalkDetDTO row)) return;
                hlp.RecalcFrom_MarzaStopa(row);
            }
        }

        /// <summary>
        /// Attaches nothing; grid keys are handled by gv_KeyDown, which SetEvents wires.
        /// </summary>
        public override void AttachKeyHandlers()
        {
        }

        private void gv_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is turned into a Tab keystroke so it moves to the next cell instead of acting
            // as Enter in the grid.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }

            HandleGridKeyDown(sender, e, () => Console.WriteLine("Del key pressed"));
        }

        private void edtUlazniRacun_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        /// <summary>
        /// Both bar managers share one image list. barMgr belongs to the base form, and barMy holds
        /// this form's own buttons.
        /// </summary>
        private void LoadIcons()
        {
            var imgs = Cfg.Instance.ButtonImages;
            barMgr.Images = imgs;
            barMy.Images = imgs;
            btnDelDetail.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // IndexOfKey gives -1 when the key is missing, which leaves the button without an
            // image.
            btnShowAllCols.ImageIndex = imgs.Images.IndexOfKey("advanced");
        }

        public override void InitEditors()
        {
            // Fills the document-type lookup with the "VS" options read through ctxRead.
            Data.Editors.Ozn("VS", lkpVS, ctxRead);
        }

        public override void LoadRecord()
        {
            valMax = new FenneLiaVal(ctx);

            // Marks the span in which the editors are set from code.
            inLoad = true;

            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Kalk.Find(IDRec);
                lkpVS.EditValue = rec.VS;
                txtBrojac.Text = rec.Broj.ToString();
                edtUlazniRacun.Text = rec.IDRacUlazni.ToString();
                dtDatumIsporuke.EditValue = rec.DatIsporuke;
                dtDatumIzrade.EditValue = rec.DatIzrade;
                memNapomena.Text = rec.Napomena;
                oldUlazniRacunId = rec.IDRacUlazni;
            }
            else
            {
                // Until the first SaveChanges assigns a real ID, rec.ID holds Int32.MinValue.
                // DisplayDetails filters on it, and the invoice link checks compare Veza_IDKalk
                // against it.
                rec.ID = Int32.MinValue;
                ctx.Kalk.Add(rec);

                // New records always start with document type 315. lkpVS is disabled below, so the
                // user cannot change it.
                var open = 315;
                lkpVS.EditValue = open;
                sklHlp.InitBrojac(open);
                // The number is taken from the counter only when the box is still empty.
                if (txtBrojac.Text.Length == 0)
                {
                    txtBrojac.Text = sklHlp.GetBrojac(open, ctxRead).Brojac.ToString();
                }
                dtDatumIsporuke.EditValue = DateTime.Now.Date;
                dtDatumIzrade.EditValue = DateTime.Now.Date;
                rec.Napomena = "";
                // Header fields are copied from the editors so rec holds complete values before
                // any save.
                rec.Broj = txtBrojac.EditValue.ToString();
                rec.DatIsporuke = dtDatumIsporuke.DateTime.Date;
                rec.DatIzrade = dtDatumIzrade.DateTime.Date;
                rec.SysTime = DateTime.Now;
                rec.SysUser = Cfg.Instance.IDUsr;
            }

            inLoad = false;
            // The type lookup is disabled in both modes.
            lkpVS.Enabled = false;
            DisplayUlazniRacDescription();
            DisplayDetails();
        }

        /// <summary>
        /// Validates the invoice outside the transaction, then writes the header, details and
        /// invoice link inside it. Any failure returns false.
        /// </summary>
        public override bool SaveRecord()
        {
            ModelResult rsVal;
            if (EditMode == FormEditMode.New)
            {
                // Only new records are checked for an existing document with the same type and
                // number.
                rsVal = valMax.ExistsSklDok(Convert.ToInt32(lkpVS.EditValue), txtBrojac.Text);
                if (!rsVal.IsValid)
                {
                    MessageBox.Show(rsVal.Error, "Pozor!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            if (int.TryParse(edtUlazniRacun.EditValue.ToString(), out int valRac))
            {
                rec.IDRacUlazni = valRac;
            }
            else
            {
                CALNELIA.Utility.Util.MBoxErr("Izaberite novi ulazni račun!");
                return false;
            }
            // The invoice is reloaded through ctx so the link set at the end is tracked by the
            // context that saves it.
            var ulazniRacun = ctx.RacUlazni.Find(rec.IDRacUlazni);
            if (ulazniRacun == null)
            {
                CALNELIA.Utility.Util.MBoxErr("Izaberite novi ulazni račun!");
                return false;
            }
            if (ulazniRacun.IDOK == 0)
            {
                CALNELIA.Utility.Util.MBoxErr($"Račun ID={ulazniRacun.ID} nije dojavljen, odaberite novi!");
                return false;
            }

            // Covers the header, the detail replacement and both invoice link updates, so an
            // exception in any step rolls them all back.
            var transaction = ctx.Database.BeginTransaction();
            try
            {

            rec.IDPod = Cfg.Instance.IDPod;
            rec.VS = Convert.ToInt32(lkpVS.EditValue);
            rec.Broj = txtBrojac.Text;
            var linked = ulazniRacun.Veza_IDKalk;
            // The link is checked again here, since the invoice may have been linked after the
            // user picked it.
            if (linked != null && linked != rec.ID)
            {
                CALNELIA.Utility.Util.MBoxErr($"Ulazni račun s ID={ulazniRacun.Veza_IDKalk} već ima drugu kalkulaciju!");
                transaction.Rollback();
                return false;
            }

            // Ako je EDIT mod i promjenjen Ulazni Racun id
            // Remove vezu prema det Ulaznog racuna i poruka
            if (EditMode == FormEditMode.Edit && rec.IDRacUlazni != oldUlazniRacunId)
            {
                DialogResult res = MessageBox.Show($"Promijenili ste ulazni račun na kalkulaciji.\r\nSa starog računa (ID={oldUlazniRacunId}) bit će skinuta oznaka ove kalkulacije!\r\nDa li je to u redu?",
                    "Pozor", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Cancel)
                {
                    transaction.Rollback();
                    return false;
                }
                // Throws when the old invoice cannot be unlinked; the outer catch then rolls back
                // and reports the error.
                Remove_VezaKalk_On_UlazniRac();
            }

            // Takes the counter through ctx so it is saved in the same transaction. A typed number
            // above the counter is lowered to it, and the counter is then set to the number. For
            // example, with counter 40, typing 45 stores "40" and typing 38 stores "38" and sets
            // the counter to 38. A non-numeric number throws into the outer catch.
            if (EditMode == FormEditMode.New)
            {
                sklHlp.InitBrojac(rec.VS);
                brojac = sklHlp.GetBrojac(rec.VS, ctx);
                if (Convert.ToInt32(rec.Broj) > brojac.Brojac) rec.Broj = brojac.Brojac.ToString();
                brojac.Brojac = Convert.ToInt32(rec.Broj);
            }
            rec.DatIsporuke = dtDatumIsporuke.DateTime.Date;
            rec.DatIzrade = dtDatumIzrade.DateTime.Date;
            rec.Napomena = CALNELIA.Utility.Util.TrimToLen(memNapomena.Text, 1000);
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            // Hands the saved record to the base form.
            RecData = rec;
            // This first save gives a new record its real ID before SaveDet and the invoice link
            // use rec.ID.
            ctx.SaveChanges();

            SaveDet();

            // The invoice is linked only after the details are saved.
            ulazniRacun.Veza_IDKalk = rec.ID;
            ctx.SaveChanges();
            // A failed commit gets the same rollback and error report as the outer catch.
            try
            {
                transaction.Commit();
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                CALNELIA.Utility.Util.DisplayError(ex, "Greška prilikom snimanja", this.Module);
                return false;
            }
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                CALNELIA.Utility.Util.DisplayError(ex, "Greška prilikom snimanja", this.Module);
                return false;
            }
            finally
            {
                // Runs on every path, including the early returns inside the try.
                transaction.Dispose();
            }
            // After a successful save, marks the invoice search screen as dirty, because its link
            // column has changed.
            Cfg.Instance.DirtyScreen(typeof(SrcRacUlazni));
            return true;
        }

        /// <summary>
        /// Clears the link on the previously linked invoice, but only when that invoice points at
        /// this calculation. When its Veza_VS is 310 it throws instead, and that exception aborts
        /// the save.
        /// </summary>
        void Remove_VezaKalk_On_UlazniRac()
        {
            var racUl = ctx.RacUlazni.Find(oldUlazniRacunId);
            if (racUl == null) return;
            // samo i jedino ako je vezana ova kalkulacija
            if (racUl.Veza_IDKalk != rec.ID) return;
            // Vezana primka ima veči prioritet nego kalkulacija
            var linKalk = racUl.Veza_VS;
            if (linKalk == 310)
            {
                throw new Exception($"Ne mogu skinuti oznaku kalkulacije! Za račun ID={oldUlazniRacunId} postoji primka {racUl.Veza_VS}/{racUl.Veza_IDDoc}");
            }
            racUl.Veza_IDKalk = null;
        }

        /// <summary>
        /// Deletes every stored detail row of the calculation and inserts one new KalkDet for each
        /// grid row. An empty list leaves the calculation with no details. Fields are copied from
        /// the DTO before UpisiCijenu runs on the new line.
        /// </summary>
        void SaveDet()
        {
            var list = gc.DataSource as BindingList<KalkDetDTO>;
            ctx.KalkDet.RemoveRange(ctx.KalkDet.Where(x => x.IDKalk == rec.ID).ToList());
            foreach (var item in list)
            {
                var newDet = new Model.KalkDet();
                // Adding through rec.KalkDet ties each new line to this calculation without
                // setting IDKalk by hand.
                rec.KalkDet.Add(newDet);
                hlp.Copy_From_KalkDto_To_KalkDet(item, newDet);
                hlp.UpisiCijenu(rec, newDet, ctx);
            }
        }

        void DisplayDetails()
        {
            // Joins each detail row to its goods to get the code, name and unit, ordered by Rbr.
            var lines = (from d in ctxRead.KalkDet
                         join rb in ctxRead.Roba on d.IDRoba equals rb.ID
                         where d.IDKalk == rec.ID
                         orderby d.Rbr
                         select new { d, rb.IDENT, rb.Naziv, rb.JM }).ToList();

            var list = new BindingList<KalkDetDTO>();
            foreach (var x in lines)
            {
                var dto = new KalkDetDTO { IDENT = x.IDENT, NazivRobe = x.Naziv, Jm = Cfg.Instance.Cache.GetOzn("JM", x.JM) };
                // Copies every writable KalkDet property except the Kalk navigation. Because
                // KalkDet's own PropertyInfo is applied to the DTO, this works only while
                // KalkDetDTO is a KalkDet or derives from it.
                foreach (var p in typeof(Model.KalkDet).GetProperties().Where(p => p.CanWrite && p.Name != "Kalk"))
                {
                    p.SetValue(dto, p.GetValue(x.d));
                }
                list.Add(dto);
            }

            // SetGridLayout must follow the binding, because it addresses the columns by field
            // name.
            gc.DataSource = list;
            gc.RefreshDataSource();
            SetGridLayout();
            if (list.Count > 0)
            {
                // The first row is focused after binding, so the memo starts with its note.
                memNapomenaDet.Text = list[0].Napomena;
            }
        }

        /// <summary>
        /// Clears the three invoice labels, then fills them from ctxRead. They show the number with
        /// the delivery date as dd.MM.yyyy, ddd, the partner as name and place, and the amount as
        /// N2 with the currency code. Missing partner or currency data shows a placeholder; a
        /// missing invoice leaves the labels empty.
        /// </summary>
        void DisplayUlazniRacDescription()
        {
            lblRacBroj_DatumIsporuke.Text = "";
            lblRacPartner.Text = "";
            lblRacIznos.Text = "";
            var ur = ctxRead.RacUlazni.Find(rec.IDRacUlazni);
            if (ur == null)
            {
                if (rec.IDRacUlazni != 0)
                {
                    var s = $"Nema računa s ID={rec.IDRacUlazni}";
                }
            }
            else
            {
                var vu = ctxRead.Val.Find(ur.IDVal);
                var pu = ctxRead.Partner.Find(ur.IDPartner);
                var valuta = vu == null ? "Valuta ???" : vu.Kod;
                var partner = pu == null ? "Partner ???" : pu.Naziv + "," + pu.Mjesto;
                var opis = $"ID računa:{ur.ID} / Broj računa: {ur.Broj} / Datum isporuke: {ur.DatIsporuke} / Partner: {partner}, Iznos: {ur.ValRac:N2} {valuta}";
                lblRacBroj_DatumIsporuke.Text = $"{ur.Broj} / {ur.DatIsporuke:dd.MM.yyyy, ddd}";
                lblRacPartner.Text = partner;
                lblRacIznos.Text = $"{ur.ValRac:N2} {valuta}";
            }
        }

        public override void SetValidators()
        {
            // Invalid editors do not block moving focus elsewhere.
            AutoValidate = AutoValidate.EnableAllowFocusChange;

            var items = new Dictionary<DevExpress.XtraEditors.BaseEdit, List<ValItem>>();
            var valRul = new ValRules();

            // The document number must have at least one character.
            items.Add(txtBrojac, new List<ValItem>()
                {
                    new ValItem(valRul.MinLen, "", new ValParamObject(){Param = new object[]{1}})
                });
            items.Add(lkpVS, new List<ValItem>()
                {
                    new ValItem(valRul.LkpNotNull, "")
                });
            // The custom date check receives both date editors.
            items.Add(dtDatumIsporuke, new List<ValItem>()
                {
                    new ValItem(valRul.CheckFunc, "", new ValParamObject()
                    {
                        CustomFunc = valMax.DatIzrade_GT_or_EQ_DatIsp, Param = new object[] { dtDatumIsporuke, dtDatumIzrade }
                    })
                });
            // The invoice editor must be non-empty and pass ExistsRacunUlazniById. Its Param holds
            // EditValue as it was when this method ran.
            items.Add(edtUlazniRacun, new List<ValItem>()
                {
                  new ValItem(valRul.MinLen, "", new ValParamObject()
                        {
                            Param = new object[] { 1 }
                        }),
                  new ValItem(valRul.CheckFunc, "", new ValParamObject()
                  {
                      CustomFunc = valMax.ExistsRacunUlazniById, Param = new object[]{edtUlazniRacun.EditValue}
                  }),
                });
            // The main note is limited to 500 characters.
            items.Add(memNapomena, new List<ValItem>() { new ValItem(valRul.MaxLen, "", new ValParamObject() { Param = new object[] { 500 } }) });
            val = new ValidationEngine(this, items);
        }

        /// <summary>
        /// Opens a modal search over incoming invoices. It rejects a chosen invoice that is linked
        /// to another calculation, by the search row's Kalkulacija column and again through
        /// HasCalc, and one whose IDOK is 0. Data is copied only when the invoice differs from the
        /// current one, and after confirmation if rows exist.
        /// </summary>
        void FindRacun()
        {
            int id = rec.IDRacUlazni;
            Cursor = Cursors.WaitCursor;
            FindForm frm = new FindForm();
            frm.DataClass = new SrcRacUlazni();

            frm.MainForm = this;
            frm.ShowDialog();
            if (!frm.Canceled)
            {
                Cursor = Cursors.WaitCursor;
                int newId = Convert.ToInt32(frm.Row["ID"]);
                string linkCalc = frm.Row["Kalkulacija"].ToString().Trim();
                if (linkCalc != "" && linkCalc.ToString() != rec.ID.ToString())
                {
                    Cursor = Cursors.Default;
                    CALNELIA.Utility.Util.MBoxErr($"Odabrani račun id={newId} već ima kalkulaciju {linkCalc}! Odaberite drugi račun!");
                    return;
                }

                if (HasCalc(newId)) return;

                var doc = ctxRead.RacUlazni.Find(newId);
                if (doc.IDOK == 0)
                {
                    CALNELIA.Utility.Util.MBoxErr($"Račun ID={doc.ID} nije dojavljen, odaberite novi!");
                    Cursor = Cursors.Default;
                    return;
                }
                if (doc != null && doc.ID != id)
                {
                    if (gv.RowCount > 0)
                    {
                        DialogResult result = MessageBox.Show("Sve stavke kalkulacije će biti prepisane!", "Pozor", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                        if (result == DialogResult.Cancel)
                        {
                            Cursor = Cursors.Default;
                            return;
                        }
                    }
                    CopyDataFromRacUlazni(doc);
                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reads the invoice through ctxRead and reports true, after showing an error and resetting
        /// the cursor, when another calculation already owns it.
        /// </summary>
        bool HasCalc(int idRacUlazni)
        {
            var racUlazni = ctxRead.RacUlazni.Find(idRacUlazni);
            var linked = racUlazni.Veza_IDKalk;
            if (linked != null && linked != rec.ID)
            {
                CALNELIA.Utility.Util.MBoxErr("Račun već ima kalkulaciju!\r\nNe može se iskorisitit za ponovnu kalkulaciju!");
                Cursor = Cursors.Default;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Overwrites rec's invoice ID, partner, note and delivery date along with the matching
        /// editors. A new BindingList replaces the grid data, so earlier row edits are lost. The
        /// labels and the grid layout are then refreshed.
        /// </summary>
        private void CopyDataFromRacUlazni(Model.RacUlazni racUlazni)
        {
            rec.IDRacUlazni = racUlazni.ID;
            rec.IDPartner = racUlazni.IDPartner;
            rec.Napomena = racUlazni.Napomena;
            rec.DatIsporuke = racUlazni.DatIsporuke;

            edtUlazniRacun.Text = racUlazni.ID.ToString();
            memNapomena.Text = racUlazni.Napomena;
            dtDatumIsporuke.EditValue = racUlazni.DatIsporuke;

            // Builds the detail DTOs from the invoice details, passing the invoice's currency ID.
            var dtl = hlp.CopyFromRacUlazniDetails(rec, racUlazni.IDVal);
            gc.DataSource = new BindingList<KalkDetDTO>(dtl.ToList());
            gc.RefreshDataSource();

            DisplayUlazniRacDescription();
            SetGridLayout();
        }

        private void Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The cast needs every button of this editor to carry a ButtonType tag, as SetEvents
            // sets for the only button.
            if ((EditButtonHolder.ButtonType)e.Button.Tag == EditButtonHolder.ButtonType.Find)
            {
                FindRacun();
            }
        }

        /// <summary>
        /// Every column named here must exist in the bound data, since the indexer is used without
        /// checks. Of the named columns, only Napomena, Trosak, Marza and MarzaStopa stay editable,
        /// and the last three are the ones Gv_CellValueChanged recalculates from.
        /// </summary>
        void SetGridLayout()
        {
            gv.Columns["Rbr"].VisibleIndex = 0;
            gv.Columns["Napomena"].VisibleIndex = gv.Columns.Count; // zadnja
            gv.Columns["IDRoba"].Visible = false;
            gv.Columns["Rbr"].Width = 50;
            gv.Columns["IDENT"].Width = 60;
            gv.Columns["NazivRobe"].Width = 180;
            gv.Columns["Jm"].Width = 50;
            gv.Columns["Kol"].Width = 80;
            gv.Columns["Stopa"].Width = 80;
            gv.Columns["PrimCijena"].Width = 80;
            gv.Columns["PrimOsn"].Width = 80;
            gv.Columns["PrimPor"].Width = 80;
            gv.Columns["PrimRab"].Width = 80;
            gv.Columns["PrimRac"].Width = 80;
            gv.Columns["NetoCijena"].Width = 80;
            gv.Columns["Trosak"].Width = 80;
            gv.Columns["Marza"].Width = 80;
            gv.Columns["MarzaStopa"].Width = 80;
            gv.Columns["VPCijena"].Width = 80;
            gv.Columns["VPNeto"].Width = 80;
            gv.Columns["VPStopa"].Width = 80;
            gv.Columns["VPRac"].Width = 80;

            gv.Columns["Rbr"].Caption = "Rb";
            gv.Columns["IDENT"].Caption = "Šifra";
            gv.Columns["NazivRobe"].Caption = "Naziv";
            gv.Columns["Jm"].Caption = "Jm";
            gv.Columns["Kol"].Caption = "Kol";
            gv.Columns["Stopa"].Caption = "Stopa";
            gv.Columns["PrimCijena"].Caption = "Cijena";
            gv.Columns["PrimOsn"].Caption = "Rač. osnovica";
            gv.Columns["PrimPor"].Caption = "Rač. porez";
            gv.Columns["PrimRab"].Caption = "Rač. rabat";
            gv.Columns["PrimRac"].Caption = "Rač. Ukupno";
            gv.Columns["NetoCijena"].Caption = "Neto Cijena";
            gv.Columns["Trosak"].Caption = "Trošak";
            gv.Columns["Marza"].Caption = "Marža";
            gv.Columns["MarzaStopa"].Caption = "Marža %";
            gv.Columns["VPCijena"].Caption = "VP cijena";
            gv.Columns["VPNeto"].Caption = "VP neto";
            gv.Columns["VPStopa"].Caption = "VP %";
            gv.Columns["VPRac"].Caption = "VP ukupno";

            CALNELIA.Utility.DevEx.SetDecFormat(
            new List<string> { "Kol", "PrimOsn", "PrimPor", "Stopa", "PrimRab", "PrimRac", "NetoCijena",
                "Trosak", "Marza", "MarzaStopa", "VPCijena", "VPNeto", "VPStopa", "VPRac" }, gv, "N2");

            // Runs after the N2 pass, for quantity and the two unit prices.
            CALNELIA.Utility.DevEx.SetDecFormatSpecific(
            new List<string> { "Kol", "PrimCijena", "NetoCijena" }, gv, "N3");

            // The layout always starts with the optional columns hidden, whatever their state
            // before rebinding.
            ShowHiddenCols(false);

            CALNELIA.Utility.DevEx.HideGridCols(new List<string>
            { "SysTime", "SysUser", "SysVer", "ID", "IDKalk", "IDPorez", "Kalk"}, gv);

            MakeReadOnlyCols(new List<string>
                {"Rbr","IDRoba","IDENT","NazivRobe","Jm","Kol","PrimCijena",
                "Stopa","PrimRab","NetoCijena","VPCijena","VPNeto","PrimRac","PrimOsn",
                "PrimPor","VPStopa","VPRac"});
            // Keeps the view editable; the listed columns are locked one by one instead.
            gv.OptionsBehavior.Editable = true;
        }

        void MakeReadOnlyCols(List<string> cols)
        {
            foreach (var item in cols)
            {
                CALNELIA.Utility.DevEx.NonEditable(gv, item);
            }
        }

        void AssignStandaloneDockCtrl()
        {
            // Registers the form's standalone dock control with barMy so bar3 can dock in it.
            barMy.DockControls.Add(standaloneBarDockControl1);
        }

        void ShowHiddenCols(bool show = true)
        {
            // The group of columns toggled by the show-all button.
            List<string> props = new List<string>() { "PrimRac", "PrimOsn", "PrimPor", "VPStopa", "VPRac" };
            if (show)
            {
                CALNELIA.Utility.DevEx.ShowGridCols(props, gv);
            }
            else
            {
                CALNELIA.Utility.DevEx.HideGridCols(props, gv);
            }
        }
    }
}
