/*
 * Edits one attribute template: a header record of type Ozv with OZN "ATR_TMPL" and a grid of
 * AtrValTemplate rows linked to it through the header's Vri. LoadRecord either finds the header by
 * IDRec or creates a new one with the next free Vri, then fills the grid from a BindingList of
 * DodAtr. SaveRecord copies the name and the lookup's type into the header and walks the grid
 * rows, adding those with ID -1 and updating the others in ctx. DeleteRow removes stored rows from
 * ctx as well as from the grid. This form never calls SaveChanges itself; it only stages
 * additions, updates and removals in ctx.
 */
using DevExpress.XtraGrid.Views.Grid;
using CALNELIA.Utility;
using CALNELIA.Validation;
using FenneLia.Data;
using FenneLia.Model;
using FenneLia.ModelLocal;
using FenneLia.Validation;
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

namespace FenneLia.Forms
{
    /// <summary>
    /// PIS template form
    /// </summary>
    public partial class EditAtrTemplate : XtraFormEditable
    {
        #region Fields

        /// <summary>
        /// Created from ctx in LoadRecord.
        /// </summary>
        FenneLiaVal valMax;

        /// <summary>
        /// Header record; in edit mode it is replaced by the one found in ctx, otherwise this new
        /// instance is filled and added to ctx.
        /// </summary>
        Ozv rec = new Ozv();
        /// <summary>
        /// Grid data source; in new mode it stays empty, so the grid starts with no rows.
        /// </summary>
        BindingList<DodAtr> dodAtrs = new BindingList<DodAtr>();
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public EditAtrTemplate()
        {
            InitializeComponent();
            // InitializeComponent must run first so the controls exist; this registers the
            // standalone dock with barMy so bar1 can dock into it.
            AssignStandaloneDockCtrl();
            SetEvents();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Assign events
        /// </summary>
        void SetEvents()
        {            
            this.Load += new System.EventHandler(EditPorez_Load);
            //this is needed to process KeyDownHandlers
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(EditPorez_KeyDown);
            gv.InitNewRow += new InitNewRowEventHandler(gvStope_InitNewRow);
            gv.KeyDown += gvStope_KeyDown;
            gv.ValidatingEditor += gv_ValidatingEditor;
            // Re-checks Column for the whole row before the grid commits it, in addition to the
            // per-editor check.
            gv.ValidateRow += Gv_ValidateRow;

            barBtnDel.ItemClick += barBtnDel_ItemClick;            
            this.FormClosed += EditPorez_FormClosed;
        }

        void Gv_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // Rows with a negative handle are not checked here.
            if (e.RowHandle < 0) return;

            int col = 0;
            // Reads the focused row's Column, e.g. "2" passes, "3" parses but is rejected below,
            // and "a" fails to parse.
            if (!int.TryParse(gv.GetFocusedRowCellValue("Column").ToString(),out col))
            {
                e.ErrorText = "Dozvoljene vrijednosti za kolonu su 1 ili 2";
                e.Valid = false;
                return;
            }
            
            if (col != 1 && col != 2)
            {
                e.ErrorText = "Dozvoljene vrijednosti za kolonu su 1 ili 2";
                e.Valid = false;
                return;
            }            
        }

        void EditPorez_FormClosed(object sender, FormClosedEventArgs e)
        {            
            // Saved under the form's type name, the same key RestoreLayout uses on Load.
            DevEx.SaveLayout(gv, GetType().ToString());
        }


        /// <summary>
        /// Stamps the row's SysTime and SysUser.
        /// </summary>
        void gv_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {            
            gv.SetRowCellValue(e.RowHandle, "SysTime", DateTime.Now);
            gv.SetRowCellValue(e.RowHandle, "SysUser", Cfg.Instance.IDUsr);
        }

        void EditPorez_KeyDown(object sender, KeyEventArgs e)
        {            
            // Form-level key handlers are skipped while the grid has focus, leaving keys such as
            // Delete to gvStope_KeyDown.
            if (gc.IsFocused)
            {                
                return;
            }
            ProcessKeyHandlers(sender, e);
        }

        void barBtnDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DeleteRow();
        }

        void gv_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            //ovdje provjeravam grid
            if (gv.FocusedColumn.FieldName == "Column")
            {
                // Set up front so every invalid exit below shares this message.
                e.ErrorText = "Dozvoljene su samo kolone 1 ili 2";                                
                if (e.Value == null )
                {                                        
                    e.Valid = false;                    
                    return;
                }

                int col = 0;
                if (!int.TryParse(e.Value.ToString(), out col))
                {                    
                    e.Valid = false;
                    return;
                }

                if (col != 1 && col != 2)
                {                    
                    e.Valid = false;
                    return;
                }

                e.Valid = true;                                    
            }
        }
        void gvStope_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // DeleteRow is passed as the action to run for the Delete key.
                this.HandleGridKeyDown(sender, e, DeleteRow);
            }
        }

        void gvStope_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // ID -1 marks a row as new; SaveDodAtr adds such rows as new entities and DeleteRow
            // does not look them up in ctx.
            gv.SetRowCellValue(e.RowHandle, "ID", -1);
            // Sort defaults to the current gv.RowCount.
            DevEx.InitCell(gv, e.RowHandle, "Sort", gv.RowCount);
            DevEx.InitCell(gv, e.RowHandle, "Name", "");
            DevEx.InitCell(gv, e.RowHandle, "Value", "");
            // Column defaults to 1, a value both validators accept.
            gv.SetRowCellValue(e.RowHandle, "Column", 1);
        }

        void EditPorez_Load(object sender, EventArgs e)
        {            
            LoadIcons();            
            gv.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gv.OptionsBehavior.Editable = true;
            gv.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            gv.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
            // Restores the saved layout after the options above have been set.
            DevEx.RestoreLayout(gv, GetType().ToString());
        }

        /// <summary>
        /// Nothing is here
        /// </summary>
        public override void AttachKeyHandlers()
        {
        }

        /// <summary>
        /// Initialize lookup editors
        /// </summary>
        public override void InitEditors()
        {

            Editors.Ozn("TIPATR", lkpTIPATR, ctxRead);
            // Type 1 means "AttrRoba"; LoadRecord overwrites this in edit mode.
            lkpTIPATR.EditValue = 1;
        }

        /// <summary>
        /// Loading data record to form
        /// </summary>
        public override void LoadRecord()
        {                        
            valMax = new FenneLiaVal(ctx);

            //edit record
            if (EditMode == FormEditMode.Edit)
            {
                rec = ctx.Ozv.Find(IDRec);                
                txtNaziv.EditValue = rec.Naziv;
                // "AttrPartner" maps to 2 and any other value to 1, mirroring SaveRecord.
                lkpTIPATR.EditValue = rec.Reserved == "AttrPartner" ? 2 : 1;
            }
            else
            {
                rec.OZN = "ATR_TMPL";               
                // Next template number: the highest Vri among ATR_TMPL rows plus one, e.g. 1, 4, 7
                // gives 8; the nullable cast makes Max return null on no rows, so the first
                // template gets 1.
                rec.Vri = (ctx.Ozv.Where(x => x.OZN == "ATR_TMPL").Select(x => (int?)x.Vri).Max() ?? 0) + 1;
                rec.Reserved = "AttrRoba";
                // Adding now makes ctx track the header, so it is stored together with the rows
                // whenever ctx is saved.
                ctx.Ozv.Add(rec);
            }            
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsView.ColumnAutoWidth = false;
            gv.OptionsDetail.EnableMasterViewMode = false;

            // Vri is the key that AtrValTemplate.ATR_TMPL refers to.
            LoadDodAtr(rec.Vri);
        }

        void LoadDodAtr(int vriOzv)
        {
            if (EditMode == FormEditMode.Edit)
            {
                // Rows are ordered by Sort, and a null ImportSpec becomes "" for display.
                var dodAt = ctx.AtrValTemplate.Where(v => v.ATR_TMPL == vriOzv).OrderBy(v=>v.Sort)
                    .Select(v => new DodAtr
                    {
                        ID = v.ID,
                        Name = v.Name,
                        Sort = v.Sort,
                        Column = v.Column,
                        ImportSpec = v.ImportSpec==null ? "" : v.ImportSpec
                    });
                dodAtrs = new BindingList<DodAtr>(dodAt.ToList());
            }
            // Grid columns come from DodAtr's properties; Value is hidden, though its width is
            // still set.
            gc.DataSource = dodAtrs;            
            gv.Columns["ID"].Visible = false;
            gv.Columns["Value"].Visible = false;            
            gv.Columns["Name"].Caption = "Naziv";
            gv.Columns["Sort"].Caption = "Redoslijed";
            gv.Columns["Column"].Caption = "Kolona u ispisu";       
            gv.Columns["ImportSpec"].Caption = "Specifikacija za uvoz";
            gv.Columns["Name"].Width = 200;
            gv.Columns["Value"].Width = 320;
            gv.Columns["ImportSpec"].Width = 200;
            gv.Columns["Sort"].Width = 80;
            gv.Columns["Column"].Width = 100;
        }

        /// <summary>
        /// Returns record to upper form for show
        /// </summary>
        public override void GetEntityRecVal()
        {            
            EntityRec = rec;
        }

        /// <summary>
        /// Save data from form
        /// </summary>
        /// <returns></returns>
        public override bool SaveRecord()
        {
            // Commits a pending cell edit before the header and rows are read.
            gv.CloseEditor();            

            // Value 2 stores "AttrPartner"; any other value, including a null EditValue that
            // converts to 0, stores "AttrRoba".
            if (Convert.ToInt32(lkpTIPATR.EditValue) == 2)
            {
                rec.Reserved = "AttrPartner";
            }
            else
            {
                rec.Reserved = "AttrRoba";
            }
            
            rec.Naziv = txtNaziv.Text;
            rec.SysTime = DateTime.Now;
            rec.SysUser = Cfg.Instance.IDUsr;
            RecData = rec;

            SaveDodAtr();
            return true;
        }

        void SaveDodAtr()
        {
            // UpdateCurrentRow commits the focused row so its edits are visible to GetRowCellValue
            // below.
            gv.CloseEditor();
            gv.UpdateCurrentRow();

            for (int i = 0; i < gv.RowCount; i++)
            {
                // Rows whose ID is null are not saved.
                var OBJ = gv.GetRowCellValue(i, "ID");
                if (OBJ != null)
                {
                    var id = Convert.ToInt32(OBJ);
                    // Name and ImportSpec are cut to 100 characters; Convert.ToString turns a null
                    // ImportSpec into "".
                    var name = Util.TrimToLen(gv.GetRowCellValue(i, "Name").ToString(), 100);
                    var importSpec = Util.TrimToLen(Convert.ToString(gv.GetRowCellValue(i, "ImportSpec")), 100);
                    var sort = Convert.ToInt32(gv.GetRowCellValue(i, "Sort"));
                    var column = Convert.ToInt32(gv.GetRowCellValue(i, "Column"));
                    // ID -1 becomes a new entity linked to rec.Vri; any other ID is looked up, and
                    // an ID not found in ctx is skipped.
                    if (id == -1)
                    {
                        var z = new AtrValTemplate { ID = id, ATR_TMPL = rec.Vri, Name = name, Sort = sort, Column = column, ImportSpec = importSpec, SysTime = DateTime.Now, SysUser = Cfg.Instance.IDUsr };
                        ctx.AtrValTemplate.Add(z);
                    }
                    else
                    {
                        var po = ctx.AtrValTemplate.Find(id);
                        if (po != null)
                        {
                            po.ATR_TMPL = rec.Vri;
                            po.Name = name;
                            po.Sort = sort;
                            po.Column = column;
                            po.ImportSpec = importSpec;

                            po.SysUser = Cfg.Instance.IDUsr;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set validation rules for controls
        /// </summary>
        public override void SetValidators()
        {
            // Lets focus leave a control even while its value is invalid.
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            Dictionary<BaseEdit, List<ValItem>> valRules = new Dictionary<BaseEdit, List<ValItem>>();
            ValRules vl = new ValRules();

            // The name is checked with the MinMax rule using Min 5 and Max 50.
            valRules.Add(txtNaziv, new List<ValItem> { 
                                        new ValItem(vl.MinMax,"",new ValParamObject{Min=5,Max=50})                                         
                                        });
            
            val = new ValidationEngine(this, valRules);
        }

        void DeleteRow()
        {
            
            // A negative handle means no data row is focused, so nothing is deleted.
            if (gv.FocusedRowHandle < 0)
            {
                Util.MBoxErr("Morate izabrati redak za brisanje!");                
                return;
            }
            var rid = gv.GetFocusedRowCellValue("ID");
                       
            // A row without an ID is only removed from the grid.
            if (rid == null)
            {
                gv.DeleteRow(gv.FocusedRowHandle);
                return;
            }
            
            int id = Convert.ToInt32(rid);
            // Stored rows are removed from ctx too, while new rows with ID -1 are only removed
            // from the grid.
            if (id > -1)
            {
                ctx.AtrValTemplate.Remove(ctx.AtrValTemplate.Find(id));
            }            
            gv.DeleteRow(gv.FocusedRowHandle);        
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void LoadIcons()
        {
            // barMy takes barMgr's image list, and the delete button's index is looked up by the
            // key "del" in Cfg.Instance.ButtonImages; IndexOfKey returns -1 when the key is
            // absent.
            barMy.Images = barMgr.Images;
            ImageList il = Cfg.Instance.ButtonImages;

            barBtnDel.ImageIndex = il.Images.IndexOfKey("del");
        }

        void AssignStandaloneDockCtrl()
        {
            // Without this registration bar1's standalone dock would not be known to barMy.
            barMy.DockControls.Add(standaloneBarDockControl1);
        }
        #endregion
    }
}
