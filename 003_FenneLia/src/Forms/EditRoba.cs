/*
 * Edits one goods record (Roba) held in the Entity Framework context ctx, together with its
 * base-catalogue price row (Uvj), its descriptive attribute rows (AtrVal) and its multimedia rows
 * (Multimedia). The XtraFormEditable overrides split the work: InitEditors fills the lookups,
 * LoadRecord creates valMax and either loads rec or applies defaults, SetValidators attaches rules
 * that call into valMax, SaveRecord copies editor values into rec, and PostSave writes the price,
 * attribute and multimedia rows before calling ctx.SaveChanges. The attribute and multimedia grids
 * load only when their tab page is first selected. After that they work from the in-memory lists
 * dodAtrs and multiAtrs, so deletions and edits stay pending in the context until PostSave.
 * Changing tabs also enables, disables and clears fields according to the selected goods class
 * (VKL) and unit of measure.
 */
using System;
using CALNELIA.Utility;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALNELIA.Validation;
using FenneLia.Validation;
using FenneLia.Data;
using System.Data.Entity;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FenneLia.Enums;
using FenneLia.ModelLocal;
using FenneLia.Model;
using FenneLia.Other;
using static FenneLia.Other.TextChunkImporter;
using DevExpress.XtraEditors.ViewInfo;

namespace FenneLia.Forms
{
    public class EditRoba : XtraFormEditable
    {
        /// <summary>
        /// Created in LoadRecord with the form's context. SetValidators builds delegates from its
        /// methods and SaveRecord calls it, so both need LoadRecord to have run first, or they fail
        /// on a null reference.
        /// </summary>
        FenneLiaVal valMax;
        /// <summary>
        /// Cached base catalogue and latest price row for this product. GetKat fills them at most
        /// once, and PostSave reuses them to choose between inserting and updating the price row.
        /// </summary>
        Model.Kat kat;
        Model.Uvj uvj;

        ValRules rules = new ValRules();
        /// <summary>
        /// Starts as a fresh entity for New mode; LoadRecord replaces it with the tracked row from
        /// ctx.Roba.Find in Edit mode.
        /// </summary>
        Model.Roba rec = new Model.Roba();

        /// <summary>
        /// Each holder ties a button editor to its caption label and search source; SaveRecord
        /// reads the chosen ID from IDRec, and LoadRecord fills it from the stored ID.
        /// </summary>
        Helper.EditButtonHolder edtSIFA_;
        Helper.EditButtonHolder edtTSIFA_;
        Helper.EditButtonHolder edtPar_Pro_;
        Helper.EditButtonHolder edtParDob_;

        public RobaEditType RobaFormType { get; set; }

        /// <summary>
        /// Replaced wholesale by LoadDodAtr and by the template insert, so gc.DataSource has to be
        /// rebound after every replacement or the grid keeps showing the old list.
        /// </summary>
        BindingList<DodAtr> dodAtrs = new BindingList<DodAtr>();
        /// <summary>
        /// Shared by reference with the EditRobaMultimedia dialog, which edits it in place;
        /// DisplayMultiTable rebuilds the picture table from it after each accepted dialog.
        /// </summary>
        BindingList<MultiAtr> multiAtrs = new BindingList<MultiAtr>();

        public EditRoba()
        {
            InitializeComponent();
            SetEvents();
            RobaFormType = RobaEditType.Kupci;
            // Registers the two standalone dock controls that the attribute and multimedia
            // toolbars are docked into.
            AssignStandaloneDockCtrl();
        }

        private void SetEvents()
        {
            Load += EditRoba_Load;
            Shown += EditRoba_Shown;
            KeyDown += EditRoba_KeyDown;
           
            // Either packaging count changing re-renders the packaging explanation label.
            txtBJTP.TextChanged += Amb_TextChanged;
            txtTBJTP.TextChanged += Amb_TextChanged;

            // Both the code and the name feed the caption, so either one changing rebuilds it.
            txtNaziv.TextChanged += NazivChanged;
            txtIDENT.TextChanged += NazivChanged;
          
            // Leaving the net or litre field re-applies the unit-of-measure defaults from
            // ChgBrutoNeto, which can overwrite what the user typed.
            txtNeto.LostFocus += TxtBruto_LostFocus;
            txtLit.LostFocus += TxtBruto_LostFocus;

            lkpJM.EditValueChanged += LkpJM_EditValueChanged;
            mainTab.SelectedPageChanged += MainTab_SelectedPageChanged;
            btnDel.ItemClick += BtnDel_ItemClick;
            btnInsertFromTemplate.ItemClick += BtnInsertFromTemplate_ItemClick;

            gv.InitNewRow += Gv_InitNewRow;
            gv.KeyDown += Gv_KeyDown;
            gv.ValidatingEditor += Gv_ValidatingEditor;
            gv.ValidateRow += Gv_ValidateRow;
           
            btnMultiAdd.ItemClick += BtnMultiAdd_ItemClick;
            btnMultiDel.ItemClick += BtnMultiDel_ItemClick;
            btnMultiEdit.ItemClick += BtnMultiEdit_ItemClick;
            gvMulti.DoubleClick += GvMulti_DoubleClick;

            btnImportTxt.ItemClick += BtnImportTxt_ItemClick;
        }

        /// <summary>
        /// Import errors are shown in a message box and go no further, so a failed parse leaves the
        /// grid as it was before the import.
        /// </summary>
        private void BtnImportTxt_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                ImportSpecFromTxt();
            }
            catch (Exception ex)
            {
                Util.MBoxErr(ex.Message);
            }
        }

        /// <summary>
        /// Opens the multimedia editor only when the double click lands on a data row. A negative
        /// focused handle means no data row, and the hit test ignores clicks on headers or empty
        /// space.
        /// </summary>
        private void GvMulti_DoubleClick(object sender, EventArgs e)
        {
            var view = (GridView)sender;
            Point pt = view.GridControl.PointToClient(Control.MousePosition);
            if (view.FocusedRowHandle < 0)
            {
                return;
            }

            GridHitInfo info = view.CalcHitInfo(pt);
           
            if (info.InRow || info.InRowCell)
            {
                EditMultimedia(FormEditMode.Edit);
            }
        }

        private void BtnMultiEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditMultimedia(FormEditMode.Edit);
        }

        private void BtnMultiDel_ItemClick(object sender, ItemClickEventArgs e)
        {
            DelMultiAtr();
        }

        private void BtnMultiAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditMultimedia(FormEditMode.New);
          
        }

        /// <summary>
        /// Opens the multimedia dialog on the shared multiAtrs list. The focused row handle is
        /// passed as IDRec in both modes, and the dialog reads that handle as an index into the
        /// list. If the dialog is not canceled, the picture table is rebuilt from the list, which
        /// may have changed.
        /// </summary>
        private void EditMultimedia(FormEditMode mode)
        {
            EditRobaMultimedia frm = new EditRobaMultimedia
            {
                MultiAttrs = this.multiAtrs,
                Module = new ModelLocal.MenuItem { PrgCode = "SYSERR", PrgName = "Dodavanje slika na robu" },
                IDRec = gvMulti.FocusedRowHandle,
                EditMode = mode,
                MainForm = this
            };

            frm.ShowDialog();

            if (!frm.Canceled)
            {
                DisplayMultiTable(dt, multiAtrs);
            }
            // Disposed only after Canceled has been read, because the result is taken from the
            // dialog instance.
            frm.Dispose();
        }

        /// <summary>
        /// Row-level check of the print column, read from the focused row. Text that does not
        /// parse, such as "x", fails, and any number other than 1 or 2 fails. For example "3" fails
        /// and "2" passes.
        /// </summary>
        private void Gv_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            if (e.RowHandle < 0)
            {
                return;
            }
            var column = (gv.GetFocusedRowCellValue("Column")).ToString();
            int val = 0;
            if (!int.TryParse(column, out val))
            {
                e.ErrorText = "Dozvoljene vrijednosti za kolonu su 1 ili 2";
                e.Valid = false;
                return;
            }

            if (val != 1 && val != 2)
            {
                e.ErrorText = "Dozvoljene vrijednosti za kolonu su 1 ili 2";
                e.Valid = false;
                return;
            }
        }

        /// <summary>
        /// Cell-level check for the Column field only, run while the value is still in the editor.
        /// The error text is set first, and the grid shows it only if Valid ends false. Null,
        /// non-numeric text and numbers other than 1 or 2 are all rejected.
        /// </summary>
        private void Gv_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (gv.FocusedColumn.FieldName != "Column")
            {
                return;
            }
            e.ErrorText = "Dozvoljene su samo kolone 1 ili 2";

            if (e.Value == null)
            {
                e.Valid = false;
                return;
            }
            int val = 0;
            if (!int.TryParse(e.Value.ToString(), out val))
            {
                e.Valid = false;
                return;
            }

            if (val != 1 && val != 2)
            {
                e.Valid = false;
                return;
            }

            e.Valid = true;
        }

        /// <summary>
        /// Delete in the attribute grid goes through the shared key handler, with DelDodAtr as the
        /// action to run.
        /// </summary>
        private void Gv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                HandleGridKeyDown(sender, e, DelDodAtr);
            }
        }


        public bool IsGridActive()
        {
            return gc.IsFocused;
        }

        /// <summary>
        /// While the attribute grid has focus, the form's own key handlers are skipped, so keys
        /// typed into grid cells are not also handled as form shortcuts.
        /// </summary>
        private void EditRoba_KeyDown(object sender, KeyEventArgs e)
        {
            if (gc.IsFocused) { return; }

            ProcessKeyHandlers(sender, e);
        }

        /// <summary>
        /// A new attribute row gets ID -1, which SaveDodAtr treats as "insert", and Sort is taken
        /// from the current row count. Column defaults to 1 so the row passes the 1-or-2 validators
        /// without input.
        /// </summary>
        private void Gv_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            gv.SetRowCellValue(e.RowHandle, "ID", -1);
            DevEx.InitCell(gv, e.RowHandle, "Sort", gv.RowCount);
            DevEx.InitCell(gv, e.RowHandle, "Name", "");
            DevEx.InitCell(gv, e.RowHandle, "Value", "");
            gv.SetRowCellValue(e.RowHandle, "Column", 1);
        }

        /// <summary>
        /// Replaces the attribute rows with those chosen in the template dialog. The stored type-1
        /// attributes of this product are marked for removal in the context, but the removal is
        /// only committed by ctx.SaveChanges in PostSave. The grid is rebound because dodAtrs
        /// becomes a new list instance.
        /// </summary>
        private void BtnInsertFromTemplate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DodAtrList frm = new DodAtrList();
            frm.ShowDialog();

            if (frm.Canceled) { return; }

            // TIPATR == 1 selects the same attribute kind that LoadDodAtr reads and SaveDodAtr
            // writes.
            var atrs = ctx.AtrVal.Where(v => v.TIPATR == 1 && v.IDMaster == rec.ID);

            ctx.AtrVal.RemoveRange(atrs);
            dodAtrs.Clear();
            dodAtrs = new BindingList<DodAtr>(frm.DodAtrs);

            gc.DataSource = dodAtrs;
        }

        private void BtnDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DelDodAtr();
        }

        private void LkpJM_EditValueChanged(object sender, EventArgs e)
        {
            ChgBrutoNeto();
        }

        private void TxtBruto_LostFocus(object sender, EventArgs e)
        {
            ChgBrutoNeto();
        }

        /// <summary>
        /// Re-evaluates which fields are editable each time a tab is selected. Both groups are
        /// first re-enabled, so a field disabled earlier is restored before the current class is
        /// checked. For the two service classes, the purchase page is disabled and cleared while it
        /// is shown, and so are the weight fields on the "other" page. The packaging class always
        /// disables the packaging fields.
        /// </summary>
        private void MainTab_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            VKL vkl = (VKL)lkpVKL.EditValue;
            EnableNeto(true);
            EnableNabava(true);

            if (vkl == VKL.Usluge || vkl == VKL.UslugeTrosak)
            {
                if (e.Page == tabPageNabava)
                {
                    EnableNabava(false);
                }
                if (e.Page == tabPageOstalo)
                {
                    EnableNeto(false);
                }
            }
            if (vkl == VKL.Ambalaza)
            {
                EnableNabava_VKL_Ambalaza(false);
            }

            // The attribute and multimedia grids are loaded lazily on their first visit and
            // refreshed on later visits.
            if (e.Page == tabPageDodAtr)
            {
                LoadDodAtr();
            }

            if (e.Page == tabPageMultimedia)
            {
                LoadMultimedia();
            }
        }
        /// <summary>
        /// Clears and locks the packaging codes and counts for the packaging class. The counts are
        /// cleared to empty text, which ChkBJTP and ChkTBJTP accept while the editors are disabled.
        /// The count boxes take edtSIFA's back color so disabled fields look alike.
        /// </summary>
        private void EnableNabava_VKL_Ambalaza(bool enable)
        {
            if (!enable)
            {
                edtSIFA.Text = "";
                edtTSIFA.Text = "";

                lblTSIFA.Text = "";
                lblSIFA.Text = "";
                txtBJTP.Text = "";
                txtTBJTP.Text = "";

                lblAmbExplain.Text = "";
            }
            edtSIFA.Enabled = enable;
            edtTSIFA.Enabled = enable;
            txtBJTP.Enabled = enable;
            txtTBJTP.Enabled = enable;
            var color = edtSIFA.BackColor;
            txtBJTP.BackColor = color;
            txtTBJTP.BackColor = color;
        }
        /// <summary>
        /// Enables or disables the whole purchase block. When disabling, it clears the packaging,
        /// partner, warehouse and text fields, and resets the packaging counts to "0" instead of
        /// empty. The back colors are copied from edtPar_Pro so all fields in the block match.
        /// </summary>
        private void EnableNabava(bool enb)
        {
            if (!enb)
            {
                edtSIFA.Text = "";
                edtTSIFA.Text = "";

                lblTSIFA.Text = "";
                lblSIFA.Text = "";
                txtBJTP.Text = "0";
                txtTBJTP.Text = "0";

                lblAmbExplain.Text = "";
                edtPar_Dob.Text = "";
                edtPar_Pro.Text = "";
                lblParDob.Text = "";
                lblParPro.Text = "";

                lkpOJ.EditValue = null;
            }

            txtRok.Enabled = enb;
            txtEANPRO.Enabled = enb;
            lkpATEST.Enabled = enb;
            lkpIASR.Enabled = enb;
            lkpPET.Enabled = enb;

            lkpOJ.Enabled = enb;
            edtSIFA.Enabled = enb;
            edtTSIFA.Enabled = enb;
            txtBJTP.Enabled = enb;
            txtTBJTP.Enabled = enb;
            edtPar_Dob.Enabled = enb;
            edtPar_Pro.Enabled = enb;

            var color = edtPar_Pro.BackColor;

            txtRok.BackColor = color;
            txtEANPRO.BackColor = color;
            txtBJTP.BackColor = color;
            txtTBJTP.BackColor = color;
            lkpOJ.BackColor = color;
            lkpATEST.BackColor = color;
            lkpIASR.BackColor = color;
            lkpPET.BackColor = color;
        }

        /// <summary>
        /// Net, gross and litre fields are locked and zeroed when disabled. edtPar_Pro is briefly
        /// disabled so its back color can be read in that state, then enabled again, and that color
        /// is painted onto the three weight boxes.
        /// </summary>
        private void EnableNeto(bool enable)
        {
            txtNeto.Enabled = enable;
            txtBruto.Enabled = enable;
            txtLit.Enabled = enable;
            if (!enable)
            {
                txtNeto.Text = "0";
                txtBruto.Text = "0";
                txtLit.Text = "0";
                edtPar_Pro.Enabled = false;

                var color = edtPar_Pro.BackColor;
                edtPar_Pro.Enabled = true;

                txtNeto.BackColor = color;
                txtBruto.BackColor = color;
                txtLit.BackColor = color;
            }
        }

        /// <summary>
        /// Caption is "code - name", for example code 100 with name "Vijak" gives "100 - Vijak".
        /// </summary>
        private void NazivChanged(object sender, EventArgs e)
        {
            lblNazivCap.Text = txtIDENT.Text + " - " + txtNaziv.Text;
        }

        private void Amb_TextChanged(object sender, EventArgs e)
        {
            DisplayAmbalazaObjasnjenje();
        }

        /// <summary>
        /// In Edit mode the code box is locked by LoadRecord, so focus goes to the name instead.
        /// </summary>
        private void EditRoba_Shown(object sender, EventArgs e)
        {
            if (EditMode == FormEditMode.New)
            {
                txtIDENT.Focus();
                return;
            }
            txtNaziv.Focus();
        }

        private void EditRoba_Load(object sender, EventArgs e)
        {
            LoadIcons();
            SetGrid();
            SetGridMulti();

            // Appends the primary currency's name to the price caption, because the price row
            // belongs to the base catalogue of that currency.
            lblCijenaCaption.Text = lblCijenaCaption.Text + " za valutu " + Cfg.Instance.PrimValName;

            if (EditMode == FormEditMode.New)
            {
                txtIDENT.Focus();
                return;
            }
            txtNaziv.Focus();
        }

        /// <summary>
        /// Backing table for the multimedia grid. Its column count doubles as the "already
        /// initialised" flag in LoadMultimedia.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Returns an empty array when the file does not exist, so the picture cell stays blank.
        /// Otherwise it loads the image, re-encodes it as BMP into a memory stream, and returns the
        /// stream's underlying buffer.
        /// </summary>
        private byte[] GetImageData(string fileName)
        {
            if (!System.IO.File.Exists(fileName))
            {
                return new byte[0];
            }

            Image image = Image.FromFile(fileName);

            System.IO.MemoryStream mStream = new System.IO.MemoryStream();

            image.Save(mStream, System.Drawing.Imaging.ImageFormat.Bmp);

            image.Dispose();

            Byte[] pData = mStream.GetBuffer();

            mStream.Flush();
            mStream.Dispose();

            return pData;
        }

        /// <summary>
        /// Rebuilds every row from the list, in list order and in the column order created by
        /// LoadMultimedia. Each image file is read again on every refresh, so row handles follow
        /// list indexes.
        /// </summary>
        private void DisplayMultiTable(DataTable dt, BindingList<MultiAtr> multiAtrs)
        {
            dt.Clear();
            foreach (var multiAtr in multiAtrs)
            {
                dt.Rows.Add(
                    multiAtr.ID,
                    multiAtr.Path,
                    GetImageData(multiAtr.Path),
                    multiAtr.Desc, 
                    multiAtr.Sort, 
                    multiAtr.Column);
            }
        }

        /// <summary>
        /// First call: creates the six columns, reads the product's TIPMULTI 0 rows in Edit mode,
        /// binds the grid and sets captions, widths and the picture editor. Later calls only
        /// refresh the rows from multiAtrs and return before any grid setup. In New mode nothing is
        /// read, and the list stays as the dialog left it.
        /// </summary>
        private void LoadMultimedia()
        {
            if (dt.Columns.Count > 0)
            {
                DisplayMultiTable(dt, multiAtrs);
                return;
            }
            else
            {
                dt.Columns.Add("ID", typeof(int));
                dt.Columns.Add("Path", typeof(string));
                dt.Columns.Add("Picture", typeof(Byte[]));
                dt.Columns.Add("Desc", typeof(string));
                dt.Columns.Add("Sort", typeof(int));
                dt.Columns.Add("Column", typeof(int));
            }

            if(EditMode == FormEditMode.Edit)
            {

                var query = from v in ctx.Multimedia
                            where v.TIPMULTI == 0 && v.IDMaster == rec.ID
                            select new MultiAtr
                            {
                                ID = v.ID,
                                Path = v.Path,
                                Desc = v.Desc,
                                Sort = v.Sort,
                                Column = v.Column
                            };

                multiAtrs = new BindingList<MultiAtr>(query.ToList());
                DisplayMultiTable(dt, multiAtrs);
            }
             
            gcMulti.DataSource = dt;

            gvMulti.Columns["ID"].Visible = false;
            gvMulti.Columns["Column"].Visible = false;
            gvMulti.Columns["Path"].Visible = false;
            
            gvMulti.Columns["Picture"].Caption = "Slika";
            gvMulti.Columns["Desc"].Caption = "Opis";
            gvMulti.Columns["Sort"].Caption = "Redoslijed";
            gvMulti.Columns["Column"].Caption = "Kolona u ispisu";

            gvMulti.Columns["Desc"].Width = 320;
            gvMulti.Columns["Sort"].Width = 80;
            gvMulti.Columns["Column"].Width = 100;

            var picEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            picEdit.NullText = " ";
            gvMulti.Columns["Picture"].ColumnEdit = picEdit;
            gvMulti.Columns["Picture"].Width = 200;

            // Row height is set to the picture column width (200), so stretched images get a
            // square cell.
            gvMulti.RowHeight = gvMulti.Columns["Picture"].Width;

            picEdit.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        }

        /// <summary>
        /// Reads the product's type-1 attributes, ordered by Sort, only in Edit mode and only while
        /// the grid has no data source. Later visits, and visits after a template insert, rebind
        /// the in-memory list, so unsaved grid edits survive tab switches. A null ImportSpec is
        /// mapped to "" so the later ToString calls on that column get a string.
        /// </summary>
        private void LoadDodAtr()
        {
            if (EditMode == FormEditMode.Edit && gc.DataSource == null)
            {

                var query = from v in ctx.AtrVal
                            where v.TIPATR == 1 && v.IDMaster == rec.ID
                            orderby v.Sort
                            select new DodAtr
                            {
                                ID = v.ID,
                                Name = v.Name,
                                Value = v.Value,
                                Sort = v.Sort,
                                Column = v.Column,
                                ImportSpec = v.ImportSpec == null ? "" : v.ImportSpec
                            };

                dodAtrs = new BindingList<DodAtr>(query.ToList());
            }
            gc.DataSource = dodAtrs;

            gv.Columns["ID"].Visible = false;

            gv.Columns["Name"].Caption = "Naziv";
            gv.Columns["Value"].Caption = "Vrijednost";
            gv.Columns["Sort"].Caption = "Redoslijed";
            gv.Columns["Column"].Caption = "Kolona u ispisu";
            gv.Columns["ImportSpec"].Caption = "Specifikacija za uvoz";

            gv.Columns["Name"].Width = 200;
            gv.Columns["Value"].Width = 320;
            gv.Columns["Sort"].Width = 80;
            gv.Columns["Column"].Width = 100;
            gv.Columns["ImportSpec"].Width = 200;
        }

        /// <summary>
        /// Builds the four search holders and fills every lookup from the read context. Both
        /// packaging holders share one search source instance, limited to VKL 99. The class lookup
        /// uses a reserved filter with "1" and "2".
        /// </summary>
        public override void InitEditors()
        {
            lblNazivCap.Text = "";

            var srcSifa = new SrcRoba() { VKLFrom = 99, VKLTo = 99 };

            edtSIFA_ = new Helper.EditButtonHolder(this, edtSIFA, lblSIFA, srcSifa);
            edtTSIFA_ = new Helper.EditButtonHolder(this, edtTSIFA, lblTSIFA, srcSifa);

            edtPar_Pro_ = new Helper.EditButtonHolder(this, edtPar_Pro, lblParPro, new SrcPartner());
            edtParDob_ = new Helper.EditButtonHolder(this, edtPar_Dob, lblParDob, new SrcPartner());

            Editors.OznWithFilterReserved("VKL", lkpVKL, ctxRead, new List<string>() { "1", "2" });
            Editors.Ozn("JM", lkpJM, ctxRead);
            Editors.Ozn("IAKT", lkpIAKT, ctxRead);
            Editors.Ozn("IASR", lkpIASR, ctxRead);
            Editors.Ozn("DN", lkpATEST, ctxRead);
            Editors.Ozn("DN", lkpPET, ctxRead);
            Editors.Klas(lkpGrupa, ctxRead, KLSTIP.Roba);
            Editors.Org(lkpOJ, ctxRead, 4, 4);
            Editors.Porez(lkpPorezDet, ctxRead);
            Editors.Tar(lkpTAR, ctxRead);
            
            // Pre-selects a tax detail from the cached option when it is set. A missing or empty
            // option leaves the lookup empty, and text that is not numeric makes Convert.ToInt32
            // throw.
            var set = Cfg.Instance.Cache.GetOpc("IDPorezDet");
            if (!string.IsNullOrEmpty(set))
            {
                lkpPorezDet.EditValue = Convert.ToInt32(set);
            }
        }

        /// <summary>
        /// In Edit mode, finds the record by IDRec, copies its fields into the editors, then loads
        /// and shows the latest base-catalogue price. In New mode, stamps the company ID and
        /// applies defaults. In both modes the four linked IDs (unit packaging, transport
        /// packaging, supplier, producer) are passed with their holders to valMax with nulls
        /// allowed, and the packaging explanation is then rendered.
        /// </summary>
        public override void LoadRecord()
        {
            valMax = new FenneLiaVal(ctx);

            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Roba.Find(IDRec);
                lkpVKL.EditValue = rec.VKL;
                lkpJM.EditValue = rec.JM;
                lkpIAKT.EditValue = rec.IAKT;
                lkpIASR.EditValue = rec.IASR;
                lkpATEST.EditValue = rec.ATEST;
                lkpPET.EditValue = rec.PET;
                lkpOJ.EditValue = rec.IDOrg;
                lkpGrupa.EditValue = rec.IDKlas;

                txtIDENT.Text = rec.IDENT.ToString();
                txtNaziv.Text = rec.Naziv;
                txtEAN.Text = rec.EAN.ToString();
                txtEANPRO.Text = rec.EAN_PRO.ToString();
                // Shown with SetIntAllowEmpty and read back with GetIntAllowEmpty in SaveRecord,
                // so the two stay paired.
                txtBJTP.Text = rec.BJTP.SetIntAllowEmpty();
                txtTBJTP.Text = rec.TBJTP.SetIntAllowEmpty();
                txtNeto.Text = rec.NETO.ToString();
                txtBruto.Text = rec.BRUTO.ToString();
                txtLit.Text = rec.LIT.ToString();
                txtRok.Text = rec.ROK.ToString();

                // GetKat throws when no base catalogue exists, which stops the load before the
                // price fields are shown.
                GetKat();
                DisplayUvj();

                memOpis.Text = rec.Opis;
                lkpTAR.EditValue = rec.IDTar;

                // The code can be set only for new records.
                txtIDENT.Enabled = false;
            }
            else
            {
                rec.IDPod = Cfg.Instance.IDPod;

                SetDefaults();
            }
           

            valMax.GetRoba(new CALNELIA.Validation.ValParamObject { Val = rec.IDRobaAmb, Param = new object[] { edtSIFA_, NullBehaviour.Allow } });
            valMax.GetRoba(new CALNELIA.Validation.ValParamObject { Val = rec.IDRobaPak, Param = new object[] { edtTSIFA_, NullBehaviour.Allow } });
            valMax.GetPartner(new CALNELIA.Validation.ValParamObject { Val = rec.IDPartner_DOB, Param = new object[] { edtParDob_, NullBehaviour.Allow } });
            valMax.GetPartner(new CALNELIA.Validation.ValParamObject { Val = rec.IDPartner_PRO, Param = new object[] { edtPar_Pro_, NullBehaviour.Allow } });

            DisplayAmbalazaObjasnjenje();
        }

        /// <summary>
        /// Finds the base catalogue for the primary currency, UVJPOR 1 and the current company. If
        /// there is none, it logs the error and throws, which aborts both LoadRecord and PostSave.
        /// The price row is the newest one by Datum for this product in that catalogue. Both
        /// lookups run only while their field is null.
        /// </summary>
        private void GetKat()
        {
            if (kat == null)
            {
                int uvjPor = 1;
                kat = ctx.Kat.FirstOrDefault(x => x.IDVal == Cfg.Instance.PrimValID && x.UVJPOR == uvjPor && x.IDPod == Cfg.Instance.IDPod);

                if (kat == null)
                {
                    string err = "Nema osnovnog kataloga za primarnu valutu!";
                    Cfg.Log(Module, err);
                    throw new Exception(err);
                }
            }

            if (uvj == null)
            {
                uvj = ctx.Uvj.Where(x => x.IDPod == Cfg.Instance.IDPod && x.IDKat == kat.ID && x.IDRoba == rec.ID).OrderByDescending(x => x.Datum).FirstOrDefault();
            }
        }

        /// <summary>
        /// With no price row, the price, discount and tax fields keep whatever they already hold.
        /// </summary>
        private void DisplayUvj()
        {
            if (uvj != null)
            {
                txtCijena.Text = uvj.Cijena.ToString();
                txtRabatPosto.Text = uvj.RabatPosto.ToString();
                lkpPorezDet.EditValue = uvj.IDPorezDet;
            }
        }

        /// <summary>
        /// Default values for a new record. The group lookup takes the company's Roba class with
        /// code "0000" and PROM 3, and First throws if no such class exists. The four linked IDs
        /// are nulled so LoadRecord fills the holders as empty.
        /// </summary>
        private void SetDefaults()
        {
            //vrsta robe
            int klstip = (int)KLSTIP.Roba;
            int prom = 3;
            lkpVKL.EditValue = (int)VKL.TrgovackaRoba;
            lkpGrupa.EditValue = ctxRead.Klas.Where(x => x.IDPod == Cfg.Instance.IDPod
                                                          && x.PROM == prom
                                                          && x.KLSTIP == klstip
                                                          && x.Sifra == "0000").First().ID;
            lkpIASR.EditValue = (int)Enums.IASR.AsortimanmPrimarno;
            lkpATEST.EditValue = (int)DN.Ne;
            lkpPET.EditValue = (int)DN.Ne;
            lkpOJ.EditValue = null;
            txtCijena.Text = "0";
            txtRabatPosto.Text = "0";
            lkpJM.EditValue = (int)Enums.JM.KOM;
            lkpIAKT.EditValue = (int)Enums.IAKT.Aktivan;

            rec.IDPartner_DOB = null;
            rec.IDPartner_PRO = null;
            rec.IDRobaAmb = null;
            rec.IDRobaPak = null;
            txtBJTP.Text = "";
            txtTBJTP.Text = "";
            txtNeto.Text = "0";
            txtBruto.Text = "0";
            txtLit.Text = "0";
            txtRok.Text = "0";

            txtEAN.Text = "";
            txtEANPRO.Text = "";

            ProposeIDENT();
        }

        /// <summary>
        /// Proposes the next code from the row with the highest ID, not the highest code. If that
        /// row's code is numeric it adds one, for example "1045" becomes "1046". If the table is
        /// empty or the code is not numeric, the box stays empty. The local rec hides the rec
        /// field.
        /// </summary>
        private void ProposeIDENT()
        {
            var rec = ctxRead.Roba.OrderByDescending(x => x.ID).Take(1).FirstOrDefault();

            if (rec != null)
            {
                if (rec.IDENT.IsInt().IsValid)
                {
                    txtIDENT.Text = (Convert.ToInt32(rec.IDENT) + 1).ToString();
                    return;
                }
            }
        }

        private int GetNepoznatOJ()
        {
            var org = ctx.Org.Where(x => x.IDPod == Cfg.Instance.IDPod && x.OJ == (int)OJ.Nepoznato).FirstOrDefault();
            return org.ID;
        }

        private int GetNepoznataRoba()
        {
            var rec = ctxRead.Roba.Where(x => x.IDENT == "0" && x.IDPod == Cfg.Instance.IDPod).FirstOrDefault();
            return rec.ID;
        }

        private int GetNepoznatiPartner()
        {
            var rec = ctxRead.Partner.Where(x => x.SIFF == "0").FirstOrDefault();
            return rec.ID;
        }

        public override void GetEntityRecVal()
        {
            this.EntityRec = rec;
        }

        public override void PreValidation()
        {

        }

        /// <summary>
        /// Copies editor values into rec and reports success; it does not call SaveChanges. New
        /// records first pass a name-uniqueness check. On failure the error is shown and false is
        /// returned before rec is added to the context. A value that does not parse (for example a
        /// blank net field) makes the Convert calls throw.
        /// </summary>
        public override bool SaveRecord()
        {
            if (EditMode == FormEditMode.New)
            {
                var isUnique = valMax.IsRobaNameUnique(new CALNELIA.Validation.ValParamObject { Val = txtNaziv.Text });
                if (!isUnique.IsValid)
                {
                    Util.MBoxErr(isUnique.Error);
                    return false;
                }
            }

            if (EditMode == FormEditMode.New)
                ctx.Roba.Add(rec);

            rec.VKL = Convert.ToInt32(lkpVKL.EditValue);
            rec.JM = Convert.ToInt32(lkpJM.EditValue);
            rec.IAKT = Convert.ToInt32(lkpIAKT.EditValue);
            rec.IDKlas = Convert.ToInt32(lkpGrupa.EditValue);
            rec.IASR = Convert.ToInt32(lkpIASR.EditValue);
            rec.ATEST = Convert.ToInt32(lkpATEST.EditValue);
            rec.PET = Convert.ToInt32(lkpPET.EditValue);

            // The warehouse is stored as null when the lookup holds null or an empty string, and
            // as its integer ID otherwise.
            if (lkpOJ.EditValue != null)
            {
                if (lkpOJ.EditValue.ToString().Length == 0)
                {
                    rec.IDOrg = null;
                }
                else
                {
                    rec.IDOrg = Convert.ToInt32(lkpOJ.EditValue);
                }
            }
            else
            {
                rec.IDOrg = null;
            }

            // GetValAllowNull turns an empty holder into a null foreign key.
            rec.IDRobaAmb = edtSIFA_.IDRec.GetValAllowNull();
            rec.IDRobaPak = edtTSIFA_.IDRec.GetValAllowNull();
            rec.IDPartner_DOB = edtParDob_.IDRec.GetValAllowNull();
            rec.IDPartner_PRO = edtPar_Pro_.IDRec.GetValAllowNull();

            rec.IDENT = txtIDENT.Text;
            rec.Naziv = txtNaziv.Text;
            rec.NETO = Convert.ToDecimal(txtNeto.Text);
            rec.EAN = txtEAN.Text;
            rec.EAN_PRO = txtEANPRO.Text;
            rec.BJTP = txtBJTP.Text.GetIntAllowEmpty();
            rec.TBJTP = txtTBJTP.Text.GetIntAllowEmpty();
            rec.BRUTO = Convert.ToDecimal(txtBruto.Text);
            rec.LIT = Convert.ToDecimal(txtLit.Text);
            rec.ROK = Convert.ToInt32(txtRok.Text);

            rec.Opis = memOpis.Text;

            if (lkpTAR.EditValue == null)
            {
                rec.IDTar = null;
            }
            else
            {
                rec.IDTar = Convert.ToInt32(lkpTAR.EditValue);
            }
            // Audit stamp set on every save, in both modes.
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;

            // RecData hands the saved entity back to the base form.
            this.RecData = rec;
            return true;
        }

        private void SaveCorrections()
        {
            if (rec.VKL == (int)VKL.Usluge || rec.VKL == (int)VKL.UslugeTrosak)
            {
                rec.LIT = 0;
                rec.NETO = 0;
                rec.BRUTO = 0;
                lkpATEST.EditValue = (int)DN.Ne;
                lkpPET.EditValue = (int)DN.Ne;
            }

            if (rec.JM == (int)Enums.JM.KOM)
            {
                rec.LIT = 1;
            }

            if (rec.JM == (int)Enums.JM.KG)
            {
                rec.NETO = 1;
            }
        }

        /// <summary>
        /// Writes the dependent rows and commits everything. The base-catalogue price row is
        /// inserted when none exists, with Datum from NullifyDate, and updated in place otherwise.
        /// Attribute and multimedia rows follow, and ctx.SaveChanges commits these together with
        /// the earlier deletes and the template removals. rec.ID is used as the foreign key for the
        /// new rows.
        /// </summary>
        public override void PostSave()
        {
            GetKat();

            if (uvj == null)
            {
                ctx.Uvj.Add(new Model.Uvj
                {
                    Cijena = Convert.ToDecimal(txtCijena.Text),
                    Datum = DateTime.Now.NullifyDate(),
                    IDPod = Cfg.Instance.IDPod,
                    IDKat = kat.ID,
                    IDPorezDet = Convert.ToInt32(lkpPorezDet.EditValue),
                    IDRoba = rec.ID,
                    SysTime = DateTime.Now,
                    SysUser = Cfg.Instance.IDUsr,
                    RabatPosto = Convert.ToDecimal(txtRabatPosto.Text)
                });
            }
            else
            {
                uvj.Cijena = Convert.ToDecimal(txtCijena.Text);
                uvj.RabatPosto = Convert.ToDecimal(txtRabatPosto.Text);
                uvj.IDPorezDet = Convert.ToInt32(lkpPorezDet.EditValue);
            }

            SaveDodAtr();
            SaveMultiAtr();

            ctx.SaveChanges();
        }

        /// <summary>
        /// Uses the focused row handle as the index into multiAtrs. This depends on
        /// DisplayMultiTable having added the rows in list order. A stored row (ID above -1) is
        /// also marked for removal in the context, and the removal is committed in PostSave.
        /// </summary>
        private void DelMultiAtr()
        {
            if (gvMulti.FocusedRowHandle < 0)
            {
                Util.MBoxErr("Morate izabrati redak za brisanje!");
                return;
            }
            var id = multiAtrs[gvMulti.FocusedRowHandle].ID;
            if (id > -1)
            {
                ctx.Multimedia.Remove(ctx.Multimedia.Find(id));
            }

            multiAtrs.RemoveAt(gvMulti.FocusedRowHandle);
            gvMulti.DeleteRow(gvMulti.FocusedRowHandle);
        }

        /// <summary>
        /// A row whose ID is null (for example an uninitialised new row) is only removed from the
        /// grid. A row with ID -1 was never stored, so only the grid row goes. A stored row is
        /// marked for removal in the context as well.
        /// </summary>
        private void DelDodAtr()
        {
            if (gv.FocusedRowHandle < 0)
            {
                Util.MBoxErr("Morate izabrati redak za brisanje!");
                return;
            }

            var x = gv.GetFocusedRowCellValue("ID");

            if (x == null)
            {
                gv.DeleteRow(gv.FocusedRowHandle);
                return;
            }

            var id = Convert.ToInt32(x);

            if (id > -1)
                ctx.AtrVal.Remove(ctx.AtrVal.Find(id));

            gv.DeleteRow(gv.FocusedRowHandle);
        }

        /// <summary>
        /// Walks the list in order. Items with an ID below -1 are skipped, ID -1 is inserted as a
        /// new TIPMULTI 0 row linked to rec.ID, and any other ID updates the tracked row found by
        /// Find. An ID that Find cannot resolve is ignored.
        /// </summary>
        private void SaveMultiAtr()
        {
            for (int i = 0; i < multiAtrs.Count; i++)
            {
                var m = multiAtrs[i];
                if (m.ID < -1) continue;

                m.Path.TrimToLen(2000);
                m.Desc.TrimToLen(2000);

                if (m.ID == -1)
                {
                    var m_ = new Multimedia
                    {
                        Column = 0,
                        Desc = m.Desc,
                        Path = m.Path,
                        IDMaster = rec.ID,
                        TIPMULTI = 0,
                        Reserved = "",
                        Sort = m.Sort,
                        SysTime = DateTime.Now,
                        SysUser = Cfg.Instance.IDUsr
                    };

                    ctx.Multimedia.Add(m_);
                }
                else
                {
                    var m_ = ctx.Multimedia.Find(m.ID);

                    if (m_ != null)
                    {
                        m_.Desc = m.Desc;
                        m_.Path = m.Path;
                        m_.Sort = m.Sort;
                        m_.Column = m.Column;
                        m_.SysUser = Cfg.Instance.IDUsr;
                    }
                }
            }
        }

        /// <summary>
        /// Commits the open cell edit first, then collects each row's ImportSpec with its row index
        /// and an empty Val. Rows with a null ID are skipped. When TextChunkImporter.Parse
        /// succeeds, each parsed Val is written back into the Value cell of its RowNum, leaving the
        /// other columns alone.
        /// </summary>
        private void ImportSpecFromTxt()
        {
            var importLines = new List<ImportLine>();
            gv.CloseEditor();
            gv.UpdateCurrentRow();
            for (int i = 0; i < gv.RowCount; i++)
            {
                var _id = gv.GetRowCellValue(i, "ID");

                if (_id == null) continue;
                var id = Convert.ToInt32(_id);

                var _name = gv.GetRowCellValue(i, "Name").ToString().TrimToLen(100);
                var _value = gv.GetRowCellValue(i, "Value").ToString().TrimToLen(2000);

                string impSpec = gv.GetRowCellValue(i, "ImportSpec").ToString().TrimToLen(100);

                importLines.Add(new ImportLine
                {
                    Spec = impSpec,
                    Val = "",
                    RowNum = i
                });
            }
            var imp = new TextChunkImporter(importLines);
            if (imp.Parse())
            {
                foreach (var l in imp.importSpec)
                {
                    gv.SetRowCellValue(l.RowNum, "Value", l.Val);
                }
            }
        }

        /// <summary>
        /// Commits the pending grid edit, then saves each row. Name and spec are cut to 100
        /// characters and value to 2000. ID -1 rows are added as new type-1 attributes of rec, and
        /// other IDs update the tracked row if it is found. Rows with a null ID are skipped, and
        /// deleted rows were already removed by DelDodAtr.
        /// </summary>
        private void SaveDodAtr()
        {
            gv.CloseEditor();
            gv.UpdateCurrentRow();
            for (int i = 0; i < gv.RowCount; i++)
            {
                var _id = gv.GetRowCellValue(i, "ID");

                if (_id == null) continue;
                var id = Convert.ToInt32(_id);

                var _name = gv.GetRowCellValue(i, "Name").ToString().TrimToLen(100);
                var _value = gv.GetRowCellValue(i, "Value").ToString().TrimToLen(2000);

                string impSpec = gv.GetRowCellValue(i, "ImportSpec").ToString().TrimToLen(100);
                int sort = Convert.ToInt32(gv.GetRowCellValue(i, "Sort"));
                int column = Convert.ToInt32(gv.GetRowCellValue(i, "Column"));

                if (id == -1)
                {
                    var atr = new AtrVal
                    {
                        ID = id,
                        IDMaster = rec.ID,
                        TIPATR = 1,
                        Name = _name,
                        Value = _value,
                        Sort = sort,
                        Column = column,
                        ImportSpec = impSpec,
                        SysTime = DateTime.Now,
                        SysUser = Cfg.Instance.IDUsr
                    };

                    ctx.AtrVal.Add(atr);
                }
                else
                {
                    var atr = ctx.AtrVal.Find(id);
                    if (atr != null)
                    {
                        atr.Name = _name;
                        atr.Value = _value;
                        atr.Sort = sort;
                        atr.Column = column;
                        atr.ImportSpec = impSpec;
                        atr.SysUser = Cfg.Instance.IDUsr;
                    }
                }
            }
        }

        public override void SetValidators()
        {
            // EnableAllowFocusChange runs validation when a control is left, but still lets focus
            // move away from an invalid control.
            AutoValidate = AutoValidate.EnableAllowFocusChange;

            Dictionary<BaseEdit, List<ValItem>> valEvents = new Dictionary<BaseEdit, List<ValItem>>();

            // The code is checked only for new records, since it is locked in Edit mode. It must
            // be 2 to 20 characters long and pass ExistNotRoba.
            if (EditMode == FormEditMode.New)
            {
                valEvents.Add(txtIDENT, new List<ValItem>()
                {
                    new ValItem(rules.MinMax, "", new ValParamObject{Min = 2, Max = 20}),
                    new ValItem(rules.CheckFunc, "", new ValParamObject(valMax.ExistNotRoba))
                });
            }

            valEvents.Add(txtNaziv, new List<ValItem>()
            {
                new ValItem(rules.MinMax, "", new ValParamObject{Min = 3, Max = 100}),
            });

            valEvents.Add(txtCijena, new List<ValItem>()
            {
                new ValItem(rules.IsDecimal, "", new ValParamObject{Min = 0, Max = 99999})
            });

            valEvents.Add(txtRabatPosto, new List<ValItem>()
            {
                new ValItem(rules.IsStopa, "", new ValParamObject{Min = 0, Max = 99})
            });

            valEvents.Add(lkpPorezDet, new List<ValItem>()
            {
                new ValItem(rules.LkpNotNull, "")
            });

            valEvents.Add(txtEAN, new List<ValItem>()
            {
                new ValItem(rules.CheckFunc, "", new ValParamObject{CustomFunc = valMax.IsEanGtin}),
            });

            valEvents.Add(txtEANPRO, new List<ValItem>()
            {
                new ValItem(rules.CheckFunc, "", new ValParamObject{CustomFunc = valMax.IsEanGtin}),
            });

            // Gross must be a decimal and must pass BrutoGTENeto, which is given both the gross
            // and net editors.
            valEvents.Add(txtBruto, new List<ValItem>()
            {
                new ValItem(rules.IsDecimal, ""),
                new ValItem(rules.CheckFunc, "", new ValParamObject{CustomFunc = valMax.BrutoGTENeto, Param = new object[]{ txtBruto, txtNeto}})
            });

            List<GridLookUpEdit> lkpsGridLookUpEdit = new List<GridLookUpEdit>
            {
                lkpATEST,
                lkpIASR,
                lkpJM,
                lkpPET,
                lkpVKL, 
            };

            // Each of these five lookups must hold a value, while the warehouse lookup below may
            // stay empty.
            foreach (var l in lkpsGridLookUpEdit)
            {
                valEvents.Add(l, new List<ValItem>()
                {
                    new ValItem(rules.LkpNotNull),
                });
            }

            valEvents.Add(lkpOJ, new List<ValItem>()
            {
                new ValItem(rules.LkpAllowNull)
            });

            List<TextEdit> txtsDecimal = new List<TextEdit>
            {
                txtNeto,
                txtLit 
            };

            foreach (var t in txtsDecimal)
            {
                valEvents.Add(t, new List<ValItem>()
                {
                    new ValItem(rules.IsDecimal)
                });
            }

            List<TextEdit> txtsInt = new List<TextEdit>
            { 
                txtRok 
            };

            foreach (var t in txtsInt)
            {
                valEvents.Add(t, new List<ValItem>()
                {
                    new ValItem(rules.IsInt)
                });
            }

            // Packaging counts use form-local checks, because their rules depend on the packaging
            // code editors.
            valEvents.Add(txtBJTP, new List<ValItem>()
            {
                new ValItem(ChkBJTP)
            });

            valEvents.Add(txtTBJTP, new List<ValItem>()
            {
                new ValItem(ChkTBJTP)
            });


            // Both packaging codes go through CheckRobaVKLAllowNull with VKL.Ambalaza as both
            // bounds, and an empty code is allowed. The transport code must also pass ChkTSIFA and
            // must differ from the unit packaging code.
            valEvents.Add(edtSIFA, new List<ValItem>()
            {
                new ValItem(rules.CheckFunc, "", new ValParamObject{CustomFunc = valMax.CheckRobaVKLAllowNull, Param = new object[]{ edtSIFA_, (int)VKL.Ambalaza, (int)VKL.Ambalaza } })
            });

            valEvents.Add(edtTSIFA, new List<ValItem>()
            {
                new ValItem(rules.CheckFunc, "", new ValParamObject{CustomFunc = valMax.CheckRobaVKLAllowNull, Param = new object[]{ edtTSIFA_, (int)VKL.Ambalaza, (int)VKL.Ambalaza } }),
                new ValItem(ChkTSIFA),
                new ValItem(rules.CheckFunc, "", new ValParamObject{CustomFunc = valMax.ButtonEditCantBeSame, Param = new object[]{edtSIFA} })
            });

            valEvents.Add(edtPar_Dob, new List<ValItem>()
            {
                new ValItem(rules.CheckFunc, "", new ValParamObject{CustomFunc = valMax.CheckPartnerAllowNull, Param = new object[]{edtParDob_} })
            });

            valEvents.Add(edtPar_Pro, new List<ValItem>()
            {
                new ValItem(rules.CheckFunc, "", new ValParamObject{CustomFunc = valMax.CheckPartnerAllowNull, Param = new object[]{edtPar_Pro_} })
            });

            valEvents.Add(memOpis, new List<ValItem>()
            {
                new ValItem(rules.MinMax, "", new ValParamObject{Min = 0, Max = 2000})
            });

            // The engine gets the editor-to-rules map, and the tab control is handed to it as
            // well.
            val = new ValidationEngine(this, valEvents);
            val.TabCtrl = mainTab;
        }

        /// <summary>
        /// The toolbars share the main bar manager's image list. IndexOfKey returns -1 for an
        /// unknown key, which leaves a button without an icon. BeginGroup draws a separator before
        /// the multimedia delete button.
        /// </summary>
        private void LoadIcons()
        {
            barMy.Images = barMgr.Images;
            var imgL = Cfg.Instance.ButtonImages;

            btnDel.ImageIndex = imgL.Images.IndexOfKey("del");
            btnInsertFromTemplate.ImageIndex = imgL.Images.IndexOfKey("atr");
            btnImportTxt.ImageIndex = imgL.Images.IndexOfKey("new window");

            btnMultiAdd.ImageIndex = imgL.Images.IndexOfKey("add");
            btnMultiDel.ImageIndex = imgL.Images.IndexOfKey("del");
            btnMultiEdit.ImageIndex = imgL.Images.IndexOfKey("edit");

            btnMultiDel.Links[0].BeginGroup = true;
        }

        /// <summary>
        /// The new-item row at the bottom is how users add attributes, and it raises InitNewRow,
        /// which sets the defaults.
        /// </summary>
        private void SetGrid()
        {
            gv.OptionsView.ColumnAutoWidth = false;
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        }

        /// <summary>
        /// The multimedia grid is read-only, so every change goes through the EditRobaMultimedia
        /// dialog.
        /// </summary>
        private void SetGridMulti()
        {
            gvMulti.OptionsView.ColumnAutoWidth = false;
            gvMulti.OptionsView.ShowGroupPanel = false;
            gvMulti.OptionsBehavior.Editable = false;
            gvMulti.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gvMulti.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvMulti.OptionsSelection.EnableAppearanceFocusedRow = false;
        }

        #region Validatori

        /// <summary>
        /// When the unit packaging editor is disabled, the count is cleared and accepted. With an
        /// empty code the count is cleared. With a code present the count must be an integer, so
        /// for example "12" passes and "1,5" fails.
        /// </summary>
        private ModelResult ChkBJTP(object sender, ValParamObject v)
        {
            if (!edtSIFA.Enabled)
            {
                txtBJTP.Text = "";
                return new ModelResult(true);
            }

            if (edtSIFA.Text.Trim().Length == 0)
            {
                txtBJTP.Text = "";
            }
            if (edtSIFA.Text.Trim().Length > 0)
            {
                var res = txtBJTP.Text.IsInt();
                if (!res.IsValid)
                {
                    return new ModelResult(res.Error);
                }
            }
            return new ModelResult(true);
        }

        /// <summary>
        /// Same rule for the transport count, except that an empty code does not clear it here;
        /// ChkTSIFA does that.
        /// </summary>
        private ModelResult ChkTBJTP(object sender, ValParamObject v)
        {
            if (!edtTSIFA.Enabled)
            {
                txtTBJTP.Text = "";
                return new ModelResult(true);
            }

            if (edtTSIFA.Text.Trim().Length > 0)
            {
                var res = txtTBJTP.Text.IsInt();
                if (!res.IsValid)
                {
                    return new ModelResult(res.Error);
                }
            }
            return new ModelResult(true);
        }

        /// <summary>
        /// Clears the count of whichever packaging code is empty. While packaging is enabled, a
        /// transport code without a unit packaging code is rejected.
        /// </summary>
        private ModelResult ChkTSIFA(object sender, ValParamObject v)
        {
            if (edtSIFA.Text.Trim().Length == 0)
            {
                txtBJTP.Text = "";
            }
            if (edtTSIFA.Text.Trim().Length == 0)
            {
                txtTBJTP.Text = "";
            }

            if (!edtSIFA.Enabled)
            {
                return new ModelResult(true);
            }
            else
            {
                if (edtTSIFA.Text.Trim().Length > 0 && edtSIFA.Text.Trim().Length == 0)
                {
                    return new ModelResult("Prije unosa transportne, potrebno je unijeti i jediničnu ambalažu!");
                }
            }
            return new ModelResult(true);
        }
        #endregion

        /// <summary>
        /// KG forces net and gross to 1, and KOM forces litres to 1, overwriting what the user
        /// typed. Other units leave the fields alone.
        /// </summary>
        private void ChgBrutoNeto()
        {
            if ((int)lkpJM.EditValue == (int)Enums.JM.KG)
            {
                txtNeto.Text = "1";
                txtBruto.Text = "1";
            }
            if ((int)lkpJM.EditValue == (int)Enums.JM.KOM)
            {
                txtLit.Text = "1";
            }
        }

        /// <summary>
        /// Builds "1 &lt;transport&gt; = &lt;TBJTP&gt; &lt;unit packaging&gt; = &lt;BJTP×TBJTP&gt;
        /// &lt;unit&gt;" from whichever codes are present. For example, with TBJTP 10 and BJTP 6
        /// the totals read "= 10" and "= 60". Counts that do not parse are taken as 0, and N0
        /// formats without decimals using group separators.
        /// </summary>
        private void DisplayAmbalazaObjasnjenje()
        {
            lblAmbExplain.Text = "Ambalaža nije definirana";
            decimal.TryParse(txtBJTP.Text, out decimal bjtp);
            decimal.TryParse(txtTBJTP.Text, out decimal tbjtp);

            var refA = edtSIFA_.Rec;
            var refT = edtTSIFA_.Rec;

            var str = "";

            if (edtTSIFA.Text.Trim() != "")
            {
                str = "1 " + lblTSIFA.Text + " = " + tbjtp.ToString("N0");
            }
            if (edtSIFA.Text.Trim() != "")
            {
                str = str + " " + lblSIFA.Text + " = " + (bjtp * tbjtp).ToString("N0") + " " + SafeJm(lkpJM.Text);
            }
            lblAmbExplain.Text = str;
        }

        /// <summary>
        /// Lookup text longer than three characters loses its first three characters and is
        /// trimmed, for example "12 kom" gives "kom". Shorter text is returned unchanged.
        /// </summary>
        private string SafeJm(string jm)
        {
            if (jm.Length > 3)
            {
                return jm.Substring(3).Trim();
            }
            return jm;
        }

        /// <summary>
        /// Both standalone dock controls must belong to barMy, because bar1 and barMulti are set to
        /// dock into them.
        /// </summary>
        public void AssignStandaloneDockCtrl()
        {
            barMy.DockControls.Add(standaloneBarDockControl1);
            barMy.DockControls.Add(standaloneMultimedia);
        }

        private void mainTab_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the components container, which owns barMy, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit txtIDENT;
        private DevExpress.XtraEditors.LabelControl lblIDENT;
        private DevExpress.XtraEditors.TextEdit txtNaziv;
        private DevExpress.XtraEditors.LabelControl lbNaziv;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.GridLookUpEdit lkpVKL;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GridLookUpEdit lkpJM;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit txtBJTP;
        private DevExpress.XtraEditors.TextEdit txtTBJTP;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.GridLookUpEdit lkpOJ;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit txtEAN;
        private DevExpress.XtraTab.XtraTabControl mainTab;
        private DevExpress.XtraTab.XtraTabPage tabPageOsnovno;
        private DevExpress.XtraTab.XtraTabPage tabPageNabava;
        private DevExpress.XtraTab.XtraTabPage tabPageOstalo;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblTSIFA;
        private DevExpress.XtraEditors.LabelControl lblSIFA;
        private DevExpress.XtraEditors.ButtonEdit edtTSIFA;
        private DevExpress.XtraEditors.ButtonEdit edtSIFA;
        private DevExpress.XtraEditors.LabelControl lblParDob;
        private DevExpress.XtraEditors.LabelControl lblParPro;
        private DevExpress.XtraEditors.ButtonEdit edtPar_Dob;
        private DevExpress.XtraEditors.ButtonEdit edtPar_Pro;
        private DevExpress.XtraTab.XtraTabPage tabPageCijena;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPorezDet;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TextEdit txtRabatPosto;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.TextEdit txtCijena;
        private DevExpress.XtraEditors.LabelControl lblCijenaCaption;
        private DevExpress.XtraEditors.TextEdit txtNeto;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtBruto;
        private DevExpress.XtraEditors.LabelControl lbBruto;
        private DevExpress.XtraEditors.TextEdit txtLit;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit txtEANPRO;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GridLookUpEdit lkpGrupa;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraEditors.GridLookUpEdit lkpIAKT;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.GridLookUpEdit lkpIASR;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView13;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.GridLookUpEdit lkpATEST;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView15;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.GridLookUpEdit lkpPET;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit txtRok;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.GridLookUpEdit lkpTAR;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraEditors.MemoEdit memOpis;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblAmbExplain;
        private DevExpress.XtraEditors.LabelControl lblNazivCap;
        private DevExpress.XtraTab.XtraTabPage tabPageDodAtr;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarManager barMy;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnDel;
        private DevExpress.XtraBars.BarButtonItem btnInsertFromTemplate;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraGrid.Views.Grid.GridView gv;
        private DevExpress.XtraTab.XtraTabPage tabPageMultimedia;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneMultimedia;
        private DevExpress.XtraBars.Bar barMulti;
        private DevExpress.XtraBars.BarButtonItem btnMultiAdd;
        private DevExpress.XtraBars.BarButtonItem btnMultiDel;
        private DevExpress.XtraGrid.GridControl gcMulti;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMulti;
        private DevExpress.XtraBars.BarButtonItem btnMultiEdit;
        private DevExpress.XtraBars.BarButtonItem btnImportTxt;

        /// <summary>
        /// Designer layout of the six tab pages, editors, grids and the two toolbars. Each
        /// BeginInit and SuspendLayout at the top is matched by an EndInit or ResumeLayout at the
        /// end, so properties set in between are applied together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtIDENT = new DevExpress.XtraEditors.TextEdit();
            this.lblIDENT = new DevExpress.XtraEditors.LabelControl();
            this.txtNaziv = new DevExpress.XtraEditors.TextEdit();
            this.lbNaziv = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lkpVKL = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lkpJM = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txtBJTP = new DevExpress.XtraEditors.TextEdit();
            this.txtTBJTP = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.lkpOJ = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView10 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.txtEAN = new DevExpress.XtraEditors.TextEdit();
            this.mainTab = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageOsnovno = new DevExpress.XtraTab.XtraTabPage();
            this.lkpIAKT = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lkpGrupa = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPageCijena = new DevExpress.XtraTab.XtraTabPage();
            this.lblCijenaCaption = new DevExpress.XtraEditors.LabelControl();
            this.lkpPorezDet = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.txtRabatPosto = new DevExpress.XtraEditors.TextEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.txtCijena = new DevExpress.XtraEditors.TextEdit();
            this.tabPageNabava = new DevExpress.XtraTab.XtraTabPage();
            this.lblAmbExplain = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.lkpIASR = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView13 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.lkpATEST = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView15 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.lkpPET = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView14 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.txtRok = new DevExpress.XtraEditors.TextEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.txtEANPRO = new DevExpress.XtraEditors.TextEdit();
            this.lblParDob = new DevExpress.XtraEditors.LabelControl();
            this.lblParPro = new DevExpress.XtraEditors.LabelControl();
            this.edtPar_Dob = new DevExpress.XtraEditors.ButtonEdit();
            this.edtPar_Pro = new DevExpress.XtraEditors.ButtonEdit();
            this.lblTSIFA = new DevExpress.XtraEditors.LabelControl();
            this.lblSIFA = new DevExpress.XtraEditors.LabelControl();
            this.edtTSIFA = new DevExpress.XtraEditors.ButtonEdit();
            this.edtSIFA = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tabPageOstalo = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.lkpTAR = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.memOpis = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtNeto = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtBruto = new DevExpress.XtraEditors.TextEdit();
            this.lbBruto = new DevExpress.XtraEditors.LabelControl();
            this.txtLit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.tabPageDodAtr = new DevExpress.XtraTab.XtraTabPage();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.tabPageMultimedia = new DevExpress.XtraTab.XtraTabPage();
            this.gcMulti = new DevExpress.XtraGrid.GridControl();
            this.gvMulti = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.standaloneMultimedia = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.lblNazivCap = new DevExpress.XtraEditors.LabelControl();
            this.barMy = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnDel = new DevExpress.XtraBars.BarButtonItem();
            this.btnInsertFromTemplate = new DevExpress.XtraBars.BarButtonItem();
            this.btnImportTxt = new DevExpress.XtraBars.BarButtonItem();
            this.barMulti = new DevExpress.XtraBars.Bar();
            this.btnMultiAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnMultiEdit = new DevExpress.XtraBars.BarButtonItem();
            this.btnMultiDel = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtIDENT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVKL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpJM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBJTP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTBJTP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpOJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEAN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTab)).BeginInit();
            this.mainTab.SuspendLayout();
            this.tabPageOsnovno.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpIAKT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpGrupa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            this.tabPageCijena.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPorezDet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRabatPosto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCijena.Properties)).BeginInit();
            this.tabPageNabava.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpIASR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpATEST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPET.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRok.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEANPRO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPar_Dob.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPar_Pro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTSIFA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSIFA.Properties)).BeginInit();
            this.tabPageOstalo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpTAR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memOpis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNeto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBruto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLit.Properties)).BeginInit();
            this.tabPageDodAtr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            this.tabPageMultimedia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMulti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMulti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMy)).BeginInit();
            this.SuspendLayout();
            // 
            // txtIDENT
            // 
            this.txtIDENT.Location = new System.Drawing.Point(174, 30);
            this.txtIDENT.Name = "txtIDENT";
            this.txtIDENT.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtIDENT.Properties.Appearance.Options.UseBackColor = true;
            this.txtIDENT.Size = new System.Drawing.Size(86, 20);
            this.txtIDENT.TabIndex = 0;
            // 
            // lblIDENT
            // 
            this.lblIDENT.Location = new System.Drawing.Point(38, 33);
            this.lblIDENT.Name = "lblIDENT";
            this.lblIDENT.Size = new System.Drawing.Size(22, 13);
            this.lblIDENT.TabIndex = 34;
            this.lblIDENT.Text = "Šifra";
            // 
            // txtNaziv
            // 
            this.txtNaziv.Location = new System.Drawing.Point(174, 73);
            this.txtNaziv.Name = "txtNaziv";
            this.txtNaziv.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtNaziv.Properties.Appearance.Options.UseBackColor = true;
            this.txtNaziv.Size = new System.Drawing.Size(333, 20);
            this.txtNaziv.TabIndex = 1;
            // 
            // lbNaziv
            // 
            this.lbNaziv.Location = new System.Drawing.Point(38, 76);
            this.lbNaziv.Name = "lbNaziv";
            this.lbNaziv.Size = new System.Drawing.Size(26, 13);
            this.lbNaziv.TabIndex = 32;
            this.lbNaziv.Text = "Naziv";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(38, 119);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(81, 13);
            this.labelControl3.TabIndex = 40;
            this.labelControl3.Text = "Vrsta klasifikacije";
            // 
            // lkpVKL
            // 
            this.lkpVKL.Location = new System.Drawing.Point(174, 116);
            this.lkpVKL.Name = "lkpVKL";
            this.lkpVKL.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lkpVKL.Properties.Appearance.Options.UseBackColor = true;
            this.lkpVKL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpVKL.Properties.View = this.gridView2;
            this.lkpVKL.Size = new System.Drawing.Size(226, 20);
            this.lkpVKL.TabIndex = 2;
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(38, 162);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(68, 13);
            this.labelControl1.TabIndex = 42;
            this.labelControl1.Text = "Jedinica mjere";
            // 
            // lkpJM
            // 
            this.lkpJM.Location = new System.Drawing.Point(174, 159);
            this.lkpJM.Name = "lkpJM";
            this.lkpJM.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lkpJM.Properties.Appearance.Options.UseBackColor = true;
            this.lkpJM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpJM.Properties.View = this.gridView3;
            this.lkpJM.Size = new System.Drawing.Size(226, 20);
            this.lkpJM.TabIndex = 3;
            // 
            // gridView3
            // 
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(14, 33);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(92, 13);
            this.labelControl11.TabIndex = 60;
            this.labelControl11.Text = "Jedinična ambalaža";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(14, 113);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(107, 13);
            this.labelControl12.TabIndex = 62;
            this.labelControl12.Text = "Transportna ambalaža";
            // 
            // txtBJTP
            // 
            this.txtBJTP.Location = new System.Drawing.Point(212, 70);
            this.txtBJTP.Name = "txtBJTP";
            this.txtBJTP.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtBJTP.Properties.Appearance.Options.UseBackColor = true;
            this.txtBJTP.Size = new System.Drawing.Size(136, 20);
            this.txtBJTP.TabIndex = 1;
            // 
            // txtTBJTP
            // 
            this.txtTBJTP.Location = new System.Drawing.Point(212, 150);
            this.txtTBJTP.Name = "txtTBJTP";
            this.txtTBJTP.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtTBJTP.Properties.Appearance.Options.UseBackColor = true;
            this.txtTBJTP.Size = new System.Drawing.Size(136, 20);
            this.txtTBJTP.TabIndex = 3;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(14, 258);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(42, 13);
            this.labelControl14.TabIndex = 68;
            this.labelControl14.Text = "Skladište";
            // 
            // lkpOJ
            // 
            this.lkpOJ.Location = new System.Drawing.Point(212, 255);
            this.lkpOJ.Name = "lkpOJ";
            this.lkpOJ.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lkpOJ.Properties.Appearance.Options.UseBackColor = true;
            this.lkpOJ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpOJ.Properties.View = this.gridView10;
            this.lkpOJ.Size = new System.Drawing.Size(185, 20);
            this.lkpOJ.TabIndex = 4;
            // 
            // gridView10
            // 
            this.gridView10.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView10.Name = "gridView10";
            this.gridView10.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView10.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(14, 298);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(47, 13);
            this.labelControl15.TabIndex = 70;
            this.labelControl15.Text = "Dobavljač";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(14, 338);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(52, 13);
            this.labelControl16.TabIndex = 72;
            this.labelControl16.Text = "Proizvođač";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(38, 291);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(48, 13);
            this.labelControl21.TabIndex = 80;
            this.labelControl21.Text = "EAN/GTIN";
            // 
            // txtEAN
            // 
            this.txtEAN.Location = new System.Drawing.Point(174, 288);
            this.txtEAN.Name = "txtEAN";
            this.txtEAN.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtEAN.Properties.Appearance.Options.UseBackColor = true;
            this.txtEAN.Size = new System.Drawing.Size(226, 20);
            this.txtEAN.TabIndex = 6;
            // 
            // mainTab
            // 
            this.mainTab.Location = new System.Drawing.Point(12, 66);
            this.mainTab.Name = "mainTab";
            this.mainTab.SelectedTabPage = this.tabPageOsnovno;
            this.mainTab.Size = new System.Drawing.Size(798, 537);
            this.mainTab.TabIndex = 0;
            this.mainTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageOsnovno,
            this.tabPageCijena,
            this.tabPageNabava,
            this.tabPageOstalo,
            this.tabPageDodAtr,
            this.tabPageMultimedia});
            this.mainTab.Click += new System.EventHandler(this.mainTab_Click);
            // 
            // tabPageOsnovno
            // 
            this.tabPageOsnovno.Controls.Add(this.lkpIAKT);
            this.tabPageOsnovno.Controls.Add(this.labelControl6);
            this.tabPageOsnovno.Controls.Add(this.labelControl4);
            this.tabPageOsnovno.Controls.Add(this.lkpGrupa);
            this.tabPageOsnovno.Controls.Add(this.txtIDENT);
            this.tabPageOsnovno.Controls.Add(this.labelControl3);
            this.tabPageOsnovno.Controls.Add(this.lkpVKL);
            this.tabPageOsnovno.Controls.Add(this.lbNaziv);
            this.tabPageOsnovno.Controls.Add(this.txtNaziv);
            this.tabPageOsnovno.Controls.Add(this.labelControl21);
            this.tabPageOsnovno.Controls.Add(this.txtEAN);
            this.tabPageOsnovno.Controls.Add(this.lblIDENT);
            this.tabPageOsnovno.Controls.Add(this.lkpJM);
            this.tabPageOsnovno.Controls.Add(this.labelControl1);
            this.tabPageOsnovno.Name = "tabPageOsnovno";
            this.tabPageOsnovno.Size = new System.Drawing.Size(792, 511);
            this.tabPageOsnovno.Text = "Osnovni podaci";
            // 
            // lkpIAKT
            // 
            this.lkpIAKT.Location = new System.Drawing.Point(174, 202);
            this.lkpIAKT.Name = "lkpIAKT";
            this.lkpIAKT.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lkpIAKT.Properties.Appearance.Options.UseBackColor = true;
            this.lkpIAKT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpIAKT.Properties.View = this.gridView5;
            this.lkpIAKT.Size = new System.Drawing.Size(226, 20);
            this.lkpIAKT.TabIndex = 4;
            // 
            // gridView5
            // 
            this.gridView5.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(38, 205);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(45, 13);
            this.labelControl6.TabIndex = 84;
            this.labelControl6.Text = "Aktivnost";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(38, 248);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(29, 13);
            this.labelControl4.TabIndex = 82;
            this.labelControl4.Text = "Grupa";
            // 
            // lkpGrupa
            // 
            this.lkpGrupa.Location = new System.Drawing.Point(174, 245);
            this.lkpGrupa.Name = "lkpGrupa";
            this.lkpGrupa.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lkpGrupa.Properties.Appearance.Options.UseBackColor = true;
            this.lkpGrupa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpGrupa.Properties.View = this.gridView4;
            this.lkpGrupa.Size = new System.Drawing.Size(226, 20);
            this.lkpGrupa.TabIndex = 5;
            // 
            // gridView4
            // 
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // tabPageCijena
            // 
            this.tabPageCijena.Controls.Add(this.lblCijenaCaption);
            this.tabPageCijena.Controls.Add(this.lkpPorezDet);
            this.tabPageCijena.Controls.Add(this.labelControl25);
            this.tabPageCijena.Controls.Add(this.labelControl24);
            this.tabPageCijena.Controls.Add(this.txtRabatPosto);
            this.tabPageCijena.Controls.Add(this.labelControl23);
            this.tabPageCijena.Controls.Add(this.txtCijena);
            this.tabPageCijena.Name = "tabPageCijena";
            this.tabPageCijena.Size = new System.Drawing.Size(792, 511);
            this.tabPageCijena.Text = "Cijena";
            // 
            // lblCijenaCaption
            // 
            this.lblCijenaCaption.Appearance.BackColor = System.Drawing.SystemColors.HotTrack;
            this.lblCijenaCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCijenaCaption.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblCijenaCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCijenaCaption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblCijenaCaption.Location = new System.Drawing.Point(16, 15);
            this.lblCijenaCaption.Name = "lblCijenaCaption";
            this.lblCijenaCaption.Size = new System.Drawing.Size(759, 23);
            this.lblCijenaCaption.TabIndex = 95;
            this.lblCijenaCaption.Text = " Cijena za osnovni katalog";
            // 
            // lkpPorezDet
            // 
            this.lkpPorezDet.Location = new System.Drawing.Point(169, 140);
            this.lkpPorezDet.Name = "lkpPorezDet";
            this.lkpPorezDet.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lkpPorezDet.Properties.Appearance.Options.UseBackColor = true;
            this.lkpPorezDet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPorezDet.Properties.View = this.gridView1;
            this.lkpPorezDet.Size = new System.Drawing.Size(226, 20);
            this.lkpPorezDet.TabIndex = 2;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(33, 143);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(27, 13);
            this.labelControl25.TabIndex = 94;
            this.labelControl25.Text = "Porez";
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(33, 105);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(43, 13);
            this.labelControl24.TabIndex = 92;
            this.labelControl24.Text = "Rabat %";
            // 
            // txtRabatPosto
            // 
            this.txtRabatPosto.Location = new System.Drawing.Point(169, 102);
            this.txtRabatPosto.Name = "txtRabatPosto";
            this.txtRabatPosto.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtRabatPosto.Properties.Appearance.Options.UseBackColor = true;
            this.txtRabatPosto.Size = new System.Drawing.Size(114, 20);
            this.txtRabatPosto.TabIndex = 1;
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(33, 68);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(30, 13);
            this.labelControl23.TabIndex = 90;
            this.labelControl23.Text = "Cijena";
            // 
            // txtCijena
            // 
            this.txtCijena.Location = new System.Drawing.Point(169, 65);
            this.txtCijena.Name = "txtCijena";
            this.txtCijena.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtCijena.Properties.Appearance.Options.UseBackColor = true;
            this.txtCijena.Size = new System.Drawing.Size(114, 20);
            this.txtCijena.TabIndex = 0;
            // 
            // tabPageNabava
            // 
            this.tabPageNabava.Controls.Add(this.lblAmbExplain);
            this.tabPageNabava.Controls.Add(this.labelControl17);
            this.tabPageNabava.Controls.Add(this.lkpIASR);
            this.tabPageNabava.Controls.Add(this.labelControl19);
            this.tabPageNabava.Controls.Add(this.lkpATEST);
            this.tabPageNabava.Controls.Add(this.labelControl18);
            this.tabPageNabava.Controls.Add(this.lkpPET);
            this.tabPageNabava.Controls.Add(this.labelControl13);
            this.tabPageNabava.Controls.Add(this.txtRok);
            this.tabPageNabava.Controls.Add(this.labelControl20);
            this.tabPageNabava.Controls.Add(this.txtEANPRO);
            this.tabPageNabava.Controls.Add(this.lblParDob);
            this.tabPageNabava.Controls.Add(this.lblParPro);
            this.tabPageNabava.Controls.Add(this.edtPar_Dob);
            this.tabPageNabava.Controls.Add(this.edtPar_Pro);
            this.tabPageNabava.Controls.Add(this.lblTSIFA);
            this.tabPageNabava.Controls.Add(this.lblSIFA);
            this.tabPageNabava.Controls.Add(this.edtTSIFA);
            this.tabPageNabava.Controls.Add(this.edtSIFA);
            this.tabPageNabava.Controls.Add(this.labelControl22);
            this.tabPageNabava.Controls.Add(this.labelControl2);
            this.tabPageNabava.Controls.Add(this.txtBJTP);
            this.tabPageNabava.Controls.Add(this.labelControl11);
            this.tabPageNabava.Controls.Add(this.labelControl12);
            this.tabPageNabava.Controls.Add(this.txtTBJTP);
            this.tabPageNabava.Controls.Add(this.lkpOJ);
            this.tabPageNabava.Controls.Add(this.labelControl14);
            this.tabPageNabava.Controls.Add(this.labelControl15);
            this.tabPageNabava.Controls.Add(this.labelControl16);
            this.tabPageNabava.Name = "tabPageNabava";
            this.tabPageNabava.Size = new System.Drawing.Size(792, 511);
            this.tabPageNabava.Text = "Dodatni podaci";
            // 
            // lblAmbExplain
            // 
            this.lblAmbExplain.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblAmbExplain.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblAmbExplain.Location = new System.Drawing.Point(14, 189);
            this.lblAmbExplain.Name = "lblAmbExplain";
            this.lblAmbExplain.Size = new System.Drawing.Size(106, 13);
            this.lblAmbExplain.TabIndex = 97;
            this.lblAmbExplain.Text = "Objašnjenje ambalaže";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(14, 458);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(70, 13);
            this.labelControl17.TabIndex = 96;
            this.labelControl17.Text = "Tip asortimana";
            // 
            // lkpIASR
            // 
            this.lkpIASR.Location = new System.Drawing.Point(212, 455);
            this.lkpIASR.Name = "lkpIASR";
            this.lkpIASR.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lkpIASR.Properties.Appearance.Options.UseBackColor = true;
            this.lkpIASR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpIASR.Properties.View = this.gridView13;
            this.lkpIASR.Size = new System.Drawing.Size(185, 20);
            this.lkpIASR.TabIndex = 9;
            // 
            // gridView13
            // 
            this.gridView13.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView13.Name = "gridView13";
            this.gridView13.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView13.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(478, 458);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(26, 13);
            this.labelControl19.TabIndex = 94;
            this.labelControl19.Text = "Atest";
            // 
            // lkpATEST
            // 
            this.lkpATEST.Location = new System.Drawing.Point(572, 455);
            this.lkpATEST.Name = "lkpATEST";
            this.lkpATEST.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lkpATEST.Properties.Appearance.Options.UseBackColor = true;
            this.lkpATEST.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpATEST.Properties.View = this.gridView15;
            this.lkpATEST.Size = new System.Drawing.Size(185, 20);
            this.lkpATEST.TabIndex = 11;
            // 
            // gridView15
            // 
            this.gridView15.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView15.Name = "gridView15";
            this.gridView15.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView15.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(478, 418);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(78, 13);
            this.labelControl18.TabIndex = 93;
            this.labelControl18.Text = "Praćenje etiketa";
            // 
            // lkpPET
            // 
            this.lkpPET.Location = new System.Drawing.Point(572, 415);
            this.lkpPET.Name = "lkpPET";
            this.lkpPET.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lkpPET.Properties.Appearance.Options.UseBackColor = true;
            this.lkpPET.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPET.Properties.View = this.gridView14;
            this.lkpPET.Size = new System.Drawing.Size(185, 20);
            this.lkpPET.TabIndex = 10;
            // 
            // gridView14
            // 
            this.gridView14.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView14.Name = "gridView14";
            this.gridView14.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView14.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(14, 418);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(105, 13);
            this.labelControl13.TabIndex = 92;
            this.labelControl13.Text = "Rok trajanja u danima";
            // 
            // txtRok
            // 
            this.txtRok.Location = new System.Drawing.Point(212, 415);
            this.txtRok.Name = "txtRok";
            this.txtRok.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtRok.Properties.Appearance.Options.UseBackColor = true;
            this.txtRok.Size = new System.Drawing.Size(185, 20);
            this.txtRok.TabIndex = 8;
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(14, 378);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(109, 13);
            this.labelControl20.TabIndex = 84;
            this.labelControl20.Text = "EAN/GTIN proizvođača";
            // 
            // txtEANPRO
            // 
            this.txtEANPRO.Location = new System.Drawing.Point(212, 375);
            this.txtEANPRO.Name = "txtEANPRO";
            this.txtEANPRO.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtEANPRO.Properties.Appearance.Options.UseBackColor = true;
            this.txtEANPRO.Size = new System.Drawing.Size(185, 20);
            this.txtEANPRO.TabIndex = 7;
            // 
            // lblParDob
            // 
            this.lblParDob.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblParDob.Location = new System.Drawing.Point(369, 338);
            this.lblParDob.Name = "lblParDob";
            this.lblParDob.Size = new System.Drawing.Size(62, 13);
            this.lblParDob.TabIndex = 82;
            this.lblParDob.Text = "Proizvođač";
            // 
            // lblParPro
            // 
            this.lblParPro.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblParPro.Location = new System.Drawing.Point(369, 298);
            this.lblParPro.Name = "lblParPro";
            this.lblParPro.Size = new System.Drawing.Size(62, 13);
            this.lblParPro.TabIndex = 81;
            this.lblParPro.Text = "Proizvođač";
            // 
            // edtPar_Dob
            // 
            this.edtPar_Dob.Location = new System.Drawing.Point(212, 335);
            this.edtPar_Dob.Name = "edtPar_Dob";
            this.edtPar_Dob.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPar_Dob.Size = new System.Drawing.Size(136, 20);
            this.edtPar_Dob.TabIndex = 6;
            // 
            // edtPar_Pro
            // 
            this.edtPar_Pro.Location = new System.Drawing.Point(212, 295);
            this.edtPar_Pro.Name = "edtPar_Pro";
            this.edtPar_Pro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPar_Pro.Size = new System.Drawing.Size(136, 20);
            this.edtPar_Pro.TabIndex = 5;
            // 
            // lblTSIFA
            // 
            this.lblTSIFA.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTSIFA.Location = new System.Drawing.Point(369, 113);
            this.lblTSIFA.Name = "lblTSIFA";
            this.lblTSIFA.Size = new System.Drawing.Size(62, 13);
            this.lblTSIFA.TabIndex = 78;
            this.lblTSIFA.Text = "Proizvođač";
            // 
            // lblSIFA
            // 
            this.lblSIFA.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSIFA.Location = new System.Drawing.Point(369, 33);
            this.lblSIFA.Name = "lblSIFA";
            this.lblSIFA.Size = new System.Drawing.Size(62, 13);
            this.lblSIFA.TabIndex = 77;
            this.lblSIFA.Text = "Proizvođač";
            // 
            // edtTSIFA
            // 
            this.edtTSIFA.Location = new System.Drawing.Point(212, 110);
            this.edtTSIFA.Name = "edtTSIFA";
            this.edtTSIFA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtTSIFA.Size = new System.Drawing.Size(136, 20);
            this.edtTSIFA.TabIndex = 2;
            // 
            // edtSIFA
            // 
            this.edtSIFA.Location = new System.Drawing.Point(212, 30);
            this.edtSIFA.Name = "edtSIFA";
            this.edtSIFA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtSIFA.Size = new System.Drawing.Size(136, 20);
            this.edtSIFA.TabIndex = 0;
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(14, 153);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(188, 13);
            this.labelControl22.TabIndex = 74;
            this.labelControl22.Text = "Broj pakovanja u transportnoj ambalaži";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(14, 73);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(173, 13);
            this.labelControl2.TabIndex = 73;
            this.labelControl2.Text = "Broj pakovanja u jediničnoj ambalaži";
            // 
            // tabPageOstalo
            // 
            this.tabPageOstalo.Controls.Add(this.labelControl9);
            this.tabPageOstalo.Controls.Add(this.lkpTAR);
            this.tabPageOstalo.Controls.Add(this.memOpis);
            this.tabPageOstalo.Controls.Add(this.labelControl8);
            this.tabPageOstalo.Controls.Add(this.txtNeto);
            this.tabPageOstalo.Controls.Add(this.labelControl5);
            this.tabPageOstalo.Controls.Add(this.txtBruto);
            this.tabPageOstalo.Controls.Add(this.lbBruto);
            this.tabPageOstalo.Controls.Add(this.txtLit);
            this.tabPageOstalo.Controls.Add(this.labelControl7);
            this.tabPageOstalo.Name = "tabPageOstalo";
            this.tabPageOstalo.Size = new System.Drawing.Size(792, 511);
            this.tabPageOstalo.Text = "Ostalo";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(17, 143);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(52, 13);
            this.labelControl9.TabIndex = 84;
            this.labelControl9.Text = "Tarifni broj";
            // 
            // lkpTAR
            // 
            this.lkpTAR.Location = new System.Drawing.Point(153, 140);
            this.lkpTAR.Name = "lkpTAR";
            this.lkpTAR.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.lkpTAR.Properties.Appearance.Options.UseBackColor = true;
            this.lkpTAR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpTAR.Properties.View = this.gridView6;
            this.lkpTAR.Size = new System.Drawing.Size(407, 20);
            this.lkpTAR.TabIndex = 3;
            // 
            // gridView6
            // 
            this.gridView6.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView6.OptionsView.ShowGroupPanel = false;
            // 
            // memOpis
            // 
            this.memOpis.Location = new System.Drawing.Point(17, 203);
            this.memOpis.MenuManager = this.barMgr;
            this.memOpis.Name = "memOpis";
            this.memOpis.Size = new System.Drawing.Size(750, 160);
            this.memOpis.TabIndex = 82;
            // 
            // labelControl8
            // 
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl8.Location = new System.Drawing.Point(17, 180);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(150, 17);
            this.labelControl8.TabIndex = 81;
            this.labelControl8.Text = "Opis";
            // 
            // txtNeto
            // 
            this.txtNeto.Location = new System.Drawing.Point(153, 26);
            this.txtNeto.Name = "txtNeto";
            this.txtNeto.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtNeto.Properties.Appearance.Options.UseBackColor = true;
            this.txtNeto.Size = new System.Drawing.Size(94, 20);
            this.txtNeto.TabIndex = 0;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(17, 29);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(23, 13);
            this.labelControl5.TabIndex = 68;
            this.labelControl5.Text = "Neto";
            // 
            // txtBruto
            // 
            this.txtBruto.Location = new System.Drawing.Point(153, 61);
            this.txtBruto.Name = "txtBruto";
            this.txtBruto.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtBruto.Properties.Appearance.Options.UseBackColor = true;
            this.txtBruto.Size = new System.Drawing.Size(94, 20);
            this.txtBruto.TabIndex = 1;
            // 
            // lbBruto
            // 
            this.lbBruto.Location = new System.Drawing.Point(17, 64);
            this.lbBruto.Name = "lbBruto";
            this.lbBruto.Size = new System.Drawing.Size(26, 13);
            this.lbBruto.TabIndex = 70;
            this.lbBruto.Text = "Bruto";
            // 
            // txtLit
            // 
            this.txtLit.Location = new System.Drawing.Point(153, 98);
            this.txtLit.Name = "txtLit";
            this.txtLit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtLit.Properties.Appearance.Options.UseBackColor = true;
            this.txtLit.Size = new System.Drawing.Size(94, 20);
            this.txtLit.TabIndex = 2;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(17, 101);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(27, 13);
            this.labelControl7.TabIndex = 72;
            this.labelControl7.Text = "Litara";
            // 
            // tabPageDodAtr
            // 
            this.tabPageDodAtr.Controls.Add(this.gc);
            this.tabPageDodAtr.Controls.Add(this.standaloneBarDockControl1);
            this.tabPageDodAtr.Name = "tabPageDodAtr";
            this.tabPageDodAtr.Size = new System.Drawing.Size(792, 511);
            this.tabPageDodAtr.Text = "Opisni atributi";
            // 
            // gc
            // 
            this.gc.Location = new System.Drawing.Point(9, 58);
            this.gc.MainView = this.gv;
            this.gc.MenuManager = this.barMgr;
            this.gc.Name = "gc";
            this.gc.Size = new System.Drawing.Size(768, 441);
            this.gc.TabIndex = 1;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            // 
            // gv
            // 
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(9, 25);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(768, 27);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // tabPageMultimedia
            // 
            this.tabPageMultimedia.Controls.Add(this.gcMulti);
            this.tabPageMultimedia.Controls.Add(this.standaloneMultimedia);
            this.tabPageMultimedia.Name = "tabPageMultimedia";
            this.tabPageMultimedia.Size = new System.Drawing.Size(792, 511);
            this.tabPageMultimedia.Text = "Mulitimedijski atributi";
            // 
            // gcMulti
            // 
            this.gcMulti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcMulti.Location = new System.Drawing.Point(9, 48);
            this.gcMulti.MainView = this.gvMulti;
            this.gcMulti.MenuManager = this.barMgr;
            this.gcMulti.Name = "gcMulti";
            this.gcMulti.Size = new System.Drawing.Size(767, 460);
            this.gcMulti.TabIndex = 1;
            this.gcMulti.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMulti});
            // 
            // gvMulti
            // 
            this.gvMulti.GridControl = this.gcMulti;
            this.gvMulti.Name = "gvMulti";
            // 
            // standaloneMultimedia
            // 
            this.standaloneMultimedia.CausesValidation = false;
            this.standaloneMultimedia.Location = new System.Drawing.Point(9, 13);
            this.standaloneMultimedia.Name = "standaloneMultimedia";
            this.standaloneMultimedia.Size = new System.Drawing.Size(767, 29);
            this.standaloneMultimedia.Text = "standaloneBarDockControl2";
            // 
            // lblNazivCap
            // 
            this.lblNazivCap.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblNazivCap.Location = new System.Drawing.Point(22, 37);
            this.lblNazivCap.Name = "lblNazivCap";
            this.lblNazivCap.Size = new System.Drawing.Size(60, 16);
            this.lblNazivCap.TabIndex = 73;
            this.lblNazivCap.Text = "Naziv robe";
            // 
            // barMy
            // 
            this.barMy.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.barMulti});
            this.barMy.DockControls.Add(this.barDockControl1);
            this.barMy.DockControls.Add(this.barDockControl2);
            this.barMy.DockControls.Add(this.barDockControl3);
            this.barMy.DockControls.Add(this.barDockControl4);
            this.barMy.Form = this;
            this.barMy.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnDel,
            this.btnInsertFromTemplate,
            this.btnMultiAdd,
            this.btnMultiDel,
            this.btnMultiEdit,
            this.btnImportTxt});
            this.barMy.MaxItemId = 2;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.FloatLocation = new System.Drawing.Point(314, 156);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInsertFromTemplate),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnImportTxt, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar1.Text = "Tools";
            // 
            // btnDel
            // 
            this.btnDel.Caption = "Obriši";
            this.btnDel.Id = 0;
            this.btnDel.Name = "btnDel";
            this.btnDel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnInsertFromTemplate
            // 
            this.btnInsertFromTemplate.Caption = "Ubaci podatke iz predloška";
            this.btnInsertFromTemplate.Id = 1;
            this.btnInsertFromTemplate.Name = "btnInsertFromTemplate";
            this.btnInsertFromTemplate.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnImportTxt
            // 
            this.btnImportTxt.Caption = "Uvoz atributa iz TXT predloška";
            this.btnImportTxt.Id = 9;
            this.btnImportTxt.Name = "btnImportTxt";
            this.btnImportTxt.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barMulti
            // 
            this.barMulti.BarName = "Mulimedia";
            this.barMulti.DockCol = 0;
            this.barMulti.DockRow = 0;
            this.barMulti.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barMulti.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMultiAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMultiEdit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMultiDel)});
            this.barMulti.OptionsBar.AllowQuickCustomization = false;
            this.barMulti.OptionsBar.AllowRename = true;
            this.barMulti.OptionsBar.DrawDragBorder = false;
            this.barMulti.OptionsBar.UseWholeRow = true;
            this.barMulti.StandaloneBarDockControl = this.standaloneMultimedia;
            this.barMulti.Text = "Mulimedia";
            // 
            // btnMultiAdd
            // 
            this.btnMultiAdd.Caption = "Dodaj";
            this.btnMultiAdd.Id = 9;
            this.btnMultiAdd.Name = "btnMultiAdd";
            this.btnMultiAdd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnMultiEdit
            // 
            this.btnMultiEdit.Caption = "Uredi";
            this.btnMultiEdit.Id = 9;
            this.btnMultiEdit.Name = "btnMultiEdit";
            this.btnMultiEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnMultiDel
            // 
            this.btnMultiDel.Caption = "Obriši";
            this.btnMultiDel.Id = 10;
            this.btnMultiDel.Name = "btnMultiDel";
            this.btnMultiDel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(822, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 638);
            this.barDockControl2.Size = new System.Drawing.Size(822, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Size = new System.Drawing.Size(0, 638);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(822, 0);
            this.barDockControl4.Size = new System.Drawing.Size(0, 638);
            // 
            // EditRoba
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 638);
            this.Controls.Add(this.lblNazivCap);
            this.Controls.Add(this.mainTab);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "EditRoba";
            this.Text = "EditRoba";
            this.Controls.SetChildIndex(this.barDockControl1, 0);
            this.Controls.SetChildIndex(this.barDockControl2, 0);
            this.Controls.SetChildIndex(this.barDockControl4, 0);
            this.Controls.SetChildIndex(this.barDockControl3, 0);
            this.Controls.SetChildIndex(this.mainTab, 0);
            this.Controls.SetChildIndex(this.lblNazivCap, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtIDENT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaziv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpVKL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpJM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBJTP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTBJTP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpOJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEAN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTab)).EndInit();
            this.mainTab.ResumeLayout(false);
            this.tabPageOsnovno.ResumeLayout(false);
            this.tabPageOsnovno.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpIAKT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpGrupa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            this.tabPageCijena.ResumeLayout(false);
            this.tabPageCijena.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPorezDet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRabatPosto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCijena.Properties)).EndInit();
            this.tabPageNabava.ResumeLayout(false);
            this.tabPageNabava.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpIASR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpATEST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPET.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRok.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEANPRO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPar_Dob.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPar_Pro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTSIFA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSIFA.Properties)).EndInit();
            this.tabPageOstalo.ResumeLayout(false);
            this.tabPageOstalo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpTAR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memOpis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNeto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBruto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLit.Properties)).EndInit();
            this.tabPageDodAtr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            this.tabPageMultimedia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcMulti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMulti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barMy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
