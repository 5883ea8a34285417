/*
 * Edits one service work order (a RadNal record) and its lines (RadNalDet) against the form's
 * entity context. LoadRecord does one of two things. It either fills the header controls from a
 * stored order, or adds a new order to ctx with default values and a provisional number. Orders of
 * kind 501 or with status 60 become read-only. DisplayDetails rebuilds the grid from
 * rec.RadNalDet. Lines are typed into the entry row under the header, where WriteStavka checks
 * them with valDet and AddStavka writes them into rec.RadNalDet; grid edits, moves and deletes act
 * on the same collection by grid row handle. SaveRecord copies the header controls into rec,
 * renumbers the lines and saves ctx.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using CALNELIA.Utility;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Forms.Helper;
using FenneLia.Helper;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace FenneLia.Forms
{
    public partial class EditRadNal : XtraFormEditable
    {
        #region Member vars
        /// <summary>
        /// Field checks bound to ctx and created in LoadRecord. SetValidators binds this object's
        /// methods into rules, so it must exist before the validators are built.
        /// </summary>
        private FenneLiaVal valMax;
        /// <summary>
        /// A separate engine that covers only the entry row controls. SetValidatorsForDetails
        /// replaces this instance, and WriteStavka runs it so that writing a line touches no header
        /// rule in val.
        /// </summary>
        private ValidationEngine valDet = new ValidationEngine();
        /// <summary>
        /// Counter row read for update in SaveRecord when a new order is saved; its Brojac is set
        /// to the number the order is saved with.
        /// </summary>
        private Brojaci brojac;

        // RadniNalog
        private RadniNalogHelper rnHlp = new RadniNalogHelper();

        /// <summary>
        /// The order being edited. It starts as a blank RadNal for a new order and is replaced by
        /// the tracked ctx entity in edit mode. Every line method reads and writes rec.RadNalDet.
        /// </summary>
        private RadNal rec = new RadNal();
        /// <summary>
        /// Grid data source, rebuilt in full by DisplayDetails in the same order as rec.RadNalDet.
        /// That is why a grid row handle can serve as an index into that collection.
        /// </summary>
        private List<RadNalDetDisp> dispLines = new List<RadNalDetDisp>();
        /// <summary>
        /// Price list used by FindCijena to look up an article price for a partner, date and
        /// currency.
        /// </summary>
        private Cjenik cf = new Cjenik();

        // For editing
        private EditButtonHolder edtParIsporuka_, edtParRadniNalog_, edtRob_, edtRobStavka_;
        /// <summary>
        /// inLoad is true only while LoadRecord fills the controls.
        /// </summary>
        private bool inLoad, inSaveDet;
        #endregion


        #region Class specific constructor
        /// <summary>
        /// Order matters: controls must exist before SetEvents wires their handlers, and the
        /// standalone dock control is registered with barMy after both.
        /// </summary>
        public EditRadNal()
        {
            InitializeComponent();
            SetEvents();
            AssignStandaloneDockCtrl();
        }

        #endregion

        #region Class specific methods

        /// <summary>
        /// Wires all control handlers in one place. The grid gets both RowClick, which copies a row
        /// into the entry fields, and FocusedRowChanged, which shows the row's note.
        /// </summary>
        private void SetEvents()
        {
            Load += new System.EventHandler(this.EditRadNal_Load);
            this.btnWrite.Click += new System.EventHandler(this.BtnWrite_Click);
            this.gv.RowClick += new RowClickEventHandler(this.Gv_RowClick);
            this.btnDel.ItemClick += new ItemClickEventHandler(this.BarBtnDel_ItemClick);
            this.btnDown.ItemClick += new ItemClickEventHandler(this.BtnDown_ItemClick);
            this.btnUp.ItemClick += new ItemClickEventHandler(this.BtnUp_ItemClick);
            this.btnAddComment.Click += new System.EventHandler(this.BtnAddComment_Click);
            this.btnAddCommentDet.Click += new System.EventHandler(this.BtnAddCommentDet_Click);
            edtRobaStavka.Validated += new System.EventHandler(this.EdtRobaStavka_Validated);
            edtRobaStavka.Validating += new System.ComponentModel.CancelEventHandler(this.EdtRobaStavka_Validating);
            gv.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.Gv_FocusedRowChanged);
            edtParIsporuka.Validated += new EventHandler(this.EdtParIsporuka_Validated);
            dtDatServisa.GotFocus += new System.EventHandler(this.DtDatServisa_GotFocus);
            memNapomenaDet.Validated += new System.EventHandler(this.MemNapomenaDet_Validated);
            gv.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.Gv_ValidatingEditor);
            this.gv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GV_KeyDown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditRadNal_KeyDown);
            lkpRadnik.EditValueChanged += new EventHandler(this.LkpRadnik_EditValueChanged);
            
            dtDatumIsporuke.Validated += new EventHandler(this.DtDatumIsporuke_Validated);
        }

        /// <summary>
        /// Keeps the line note memo in step with the focused grid row, using the display text of
        /// the Napomena column.
        /// </summary>
        private void Gv_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle > 0)
            {
                memNapomenaDet.Text = gv.GetFocusedRowCellDisplayText("Napomena");
            }
        }


        /// <summary>
        /// Prefills the entry row's service date with the delivery date when the field gets focus
        /// while empty; a date already set is kept.
        /// </summary>
        private void DtDatServisa_GotFocus(object sender, EventArgs e)
        {
            // Cinice me da je servis anketa odma
            if (dtDatServisa.EditValue == null)
                dtDatServisa.EditValue = dtDatumIsporuke.EditValue;
        }

        private void LkpRadnik_EditValueChanged(object sender, EventArgs e)
        {
            DisplayRadnik_TUSR();
        }
        /// <summary>
        /// Same rule as DtDatServisa_GotFocus, run when the delivery date is left, so an empty
        /// service date follows the delivery date.
        /// </summary>
        private void DtDatumIsporuke_Validated(object sender, EventArgs e)
        {
            // Cinice me da je servis anketa odma
            if (dtDatServisa.EditValue == null)
                dtDatServisa.EditValue = dtDatumIsporuke.EditValue;
        }

        /// <summary>
        /// Shows the worker's TUSR name next to the worker lookup. The lookup value is parsed as a
        /// worker ID, the worker is read through ctxRead, and its TUSR code is matched in the
        /// cached TUSR list. If any step finds nothing, the label keeps its previous text.
        /// </summary>
        private void DisplayRadnik_TUSR()
        {
            int idRadnik;
            if (int.TryParse(Convert.ToString(lkpRadnik.EditValue), out idRadnik))
            {
                var radnik = ctxRead.Rad.Find(idRadnik);
                if (radnik != null)
                {
                    var tusr = Cfg.Instance.Cache.Ozn["TUSR"].Where(x => x.ID == radnik.TUSR).FirstOrDefault();
                    if (tusr != null)
                    {
                        lblRadInfo.Text = tusr.Name;
                    }
                }
            }
        }

        /// <summary>
        /// For a new order, copies the delivery partner code into an empty order partner field; a
        /// filled field is left as it is.
        /// </summary>
        private void EdtParIsporuka_Validated(object sender, EventArgs e)
        {
            // CInice me da je radniNalog isti kao i isporuka kad radim novi
            if (edtParRadniNalog.Text.Trim() == "")
                edtParRadniNalog.Text = edtParIsporuka.Text.Trim();
        }

        private void EdtRobaStavka_Validating(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Form-level keys are ignored while the grid has focus, since GV_KeyDown handles those.
        /// </summary>
        private void EditRadNal_KeyDown(object sender, KeyEventArgs e)
        {
            if (gc.IsFocused)
                return;

            // In any control focused Enter = Save current row
            if (ActiveControl == btnWrite && e.KeyCode == Keys.Return)
            {
                // Enter on btnWrite writes the entry row just as a click does; the key is marked
                // handled before the shared key handlers run.
                WriteStavka();
                e.Handled = true;
            }
            this.ProcessKeyHandlers(sender, e);
        }

        public override void AttachKeyHandlers()
        {
        }

        /// <summary>
        /// Enter inside the grid is turned into Tab, so it moves to the next cell.
        /// </summary>
        private void GV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }

            this.HandleGridKeyDown(sender, e, () => { Console.WriteLine("Del key pressed"); });
        }

        /// <summary>
        /// Runs before an edited grid cell is accepted. Only Kol and Cijena are checked, the only
        /// editable visible columns left by SetGridLayout. A non-numeric value is rejected with a
        /// message. A number is written into the line at the focused index, the amount is
        /// recomputed and the grid is rebuilt. Example: Kol 3 with Cijena 12.5 gives ValIzn 37.5.
        /// </summary>
        private void Gv_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            List<String> nameeCheck = new List<string>() { "Kol", "Cijena" };
            if (!nameeCheck.Any(x => x == gv.FocusedColumn.FieldName))
                return;

            // The grid handle doubles as the collection index; this holds because DisplayDetails
            // builds dispLines in collection order.
            var rNalDetRow = rec.RadNalDet[gv.FocusedRowHandle];

            decimal result;
            if (!Decimal.TryParse(e.Value.ToString(), out result))
            {
                e.ErrorText = "Očekujem broj!";
                e.Valid = false;
                return;
            }

            switch (gv.FocusedColumn.FieldName)
            {
                case "Kol":
                    rNalDetRow.KolDoc = result;
                    break;
                case "Cijena":
                    rNalDetRow.Cijena = result;
                    break;
                default:
                    break;
            }
            rNalDetRow.ValIzn = rNalDetRow.KolDoc * rNalDetRow.Cijena;
            DisplayDetails();
        }

        private void MemNapomenaDet_Validated(object sender, EventArgs e)
        {
            SaveNapomenaDet();
        }

        /// <summary>
        /// Writes the note memo, cut to 100 characters, into both the entity line and the grid row
        /// at the focused handle. With no focused row, nothing is stored.
        /// </summary>
        private void SaveNapomenaDet()
        {
            if (gv.FocusedRowHandle < 0)
                return;

            var napomena = memNapomenaDet.Text.TrimToLen(100);
            rec.RadNalDet[gv.FocusedRowHandle].Napomena = napomena;
            gv.SetRowCellValue(gv.FocusedRowHandle, "Napomena", napomena);
        }

        /// <summary>
        /// Looks up a price only once an article has been entered; a null or empty value leaves
        /// txtCij as it is.
        /// </summary>
        private void EdtRobaStavka_Validated(object sender, EventArgs e)
        {
            if (edtRobaStavka.EditValue == null)
                return;

            if (edtRobaStavka.EditValue.ToString() == "")
                return;

            FindCijena();
        }

        private void BtnAddComment_Click(object sender, System.EventArgs e)
        {
            AddMemo(AddNapomena.Header);
        }

        private void BtnAddCommentDet_Click(object sender, System.EventArgs e)
        {
            AddMemo(AddNapomena.Detail);
        }

        /// <summary>
        /// Opens the message search dialog with SrcPoruka limited to Od = Do = 4. Unless the dialog
        /// is cancelled, it inserts the chosen Poruka1 text at the caret of one memo: for a header
        /// note, the memo on the selected note tab; for a line note, the line note memo.
        /// </summary>
        private void AddMemo(AddNapomena napomenaType)
        {
            Cursor = Cursors.WaitCursor;
            FindForm frm = new FindForm();
            SrcPoruka src = new SrcPoruka();
            src.Od = 4;
            src.Do = 4;
            frm.DataClass = src;
            frm.MainForm = this;
            frm.ShowDialog();
            if (!frm.Canceled)
            {
                int j = Convert.ToInt32(frm.Row["ID"]);
                DevExpress.XtraEditors.MemoEdit memedt;
                if (napomenaType == AddNapomena.Header)
                {
                    if(tabNapomena.SelectedTabPage == tabPageOpis)
                    {
                        memedt = memOpisPrijava;
                    }
                    else 
                    {
                        memedt = memOpisZavrsni;
                    }
                    
                }
                else
                {
                    memedt = memNapomenaDet;
                }

                // Umetanje marginalne poruke
                memedt.SelectionLength = 0;
                var sufix = "";
                // A space separates the new text when the memo already has text that does not end
                // in a line break. Example: with the caret at the end, "Kvar" plus "Zamijenjeno"
                // becomes "Kvar Zamijenjeno".
                if (memedt.Text.Length != 0 && !memedt.Text.EndsWith("\r\n"))
                {
                    sufix = " ";
                }

                var msg = frm.Row["Poruka1"];
                memedt.SelectedText = sufix + (msg == null ? null : msg.ToString());
            }
        }

        private void EditRadNal_Load(object sender, EventArgs e)
        {
            LoadIcons();
        }

        private void BarBtnDel_ItemClick(object sender, ItemClickEventArgs e)
        {
            DelRow();
        }

        /// <summary>
        /// Stops on the last row, since MoveRow would index one past the end.
        /// </summary>
        private void BtnDown_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gv.FocusedRowHandle >= gv.RowCount - 1)
                return;

            MoveRow(rec, Enums.Move.Down);
        }

        private void BtnUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Stops on the first row (handle 0) and when no row is focused.
            if (gv.FocusedRowHandle < 1)
                return;

            MoveRow(rec, Enums.Move.Up);
        }

        /// <summary>
        /// Clicking a row loads it into the entry row; writing again with the same Rb updates that
        /// line instead of adding one.
        /// </summary>
        private void Gv_RowClick(object sender, RowClickEventArgs e)
        {
            if (gv.FocusedRowHandle < 0)
                return;

            CopyRow(gv.FocusedRowHandle);
        }
        private void BtnWrite_Click(object sender, EventArgs e)
        {
            WriteStavka();
        }

        #endregion

        #region Overriden methods

        /// <summary>
        /// Both bar managers share the image list from Cfg. Icons are found by key, and IndexOfKey
        /// gives -1 for a missing key, which shows no image.
        /// </summary>
        private void LoadIcons()
        {
            var imgs = Cfg.Instance.ButtonImages;
            barMgr.Images = imgs;
            barMy.Images = imgs;
            btnDel.ImageIndex = imgs.Images.IndexOfKey("del");
            btnUp.ImageIndex = imgs.Images.IndexOfKey("up");
            btnDown.ImageIndex = imgs.Images.IndexOfKey("down");
        }

        /// <summary>
        /// Binds each lookup to its code list. Each button edit is paired with its name label and
        /// search class through EditButtonHolder; those holders supply IDRec and Rec to SaveRecord,
        /// AddStavka and FindCijena. Cost type 1 is the entry row default, as in ClearRow.
        /// </summary>
        public override void InitEditors()
        {
            FenneLia.Data.Editors.Ozn("VS", lkpVS, this.ctxRead);
            FenneLia.Data.Editors.Ozn("RNSTS", lkpRNSTS, this.ctxRead);
            FenneLia.Data.Editors.Ozn("NP", lkpNP, this.ctxRead);
            FenneLia.Data.Editors.Ozn("PRIJ_KVAR", lkpPRIJ_KVAR, this.ctxRead);
            FenneLia.Data.Editors.Ozn("TRO_SERVIS", lkpTRO_SERVIS, this.ctxRead);
            FenneLia.Data.Editors.ValTec(lkpVAL, this.ctxRead);
            FenneLia.Data.Editors.Rad(lkpRadnik, this.ctxRead);
            
            edtParIsporuka_ = new EditButtonHolder(this, edtParIsporuka, lblParIsporuka , new SrcPartner());
            edtParRadniNalog_ = new EditButtonHolder(this, edtParRadniNalog, lblParRacun, new SrcPartner());
            edtRob_ = new EditButtonHolder(this, edtRoba, lblRoba, new SrcRoba());
            edtRobStavka_ = new EditButtonHolder(this, edtRobaStavka, lblRobaStavka, new SrcRoba());
            lblRadInfo.Text = "";
            lkpTRO_SERVIS.EditValue = 1;
        }

        public override void LoadRecord()
        {
            valMax = new FenneLiaVal(ctx);
            inLoad = true;
            // Edit mode: the tracked entity replaces rec, each header control is filled from it,
            // and the number field is disabled.
            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.RadNal.Find(IDRec);
                lkpVS.EditValue = rec.VS;
                // Prepares the counter helper for this order's document kind before the number is
                // shown.
                rnHlp.InitBrojac(rec.VS);
                txtBrojac.Text = rec.Broj.ToString();
                txtRnBrSer.Text = rec.RnBrSer ?? "";
                lkpRNSTS.EditValue = rec.RNSTS;
                lkpNP.EditValue = rec.NP;
                lkpVAL.EditValue = rec.IDVal;
                lkpPRIJ_KVAR.EditValue = rec.PRIJ_KVAR;
                txtDocVeza.Text = rec.Doc_Veza;
                
                // Partneri i roba
                valMax.GetPartner(new CALNELIA.Validation.ValParamObject { Val = rec.IDPartner_RadniNalog, Param = new object[] { edtParRadniNalog_ } });
                valMax.GetPartner(new CALNELIA.Validation.ValParamObject { Val = rec.IDPartner_Isporuka, Param = new object[] { edtParIsporuka_ } });
                valMax.GetRoba(new CALNELIA.Validation.ValParamObject { Val = rec.IDRoba, Param = new object[] { edtRob_ } });

                dtDatumDokumenta.EditValue = rec.DatDokumenta;
                dtDatumPrijave.EditValue = rec.DatPrijava;
                dtDatumIsporuke.EditValue = rec.DatIsporuke;
                txtPrijKvaraDet.Text = rec.PrijavaKvaraDet;
                memOpisPrijava.Text = rec.Prijava_Opis;
                memOpisZavrsni.Text = rec.ZavrsniOpis;
                lkpRadnik.EditValue = rec.IDRad;
                txtBrojac.Enabled = false;

                // Stornirano -> ne dopusti viditi dokument i ne dozvoli write
                if (rec.VS == 501 || rec.Veza_VS == 501)
                    ShowReadOnlyMsg("Radni nalog je storniran", Color.OrangeRed);

                // Fakturiran
                if (rec.RNSTS == 60)
                    ShowReadOnlyMsg("Radni nalog je fakturiran", Color.OrangeRed);
            }
            else // Create new
            {
                rec.ID = int.MinValue;
                ctx.RadNal.Add(rec); // Important  -  needed for Local cache update

                // A new order gets: kind 500; status 2; payment method 3; the configured primary
                // currency; report mode 2; today's dates. Its number is the counter's next value
                // for kind 500.
                var newVS = 500;
                rnHlp.InitBrojac(newVS);
                rec.Broj = rnHlp.GetBrojacNext(newVS, ctx);
                lkpVS.EditValue = newVS;
                lkpRNSTS.EditValue = 2;
                lkpNP.EditValue = 3;
                lkpVAL.EditValue = Cfg.Instance.PrimValID;
                lkpPRIJ_KVAR.EditValue = 2;
                txtBrojac.Text = rnHlp.GetBrojacNext(newVS, ctx).ToString();
                dtDatumDokumenta.EditValue = DateTime.Now.Date;
                dtDatumPrijave.EditValue = DateTime.Now;
                dtDatumIsporuke.EditValue = DateTime.Now.Date;
                txtPrijKvaraDet.Text = "";
                memOpisPrijava.Text = "";
                memOpisZavrsni.Text = "";

                rec.SysTime = DateTime.Now;
                rec.SysUser = Cfg.Instance.IDUsr;
            }
            // lkpVS is disabled in both modes, so the document kind cannot change after loading;
            // the grid is then filled from rec.RadNalDet.
            inLoad = false;
            lkpVS.Enabled = false;
            DisplayDetails();
        }


        /// <summary>
        /// Copies the header controls into rec and saves. Statuses 60 and 100 are refused with an
        /// exception before anything is written. Text fields are cut to the same lengths
        /// SetValidators checks. ctx is saved, SaveDet renumbers the lines, and ctx is saved again
        /// so the new numbers are stored.
        /// </summary>
        public override bool SaveRecord()
        {
            // Commits a pending grid cell edit, so its value is in rec before the header is
            // copied.
            gv.UpdateCurrentRow();
            rec.IDPod = Cfg.Instance.IDPod;
            rec.VS = Convert.ToInt32(lkpVS.EditValue);
            rec.RNSTS = Convert.ToInt32(lkpRNSTS.EditValue);
            rec.RnBrSer = txtRnBrSer.Text.TrimToLen(15);

            if (rec.RNSTS == 60 || rec.RNSTS == 100)
                throw new Exception("Nije dozvoljen status fakturiran ili storniran! Status fakturiran i storniran može doći samo od fakturiranja/storniranja!");

            RacHelper rachlpMax = new RacHelper(null, null, ctx, null);
            // For a new order the counter row is read for update. If rec.Broj is above the
            // counter's value, rec.Broj takes that value; either way the counter then equals
            // rec.Broj.
            if (EditMode == FormEditMode.New)
            {
                brojac = rnHlp.GetBrojacForUpdate(rec.VS, ctx);
                if (Convert.ToInt32(rec.Broj) > brojac.Brojac)
                    rec.Broj = brojac.Brojac;

                // Update brojaca One broj = mora biti jedinstven (razlicit od najveceg u bazi)
                brojac.Brojac = Convert.ToInt32(rec.Broj);
            }

            rec.IDPartner_RadniNalog = Convert.ToInt32(edtParRadniNalog_.IDRec);
            rec.IDPartner_Isporuka = Convert.ToInt32(edtParIsporuka_.IDRec);
            rec.IDRoba = Convert.ToInt32(edtRob_.IDRec);
            rec.Doc_Veza = txtDocVeza.Text.TrimToLen(100);

            // Delivery and document dates are stored without a time of day; the report date keeps
            // its full time.
            rec.DatIsporuke = dtDatumIsporuke.DateTime.Date;
            rec.DatDokumenta = dtDatumDokumenta.DateTime.Date;
            rec.DatPrijava = dtDatumPrijave.DateTime;
            rec.IDVal = Convert.ToInt32(lkpVAL.EditValue);
            rec.NP = Convert.ToInt32(lkpNP.EditValue);
            // VRK is set to 101 for every order saved here.
            rec.VRK = 101;
            rec.PRIJ_KVAR = Convert.ToInt32(lkpPRIJ_KVAR.EditValue);
            rec.PrijavaKvaraDet = txtPrijKvaraDet.Text.TrimToLen(50);
            rec.Prijava_Opis = memOpisPrijava.Text.TrimToLen(2000);
            rec.ZavrsniOpis = memOpisZavrsni.Text.TrimToLen(2000);
            // The exchange rate calls read rec's currency and document date, so both must be set
            // before them.
            rec.IDRad = Convert.ToInt32(lkpRadnik.EditValue);

            // ************* OVO MORA IC PRIJE REGIJE
            rachlpMax.CalcTecajVal(this.rec, rec.DatDokumenta);
            rachlpMax.CalcTecajSec(this.rec, rec.DatDokumenta);
            // **************
            
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;

            RecData = rec;
            ctx.SaveChanges();
            // Renumbering runs between the two saves, so the first save stores the lines and the
            // second stores their final Rbr values.
            SaveDet();
            ctx.SaveChanges();

            // Dirty light-weight cache
            Cfg.Instance.DirtyScreen(typeof(SrcRadNal));

            return true;
        }

        private void SaveDet()
        {
            int rbr = 1;
            foreach (var det in rec.RadNalDet.OrderBy(x => x.Rbr))
            {
                det.Rbr = rbr++;
            }
        }

        /// <summary>
        /// Display lines from local list
        /// </summary>
        public void DisplayDetails()
        {
            // Clears and refills the same list in collection order, rebinds the grid and reapplies
            // the layout. CreateDispLine queries the database once per line.
            dispLines.Clear();
            foreach (RadNalDet x in rec.RadNalDet)
            {
                var dispLine = CreateDispLine(x);
                dispLines.Add(dispLine);
            }

            gc.DataSource = dispLines;
            SetGridLayout();
            gc.RefreshDataSource();
            // With a focused row, the note memo shows that row's note. ToString needs a non-null
            // Napomena, which AddStavka always sets for lines written on this form.
            if (gv.RowCount > 0 && gv.FocusedRowHandle >= 0)
                memNapomenaDet.Text =  gv.GetFocusedRowCellValue("Napomena").ToString();
        }

        /// <summary>
        /// Turn off field validation, no validation is to be triggered when fetching items
        /// because we are programatically setting tboxes and validation messes it up
        /// </summary>
        public override void PreValidation()
        {
            // FindCijena also reads ValidationSkipFlag, so no price lookup runs while it is set.
            val.ValidationSkipFlag = true;
            valDet.Disabled = true;
        }
        public override void PostValidation()
        {
            val.ValidationSkipFlag = false;
            valDet.Disabled = false;
        }

        public override void SetValidators()
        {
            // Lets focus leave a field that failed validation instead of holding it there.
            AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            ValRules VR = new ValRules();
            // Header rules keyed by control. The MaxLen limits match TrimToLen in SaveRecord: 2000
            // for both descriptions, 100 for the linked document, 50 for report details and 15 for
            // RnBrSer.
            this.val = new ValidationEngine(this, new System.Collections.Generic.Dictionary<BaseEdit, System.Collections.Generic.List<ValItem>>
            {
                {
                    txtBrojac, new System.Collections.Generic.List<ValItem> {
                        new ValItem(VR.MinLen, "", new ValParamObject { Param = new object[]{1} })
                    }
                },
                {
                    lkpVS, new System.Collections.Generic.List<ValItem> {
                        new ValItem(VR.LkpNotNull, "")
                    }
                },
                {
                    edtParIsporuka, new System.Collections.Generic.List<ValItem> {
                        new ValItem(VR.CheckFunc, "", new ValParamObject{ CustomFunc = valMax.CheckPartner, Param = new object[] { edtParIsporuka_ } })
                    }
                },
                {
                    edtParRadniNalog, new System.Collections.Generic.List<ValItem> {
                        new ValItem(VR.CheckFunc, "", new ValParamObject{ CustomFunc = valMax.CheckPartner, Param = new object[] { edtParRadniNalog_ } })
                    }
                },
                {
                    edtRoba, new System.Collections.Generic.List<ValItem> {
                        new ValItem(VR.CheckFunc, "", new ValParamObject{ CustomFunc = valMax.CheckRoba, Param = new object[] { edtRob_ } })
                    }
                },
                {
                    dtDatumIsporuke, new System.Collections.Generic.List<ValItem> {
                        new ValItem(VR.CheckFunc, "", new ValParamObject{ CustomFunc = valMax.DatIsporuke_RadNal_GT_or_EQ_DatDok, Param = new object[] { dtDatumIsporuke, dtDatumDokumenta } })
                    }
                },
                {
                    dtDatumPrijave, new System.Collections.Generic.List<ValItem> {
                        new ValItem(VR.CheckFunc, "", new ValParamObject{ CustomFunc = valMax.DatPrijave_MoraBitiManjiOdSad, Param = new object[] { dtDatumPrijave } })
                    }
                },
                {
                    memOpisPrijava, new System.Collections.Generic.List<ValItem> {
                        new ValItem(VR.MaxLen, "", new ValParamObject{ Param = new object[] { 2000 } })
                    }
                },
                {
                    memOpisZavrsni, new System.Collections.Generic.List<ValItem> {
                        new ValItem(VR.MaxLen, "", new ValParamObject{ Param = new object[] { 2000 } })
                    }
                },
                {
                    txtDocVeza, new System.Collections.Generic.List<ValItem> {
                        new ValItem(VR.MaxLen, "", new ValParamObject{ Param = new object[] { 100 } })
                    }
                },
                {
                    lkpRadnik, new System.Collections.Generic.List<ValItem> {
                        new ValItem(VR.LkpNotNull, "", new ValParamObject())
                    }
                },
                {
                    txtPrijKvaraDet, new System.Collections.Generic.List<ValItem> {
                        new ValItem(VR.MaxLen, "", new ValParamObject{ Param = new object[] { 50 } })
                    }
                },
                {
                    txtRnBrSer, new System.Collections.Generic.List<ValItem> {
                        new ValItem(VR.MaxLen, "", new ValParamObject{ Param = new object[] { 15 } })
                    }
                }
            });

            SetValidatorsForDetails();
        }

        private void SetValidatorsForDetails()
        {

            ValRules VR = new ValRules();
            // Entry row rules: quantity and price must be decimals, the article must pass
            // valMax.CheckRoba, and a cost type must be chosen.
            this.valDet = new ValidationEngine(this, new Dictionary<BaseEdit, List<ValItem>>
            {
                {
                    txtKol, new System.Collections.Generic.List<ValItem> {
                        new ValItem(VR.IsDecimal, "", null)
                    }
                },
                {
                    txtCij, new System.Collections.Generic.List<ValItem> {
                        new ValItem(VR.IsDecimal, "", null)
                    }
                },
                {
                    edtRobaStavka, new System.Collections.Generic.List<ValItem> {
                        new ValItem(VR.CheckFunc, "", new ValParamObject{ CustomFunc = valMax.CheckRoba, Param = new object[] { edtRobStavka_ } })
                    }
                },
                {
                    lkpTRO_SERVIS, new System.Collections.Generic.List<ValItem>
                    {
                            new ValItem(VR.LkpNotNull, "", new ValParamObject())
                    }
                },
            });
        }


        /// <summary>
        /// Builds one grid row from a line. The article is read from the database without tracking,
        /// and the unit and cost type names come from the cached code lists. First throws if the
        /// article, unit or cost type is not found.
        /// </summary>
        private RadNalDetDisp CreateDispLine(RadNalDet d)
        {
            var roba = ctx.Roba.AsNoTracking().Where(x => x.ID == d.IDRoba).First();
            var jm = Cfg.Instance.Cache.Ozn["JM"].Where(x => x.ID == roba.JM).First();
            var trosak = Cfg.Instance.Cache.Ozn["TRO_SERVIS"].Where(x => x.ID == d.TRO_SERVIS).First();
            var newDispLine = new RadNalDetDisp
            {
                Rbr = d.Rbr
                ,
                IDENT = roba.IDENT
                ,
                IDRoba = roba.ID
                ,
                Naziv = roba.Naziv
                ,
                Napomena = d.Napomena
                ,
                JMNaziv = jm.Name
                ,
                Kol = d.KolDoc
                ,
                Cijena = d.Cijena,
                DatServisa = d.DatServisa
                ,
                Izn = d.ValIzn
                ,
                TRO_SERVIS = d.TRO_SERVIS
                ,
                TRO_SERVISNaziv = trosak.Name
            };

            return newDispLine;
        }

        #endregion

        #region Class specific methods


        /// <summary>
        /// Fetch record from detail view control into textboxes
        /// </summary>
        /// <param name="rIdx"></param>
        private void CopyRow(int rIdx)
        {
            // A read-only order, where ShowReadOnlyMsg turned grid editing off, ignores row
            // clicks.
            if (gv.OptionsBehavior.Editable == false)
                return;

            // Set transient view data
            txtRb.Text = gv.GetRowCellValue(rIdx, RCol.Rbr).ToString();
            // Copies the row's cells into the entry row. txtRb keeps the row's Rb, so AddStavka
            // later updates this line instead of appending one.
            txtCij.Text = gv.GetRowCellValue(rIdx, RCol.Cijena).ToString();
            txtKol.Text = gv.GetRowCellValue(rIdx, RCol.Kol).ToString();
            memNapomenaDet.Text = gv.GetRowCellValue(rIdx, RCol.Napomena).ToString();
            lkpTRO_SERVIS.EditValue = gv.GetRowCellValue(rIdx, RCol.TRO_SERVIS).ToString();
            edtRobaStavka.EditValue = gv.GetRowCellValue(rIdx, RCol.IDENT).ToString();
            lblRobaStavka.Text = gv.GetRowCellValue(rIdx, RCol.Naziv).ToString();
            dtDatServisa.DateTime = Convert.ToDateTime(gv.GetRowCellValue(rIdx, RCol.DatServisa));
            
            txtRb.Focus();
        }

        /// <summary>
        /// Clear detail row transient view data
        /// </summary>
        private void ClearRow()
        {
            // Resets the entry row except txtRb, which AddStavka has already set to the next
            // number. The cost type returns to 1 and the service date to the delivery date.
            edtRobaStavka.EditValue = "";
            lblRobaStavka.Text = "";
            txtCij.Text = "";
            txtKol.Text = "";
            lkpTRO_SERVIS.EditValue = 1;
            dtDatServisa.EditValue = dtDatumIsporuke.EditValue;
        }

        private class RCol
        {
            /// <summary>
            /// Property names of RadNalDetDisp, used as grid column names; JM maps to JMNaziv.
            /// SetGridLayout and CopyRow both use them, so renaming a display property means
            /// changing it here too.
            /// </summary>
            public const string Rbr       = "Rbr";
            public const string IDENT      = "IDENT";
            public const string IDRoba = "IDRoba";
            public const string Naziv = "Naziv";
            public const string JM = "JMNaziv";
            public const string Napomena = "Napomena";
            public const string DatServisa = "DatServisa";
            public const string Kol = "Kol";
            public const string Izn       = "Izn";
            public const string Cijena    = "Cijena";
            public const string TRO_SERVIS = "TRO_SERVIS";
            public const string TRO_SERVISNaziv = "TRO_SERVISNaziv";
        }

        /// <summary>
        /// Chooses the target memo in AddMemo: Header picks the selected note tab, Detail picks the
        /// line note memo.
        /// </summary>
        private enum AddNapomena
        {
            Header = 0,
            Detail = 1
        }

        private void SetGridLayout()
        {
            gv.Columns[RCol.Rbr].VisibleIndex = 0;
            // A VisibleIndex equal to the column count places Napomena after every other column.
            gv.Columns[RCol.Napomena].VisibleIndex = gv.Columns.Count; // Last column is napomena

            gv.Columns[RCol.Rbr].Width = 30;
            gv.Columns[RCol.IDENT].Width = 50;
            gv.Columns[RCol.IDRoba].Width = 0;
            gv.Columns[RCol.Naziv].Width = 150;
            gv.Columns[RCol.JM].Width = 30;
            gv.Columns[RCol.Napomena].Width = 150;
            gv.Columns[RCol.DatServisa].Width = 80;
            gv.Columns[RCol.Kol].Width = 50;
            gv.Columns[RCol.Izn].Width = 80;
            gv.Columns[RCol.Cijena].Width = 50;
            gv.Columns[RCol.TRO_SERVISNaziv].Width = 100;

            gv.Columns[RCol.Rbr].Caption = "Rb";
            gv.Columns[RCol.IDENT].Caption = "Šifra";
            gv.Columns[RCol.IDRoba].Caption = "IDrOBA";
            gv.Columns[RCol.Naziv].Caption = "Naziv";
            gv.Columns[RCol.JM].Caption = "JM";
            gv.Columns[RCol.Napomena].Caption = "Napomena";
            gv.Columns[RCol.DatServisa].Caption = "Servis";
            gv.Columns[RCol.Kol].Caption = "Količina";
            gv.Columns[RCol.Izn].Caption = "Iznos";
            gv.Columns[RCol.Cijena].Caption = "Cijena";
            gv.Columns[RCol.TRO_SERVISNaziv].Caption = "Trošak na";

            // Amount shows 2 decimals; quantity and price show 3.
            DevEx.SetDecFormat(new List<string>() { RCol.Izn }, gv, "N2");
            DevEx.SetDecFormat(new List<string>() { RCol.Kol, RCol.Cijena }, gv, "N3");
            // IDRoba and TRO_SERVIS stay in the data for CopyRow but are not shown.
            DevEx.HideGridCols(new List<string>() { RCol.IDRoba, RCol.TRO_SERVIS }, gv);

            // All calc fields as read-only
            var cols = new List<string>()
            {
                RCol.Rbr,
                RCol.IDENT,
                RCol.Naziv,
                RCol.JM,
                RCol.DatServisa,
                RCol.TRO_SERVISNaziv,
                RCol.Izn,
                RCol.Napomena
            };
            // Every visible column except Kol and Cijena becomes read-only; those two are the
            // fields Gv_ValidatingEditor accepts.
            MakeReadOnlyCols(cols);

            gv.OptionsBehavior.Editable = true;
            gv.OptionsView.ShowGroupPanel = false;
        }

        private void MakeReadOnlyCols(List<string> cols)
        {
            foreach (var col in cols)
            {
                DevEx.NonEditable(gv, col);
            }
        }

        /// <summary>
        /// Assign standalone bar control to handle button movement on form opening/resizing.
        /// Basically just copy the declaration from DPG and initialize it.
        /// This control will be the parent to all bar controls on this form.
        /// </summary>
        private void AssignStandaloneDockCtrl()
        {
            this.barMy.DockControls.Add(this.standaloneBarDockControl1);
        }



        /// <summary>
        /// Shows msg as a full-width banner in the given colour at the top of the form. It then
        /// hides the write button, stops grid editing, clears txtRb, disables Save and makes the
        /// form's controls read-only, passing an empty set of exceptions.
        /// </summary>
        private void ShowReadOnlyMsg(string msg, Color color)
        {
            DevEx.RemoveFocusFromGrid(gv);
            lblReadOnly.BackColor = color;
            lblReadOnly.Top = 0;
            lblReadOnly.Left = 0;
            lblReadOnly.Width = this.Width;
            lblReadOnly.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblReadOnly.Visible = true;
            lblReadOnly.Text = msg;

            btnWrite.Visible = false;
            gv.OptionsBehavior.Editable = false;
            txtRb.Text = "";

            DisableButton(Button.Save);
            DevEx.MakeFormReadOnly(this, new HashSet<string>());
        }


        #endregion

        #region StavkaCrtajMijenjaj
        /// <summary>
        /// Writes the entry row into the order when valDet passes and clears the entry fields. It
        /// then focuses the written line: the row found by the Rb typed before writing, or else the
        /// last row.
        /// </summary>
        private void WriteStavka()
        {
            if (!valDet.PerformValidation())
                return;

            var roba = edtRobStavka_.Rec as Roba;
            int rednibroj;
            int.TryParse(txtRb.Text, out rednibroj);
            AddStavka();
            ClearRow();

            // Example: writing with Rb 2 refocuses the row with Rbr 2; an Rb not in the grid falls
            // through to the last row.
            var row = gv.LocateByValue("Rbr", rednibroj);
            if (row >= 0)
            {
                gv.FocusedRowHandle = row;
            }
            else
            {
                gv.MakeRowVisible(gv.RowCount - 1);
                gv.FocusedRowHandle = gv.RowCount - 1;
            }

            DisplayDetails();
            txtRb.Focus();
        }

        /// <summary>
        /// Updates the line whose Rbr equals txtRb, or appends a new line numbered Count + 1 when
        /// none matches. It then fills that line from the entry row and the chosen article.
        /// </summary>
        private void AddStavka()
        {
            int rb = int.MaxValue;
            // An empty or non-numeric txtRb leaves rb at 0 after TryParse, so only a line numbered
            // 0 could match; otherwise a new line is added.
            int.TryParse(txtRb.Text, out rb);
            if (rb == int.MaxValue) // Automatically set rbr
                rb = rec.RadNalDet.Count();

            var stavka = rec.RadNalDet.Where(x => x.Rbr == rb).FirstOrDefault();
            if (stavka == null)
            {
                // Example: with 3 lines the new one gets Rbr 4. The note memo is cleared here, so
                // a new line always starts with an empty note.
                var newRbr = rec.RadNalDet.Count + 1;
                stavka = new RadNalDet();
                rec.RadNalDet.Add(stavka);
                stavka.Rbr = newRbr;
                memNapomenaDet.Text = "";
            }

            if (stavka.Napomena == null)
                stavka.Napomena = "";
            stavka.Napomena = memNapomenaDet.Text.Trim().TrimToLen(100);

            var roba = edtRobStavka_.Rec as Roba;
            stavka.IDRoba = roba.ID;
            // A missing packaging article ID is stored as int.MinValue.
            stavka.IDRobaAmb = !roba.IDRobaAmb.HasValue ? int.MinValue : roba.IDRobaAmb.Value;
            stavka.IDRobaPak = !roba.IDRobaPak.HasValue ? int.MinValue : roba.IDRobaPak.Value;
            stavka.KolAmb = roba.BJTP;
            stavka.KolPak = roba.TBJTP;

            stavka.KolDoc = 0M;
            decimal kol;
            // TryParse leaves 0 for text that does not parse; valDet has already required both
            // fields to be decimals.
            Decimal.TryParse(txtKol.Text, out kol);
            stavka.KolDoc = kol;
            decimal kolcij;
            Decimal.TryParse(txtCij.Text, out kolcij);
            stavka.Cijena = kolcij;
            // Example: 3 × 0.335 = 1.005 rounds to 1.01 with AwayFromZero, where the default
            // banker's rounding would give 1.00.
            stavka.ValIzn = Math.Round(stavka.KolDoc * stavka.Cijena, 2, MidpointRounding.AwayFromZero);

            stavka.ICIJ = 0;
            stavka.TRO_SERVIS = Convert.ToInt32(lkpTRO_SERVIS.EditValue);
            stavka.DatServisa = dtDatServisa.DateTime.Date;
            stavka.SysUser = Cfg.Instance.IDUsr;
            stavka.SysTime = DateTime.Now;
            DisplayDetails();
            // Suggests the next line number: with 4 lines, txtRb becomes 5.
            txtRb.Text = (rec.RadNalDet.Count() + 1).ToString();
        }

        /// <summary>
        /// Swaps the focused line with its neighbour, both in Rbr and in collection position, and
        /// moves focus along with it. Example: moving up handle 2 (Rbr 3) past handle 1 (Rbr 2)
        /// puts that line at index 1 with Rbr 2 and the other at index 2 with Rbr 3; focus goes to
        /// handle 1.
        /// </summary>
        private void MoveRow(RadNal rec, Enums.Move direction)
        {
            int sign = 1;
            if (direction == Enums.Move.Up)
                sign = -1;
    
            var swap = rec.RadNalDet[gv.FocusedRowHandle];
            var swapRbr = swap.Rbr;
            swap.Rbr = rec.RadNalDet[gv.FocusedRowHandle + sign].Rbr;
            rec.RadNalDet[gv.FocusedRowHandle + sign].Rbr = swapRbr;
            rec.RadNalDet[gv.FocusedRowHandle] = rec.RadNalDet[gv.FocusedRowHandle + sign];
            rec.RadNalDet[gv.FocusedRowHandle + sign] = swap;
            gv.FocusedRowHandle = gv.FocusedRowHandle + sign;

            DisplayDetails();
        }

        private void DelRow()
        {
            if (gv.FocusedRowHandle < 0)
                return;

            var det = rec.RadNalDet[gv.FocusedRowHandle];
            // Lines not yet in the database (Added or Detached) are only dropped from the
            // collection. Stored lines are removed through ctx.RadNalDet, so SaveChanges deletes
            // them.
            if (ctx.Entry(det).State == EntityState.Added || ctx.Entry(det).State == EntityState.Detached)
                rec.RadNalDet.Remove(det);
            else
                ctx.RadNalDet.Remove(det);

            DisplayDetails();
        }


        /// <summary>
        /// Fills txtCij with the price-list price for the delivery partner, article, delivery date
        /// and currency. Without a partner it stops with a message and focuses the partner field.
        /// When no price condition is found, FoundKatPartner is cleared and the price is set to 0;
        /// otherwise the found condition is kept on rnHlp.
        /// </summary>
        private void FindCijena()
        {
            if (val.ValidationSkipFlag)
                return;

            var roba = edtRobStavka_.Rec as Roba;
            var partner = edtParIsporuka_.Rec as Partner;
            if (partner == null)
            {
                Util.MBoxErr("Prije odabira robe morate unijeti partnera!");
                edtParIsporuka.Focus();
                return;
            }

            var datum = Util.NullifyDate(dtDatumIsporuke.DateTime);
            var cijenaResult = cf.Find(this.ctxRead, datum, partner.ID, roba.ID, (int)lkpVAL.EditValue);
            if (!cijenaResult.FoundUvj)
            {
                this.rnHlp.FoundKatPartner = null;
                MessageBox.Show("Ne mogu naći cijenu za robu za datum izrade računa!", "Pozor",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCij.Text = "0";
                return;
            }
            this.rnHlp.FoundUvj = cijenaResult.Uvj;
            txtCij.Text = cijenaResult.Uvj.Cijena.ToString();
        }

        #endregion
    }
}
