// Stands in for DevExpress (DevExpress.XtraGrid.GridControl): shows its MainView in a WinForms DataGridView in virtual
// mode (cells are read from the view), with an auto filter row on top, a footer with the column totals and in-place
// editors: a cell is edited by the editor its column's RepositoryItem makes, laid over the cell. Own code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public class ViewCollection : CollectionBase
    {
        public BaseView this[int index]
        {
            get { return (BaseView)List[index]; }
        }

        public int Add(BaseView view)
        {
            return List.Add(view);
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView v in views)
            {
                List.Add(v);
            }
        }
    }

    /// <summary>The DataGridView of a GridControl; Enter goes to the view's key handling first.</summary>
    internal class GridBox : DataGridView
    {
        internal Func<KeyEventArgs, bool> EnterKey;

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Enter && EnterKey != null && EnterKey(new KeyEventArgs(keyData)))
            {
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }

    public class GridControl : UserControl, ISupportInitialize, IPrintable, IPrintTable
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;

        internal readonly GridBox Grid;
        private readonly Panel footer;
        private BaseView mainView;
        private object dataSource;
        private bool columnsDirty;
        private bool syncing;
        private BaseEdit editor;
        private GridColumn editorColumn;
        private int editorRow;
        // Editor_Leave has just shown the refusal: the cell change of the same click keeps the focus without showing it again
        private bool refusedOnLeave;

        /// <summary>A data row was chosen by click or Enter (lookups close their drop-down on it).</summary>
        internal event EventHandler RowChosen;

        public GridControl()
        {
            ViewCollection = new ViewCollection();
            RepositoryItems = new RepositoryItemCollection();
            Grid = new GridBox
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                AutoGenerateColumns = false,
                BackgroundColor = SystemColors.Window,
                StandardTab = true
            };
            footer = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false };
            footer.Paint += Footer_Paint;
            Controls.Add(Grid);
            Controls.Add(footer);
            Grid.CellValueNeeded += Grid_CellValueNeeded;
            Grid.CellFormatting += Grid_CellFormatting;
            Grid.CellPainting += Grid_CellPainting;
            Grid.CurrentCellChanged += Grid_CurrentCellChanged;
            Grid.SelectionChanged += Grid_SelectionChanged;
            Grid.CellMouseClick += Grid_CellMouseClick;
            Grid.CellMouseDoubleClick += Grid_CellMouseDoubleClick;
            Grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            Grid.ColumnWidthChanged += (s, e) => { if (!syncing && e.Column.Tag is GridColumn) { ((GridColumn)e.Column.Tag).Width = e.Column.Width; } };
            Grid.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter)
                {
                    Grid_KeyDown(s, e);
                }
            };
            Grid.EnterKey = e =>
            {
                Grid_KeyDown(Grid, e);
                return e.Handled;
            };
            Grid.KeyPress += Grid_KeyPress;
            Grid.Click += (s, e) => mainView?.RaiseClick();
            Grid.DoubleClick += (s, e) => mainView?.RaiseDoubleClick();
            Grid.Scroll += (s, e) => { CloseEditor(); footer.Invalidate(); };
            Grid.DataError += (s, e) => e.ThrowException = false;
            Grid.MouseDown += (s, e) => OnMouseDown(e);
        }

        public ViewCollection ViewCollection { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        /// <summary>
        /// Only stored in this stub; in DevExpress the grid uses it to supply the menus it shows,
        /// such as the column header menu.
        /// </summary>
        public object MenuManager { get; set; }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value)
                {
                    return;
                }
                HideEditor();
                if (mainView != null && mainView.Grid == this)
                {
                    mainView.Grid = null;
                }
                mainView = value;
                if (value != null)
                {
                    if (value.Grid != null && value.Grid != this)
                    {
                        value.Grid.MainView = null;
                    }
                    value.Grid = this;
                    if (dataSource != null)
                    {
                        (value as ColumnView)?.SetDataSource(dataSource);
                    }
                }
                OnColumnsChanged();
                OnRowsChanged();
            }
        }

        private GridView View
        {
            get { return mainView as GridView; }
        }

        /// <summary>The rows to show: handed to the MainView, which reads them.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                HideEditor();
                (mainView as ColumnView)?.SetDataSource(value);
            }
        }

        public bool IsFocused
        {
            get { return ContainsFocus; }
        }

        /// <summary>Reads the data source again.</summary>
        public void RefreshDataSource()
        {
            (mainView as ColumnView)?.RefreshData();
        }

        /// <summary>
        /// Empty in this stub, whereas DevExpress holds back the grid's layout and data updates
        /// between BeginInit and EndInit; here each change is applied as it comes, and
        /// OnColumnsChanged batches column rebuilds by posting ApplyColumns to the message loop.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private int FilterRows
        {
            get { return View != null && View.OptionsView.ShowAutoFilterRow ? 1 : 0; }
        }

        private bool HasNewItemRow
        {
            get { return View != null && View.OptionsView.NewItemRowPosition != NewItemRowPosition.None && View.CanAddRows; }
        }

        /// <summary>Row handle shown in a DataGridView row; NewItemRowHandle for the new item row, InvalidRowHandle for the filter row.</summary>
        private int HandleOf(int gridRow)
        {
            int h = gridRow - FilterRows;
            if (h < 0)
            {
                return InvalidRowHandle;
            }
            return View != null && h < View.RowCount ? h : NewItemRowHandle;
        }

        private int GridRowOf(int handle)
        {
            return handle + FilterRows;
        }

        #region view -> grid

        /// <summary>Columns or options changed: the DataGridView's columns are made again (once, later).</summary>
        internal void OnColumnsChanged()
        {
            if (columnsDirty)
            {
                return;
            }
            columnsDirty = true;
            if (IsHandleCreated)
            {
                BeginInvoke((Action)ApplyColumns);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (columnsDirty)
            {
                BeginInvoke((Action)ApplyColumns);
            }
        }

        private void ApplyColumns()
        {
            columnsDirty = false;
            if (IsDisposed)
            {
                return;
            }
            syncing = true;
            HideEditor();
            Grid.Columns.Clear();
            GridView v = View;
            if (v != null)
            {
                foreach (GridColumn c in v.VisibleColumns)
                {
                    DataGridViewColumn dc;
                    Type t = Nullable.GetUnderlyingType(c.ColumnType) ?? c.ColumnType;
                    if (c.ColumnEdit is RepositoryItemPictureEdit || t == typeof(byte[]) || typeof(Image).IsAssignableFrom(t))
                    {
                        dc = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
                    }
                    else if (c.ColumnEdit is RepositoryItemCheckEdit || (c.ColumnEdit == null && t == typeof(bool)))
                    {
                        dc = new DataGridViewCheckBoxColumn { ThreeState = false };
                    }
                    else
                    {
                        dc = new DataGridViewTextBoxColumn();
                    }
                    dc.Tag = c;
                    dc.HeaderText = c.Caption;
                    dc.Width = Math.Max(c.Width, 5);
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dc.HeaderCell.SortGlyphDirection = c.SortOrder == Data.ColumnSortOrder.Ascending ? SortOrder.Ascending
                        : c.SortOrder == Data.ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                    dc.HeaderCell.Style.Alignment = ToCellAlignment(c.AppearanceHeader.TextOptions.HAlignment, false);
                    dc.DefaultCellStyle.Alignment = ToCellAlignment(c.AppearanceCell.TextOptions.HAlignment, IsNumber(t));
                    if (v.OptionsView.ColumnAutoWidth)
                    {
                        dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        dc.FillWeight = Math.Max(c.Width, 1);
                    }
                    Grid.Columns.Add(dc);
                }
                Grid.ColumnHeadersVisible = v.OptionsView.ShowColumnHeaders;
                Grid.CellBorderStyle = v.OptionsView.ShowHorzLines && v.OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single
                    : v.OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal
                    : v.OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
                Grid.MultiSelect = v.OptionsSelection.MultiSelect;
                if (v.RowHeight > 0)
                {
                    Grid.RowTemplate.Height = v.RowHeight;
                }
                footer.Visible = v.OptionsView.ShowFooter;
            }
            syncing = false;
            OnRowsChanged();
        }

        private static bool IsNumber(Type t)
        {
            return t == typeof(int) || t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(long) || t == typeof(short);
        }

        private static DataGridViewContentAlignment ToCellAlignment(HorzAlignment h, bool number)
        {
            if (h == HorzAlignment.Far || (h == HorzAlignment.Default && number))
            {
                return DataGridViewContentAlignment.MiddleRight;
            }
            return h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
        }

        /// <summary>The view's rows changed (data, sort, filter): new row count, repaint.</summary>
        internal void OnRowsChanged()
        {
            if (syncing)
            {
                return;
            }
            syncing = true;
            HideEditor();
            int n = View != null ? View.RowCount + FilterRows + (HasNewItemRow ? 1 : 0) : 0;
            if (Grid.Columns.Count == 0)
            {
                n = 0;
            }
            if (Grid.RowCount != n)
            {
                Grid.RowCount = 0;
                Grid.RowCount = n;
                if (FilterRows > 0 && n > 0)
                {
                    Grid.Rows[0].Frozen = true;
                    Grid.Rows[0].DefaultCellStyle.BackColor = Color.LightYellow;
                }
            }
            Grid.Invalidate();
            footer.Invalidate();
            syncing = false;
            SyncFocus();
            SyncSelection();
        }

        internal void InvalidateRows()
        {
            Grid.Invalidate();
            footer.Invalidate();
        }

        /// <summary>Moves the DataGridView's current cell to the view's focused row and column.</summary>
        internal void SyncFocus()
        {
            ColumnView v = mainView as ColumnView;
            if (syncing || v == null || Grid.Columns.Count == 0)
            {
                return;
            }
            int h = v.FocusedRowHandle;
            if (h < 0 || GridRowOf(h) >= Grid.RowCount)
            {
                return;
            }
            int col = 0;
            GridColumn fc = v.FocusedColumn;
            foreach (DataGridViewColumn dc in Grid.Columns)
            {
                if (dc.Tag == fc)
                {
                    col = dc.Index;
                }
            }
            DataGridViewCell cell = Grid.Rows[GridRowOf(h)].Cells[col];
            if (Grid.CurrentCell != cell)
            {
                syncing = true;
                try
                {
                    Grid.CurrentCell = cell;
                }
                catch (InvalidOperationException)
                {
                }
                syncing = false;
            }
        }

        internal void SyncSelection()
        {
            ColumnView v = mainView as ColumnView;
            if (syncing || v == null || !Grid.MultiSelect)
            {
                return;
            }
            syncing = true;
            for (int r = FilterRows; r < Grid.RowCount; r++)
            {
                int h = HandleOf(r);
                if (h >= 0)
                {
                    Grid.Rows[r].Selected = v.IsRowSelected(h);
                }
            }
            syncing = false;
        }

        internal void MakeRowVisible(int handle)
        {
            int r = GridRowOf(handle);
            if (handle >= 0 && r < Grid.RowCount)
            {
                Grid.FirstDisplayedScrollingRowIndex = r;
            }
        }

        internal void BestFitColumns()
        {
            foreach (DataGridViewColumn dc in Grid.Columns)
            {
                dc.Width = dc.GetPreferredWidth(DataGridViewAutoSizeColumnMode.DisplayedCells, true);
            }
        }

        #endregion

        #region grid -> view

        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            GridView v = View;
            GridColumn c = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (v == null || c == null)
            {
                return;
            }
            int h = HandleOf(e.RowIndex);
            if (e.RowIndex < FilterRows)
            {
                e.Value = Grid.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn ? c.FilterText : null;
                return;
            }
            if (h < 0)
            {
                e.Value = null;
                return;
            }
            object val = v.GetRowCellValue(h, c);
            DataGridViewColumn dc = Grid.Columns[e.ColumnIndex];
            if (dc is DataGridViewImageColumn)
            {
                e.Value = ToImage(val);
            }
            else if (dc is DataGridViewCheckBoxColumn)
            {
                e.Value = val != null && val != DBNull.Value && Convert.ToBoolean(val);
            }
            else
            {
                e.Value = v.GetRowCellDisplayText(h, c, val);
            }
        }

        private static Image ToImage(object val)
        {
            if (val is Image)
            {
                return (Image)val;
            }
            byte[] b = val as byte[];
            if (b == null || b.Length == 0)
            {
                return null;
            }
            try
            {
                return Image.FromStream(new MemoryStream(b));
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridView v = View;
            int h = HandleOf(e.RowIndex);
            GridColumn c = e.ColumnIndex >= 0 ? Grid.Columns[e.ColumnIndex].Tag as GridColumn : null;
            if (v == null || c == null || h < 0)
            {
                return;
            }
            AppearanceObject a = v.GetCellAppearance(h, c, v.GetRowCellValue(h, c));
            if (!a.BackColor.IsEmpty)
            {
                e.CellStyle.BackColor = a.BackColor;
            }
            if (!a.ForeColor.IsEmpty)
            {
                e.CellStyle.ForeColor = a.ForeColor;
            }
            if (a.Options.UseFont)
            {
                e.CellStyle.Font = a.Font;
            }
            if (a.TextOptions.HAlignment != HorzAlignment.Default)
            {
                e.CellStyle.Alignment = ToCellAlignment(a.TextOptions.HAlignment, false);
            }
        }

        /// <summary>Cells with CustomDrawCell handlers or image combo items are painted here.</summary>
        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            GridView v = View;
            if (v == null || e.RowIndex < FilterRows || e.ColumnIndex < 0)
            {
                return;
            }
            GridColumn c = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            int h = HandleOf(e.RowIndex);
            if (c == null || h < 0 || !(Grid.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn))
            {
                return;
            }
            RepositoryItemImageComboBox icb = c.ColumnEdit as RepositoryItemImageComboBox;
            if (!v.HasCustomDrawCell && icb == null)
            {
                return;
            }
            object val = v.GetRowCellValue(h, c);
            bool sel = (e.State & DataGridViewElementStates.Selected) != 0;
            AppearanceObject a = new AppearanceObject();
            a.ForeColor = sel ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            a.BackColor = sel ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor;
            a.Font = e.CellStyle.Font;
            RowCellCustomDrawEventArgs ce = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, h, c, val, Convert.ToString(e.FormattedValue), a);
            v.RaiseCustomDrawCell(ce);
            if (ce.Handled)
            {
                e.Handled = true;
                return;
            }
            e.PaintBackground(e.ClipBounds, false);
            using (SolidBrush b = new SolidBrush(a.BackColor))
            {
                e.Graphics.FillRectangle(b, Rectangle.Inflate(e.CellBounds, -1, -1));
            }
            Rectangle r = e.CellBounds;
            Image img = icb?.GetImage(val);
            if (img != null)
            {
                int size = Math.Min(16, r.Height - 2);
                int x = string.IsNullOrEmpty(ce.DisplayText) ? r.X + (r.Width - size) / 2 : r.X + 2;
                e.Graphics.DrawImage(img, new Rectangle(x, r.Y + (r.Height - size) / 2, size, size));
                r = new Rectangle(r.X + size + 4, r.Y, Math.Max(0, r.Width - size - 4), r.Height);
            }
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                | (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight ? TextFormatFlags.Right
                : e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, ce.DisplayText, a.GetFont(), r, a.ForeColor, flags);
            e.Handled = true;
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            ColumnView v = mainView as ColumnView;
            if (syncing || v == null || Grid.CurrentCell == null)
            {
                return;
            }
            if (refusedOnLeave || !CloseEditor())
            {
                // a refused value keeps the focus in its cell until it is corrected or dropped with Esc
                BeginInvoke((Action)(() => { SyncFocus(); editor?.Focus(); }));
                return;
            }
            GridColumn c = Grid.Columns[Grid.CurrentCell.ColumnIndex].Tag as GridColumn;
            int h = HandleOf(Grid.CurrentCell.RowIndex);
            syncing = true;
            if (c != null)
            {
                v.FocusedColumn = c;
            }
            if (h >= 0)
            {
                v.FocusedRowHandle = h;
            }
            syncing = false;
            if (h >= 0 && v.FocusedRowHandle != h)
            {
                BeginInvoke((Action)SyncFocus);
            }
        }

        private void Grid_SelectionChanged(object sender, EventArgs e)
        {
            ColumnView v = mainView as ColumnView;
            if (syncing || v == null || !Grid.MultiSelect)
            {
                return;
            }
            v.SetSelectionFromGrid(Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => HandleOf(r.Index)).Where(h => h >= 0).OrderBy(h => h));
        }

        /// <summary>
        /// Each left click here sorts by this column alone, flipping between ascending and
        /// descending, and never goes back to unsorted; this stub ignores Shift and Ctrl, which in
        /// DevExpress add the column to the existing sort or clear its sort.
        /// </summary>
        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridColumn c = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null || e.Button != MouseButtons.Left || !CloseEditor())
            {
                return;
            }
            Data.ColumnSortOrder next = c.SortOrder == Data.ColumnSortOrder.Ascending ? Data.ColumnSortOrder.Descending : Data.ColumnSortOrder.Ascending;
            foreach (GridColumn o in View.Columns)
            {
                if (o != c && o.SortOrder != Data.ColumnSortOrder.None)
                {
                    o.SortOrder = Data.ColumnSortOrder.None;
                }
            }
            c.SortOrder = next;
        }

        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridView v = View;
            if (v == null || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            GridColumn c = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            int h = HandleOf(e.RowIndex);
            MouseEventArgs me = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, 0);
            if (e.RowIndex < FilterRows)
            {
                EditFilter(c);
                return;
            }
            if (h >= 0)
            {
                if (v.RaiseRowCellClick(new RowCellClickEventArgs(me, h, c, v.GetRowCellValue(h, c))) || v.RaiseRowClick(new RowClickEventArgs(me, h)))
                {
                    return;
                }
                if (RowChosen != null && e.Button == MouseButtons.Left)
                {
                    // after the grid's own click handling: choosing a row closes the popup and clears the grid
                    BeginInvoke(new Action(() => RowChosen?.Invoke(this, EventArgs.Empty)));
                    return;
                }
            }
            if (e.Button == MouseButtons.Left && c != null && (h >= 0 || h == NewItemRowHandle))
            {
                StartEdit(h, c, null);
            }
        }

        private void Grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (RowChosen != null && HandleOf(e.RowIndex) >= 0)
            {
                BeginInvoke(new Action(() => RowChosen?.Invoke(this, EventArgs.Empty)));
            }
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            GridView v = View;
            if (v == null)
            {
                return;
            }
            v.RaiseKeyDown(e);
            OnKeyDown(e);
            if (e.Handled)
            {
                return;
            }
            GridColumn c = v.FocusedColumn;
            if (e.KeyCode == Keys.Enter && RowChosen != null && v.FocusedRowHandle >= 0)
            {
                RowChosen(this, EventArgs.Empty);
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.F2 || e.KeyCode == Keys.Enter) && c != null && Grid.CurrentCell != null)
            {
                int h = HandleOf(Grid.CurrentCell.RowIndex);
                if (Grid.CurrentCell.RowIndex < FilterRows)
                {
                    EditFilter(c);
                    e.Handled = true;
                }
                else if (StartEdit(h, c, null))
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyCode == Keys.Escape && v.CancelNewRow())
            {
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete && e.Control && v.CanAddRows && v.OptionsBehavior.AllowDeleteRows != DefaultBoolean.False && v.FocusedRowHandle >= 0)
            {
                v.DeleteRow(v.FocusedRowHandle);
                e.Handled = true;
            }
        }

        private void Grid_KeyPress(object sender, KeyPressEventArgs e)
        {
            GridView v = View;
            if (v == null || char.IsControl(e.KeyChar) || Grid.CurrentCell == null)
            {
                return;
            }
            GridColumn c = Grid.Columns[Grid.CurrentCell.ColumnIndex].Tag as GridColumn;
            if (c == null)
            {
                return;
            }
            if (Grid.CurrentCell.RowIndex < FilterRows)
            {
                EditFilter(c, e.KeyChar.ToString());
                e.Handled = true;
                return;
            }
            int h = HandleOf(Grid.CurrentCell.RowIndex);
            if (RowChosen != null && FilterRows > 0)
            {
                // typing in a lookup's list filters by the display column
                GridColumn fc = v.VisibleColumns.FirstOrDefault(x => x.ColumnType == typeof(string)) ?? c;
                EditFilter(fc, e.KeyChar.ToString());
                e.Handled = true;
                return;
            }
            if (StartEdit(h, c, e.KeyChar.ToString()))
            {
                e.Handled = true;
            }
        }

        /// <summary>What is under a point (GridControl client coordinates).</summary>
        internal GridHitInfo CalcHitInfo(Point pt)
        {
            GridHitInfo info = new GridHitInfo();
            Point p = Grid.PointToClient(PointToScreen(pt));
            DataGridView.HitTestInfo ht = Grid.HitTest(p.X, p.Y);
            if (ht.ColumnIndex >= 0)
            {
                info.Column = Grid.Columns[ht.ColumnIndex].Tag as GridColumn;
            }
            if (ht.Type == DataGridViewHitTestType.Cell && ht.RowIndex >= FilterRows)
            {
                info.RowHandle = HandleOf(ht.RowIndex);
                info.InRow = true;
                info.InRowCell = true;
            }
            return info;
        }

        #endregion

        #region editing

        internal BaseEdit ActiveEditor
        {
            get { return editor; }
        }

        /// <summary>A value set in code into the cell whose editor is open is shown by the editor too.</summary>
        internal void EditorShows(int handle, GridColumn c, object value)
        {
            if (editor != null && editorRow == handle && editorColumn == c)
            {
                editor.EditValue = value;
            }
        }

        private Rectangle CellBounds(int gridRow, GridColumn c)
        {
            foreach (DataGridViewColumn dc in Grid.Columns)
            {
                if (dc.Tag == c)
                {
                    Rectangle r = Grid.GetCellDisplayRectangle(dc.Index, gridRow, false);
                    return RectangleToClient(Grid.RectangleToScreen(r));
                }
            }
            return Rectangle.Empty;
        }

        internal void ShowEditor()
        {
            GridView v = View;
            if (v != null && v.FocusedColumn != null)
            {
                StartEdit(v.FocusedRowHandle, v.FocusedColumn, null);
            }
        }

        /// <summary>Opens the cell's editor (check boxes toggle at once); text: the first typed key.</summary>
        private bool StartEdit(int handle, GridColumn c, string text)
        {
            GridView v = View;
            if (v == null || !v.IsColumnEditable(c) || !CloseEditor())
            {
                return false;
            }
            if (handle == NewItemRowHandle)
            {
                handle = v.AddNewRow();
                if (handle < 0)
                {
                    return false;
                }
                OnRowsChanged();
            }
            if (handle < 0)
            {
                return false;
            }
            v.FocusedColumn = c;
            v.FocusedRowHandle = handle;
            if (v.FocusedRowHandle != handle)
            {
                return false;
            }
            RepositoryItem item = v.GetCellEditor(handle, c);
            if (item.ReadOnly)
            {
                return false;
            }
            if (item is RepositoryItemCheckEdit)
            {
                if (text == null || text == " ")
                {
                    object cur = v.GetRowCellValue(handle, c);
                    object val = !(cur != null && cur != DBNull.Value && Convert.ToBoolean(cur));
                    BaseContainerValidateEditorEventArgs ve = v.ValidateEditorValue(val);
                    if (ve.Valid)
                    {
                        v.SetRowCellValue(handle, c, ve.Value);
                        v.RowModified = true;
                    }
                }
                return true;
            }
            if (item is RepositoryItemPictureEdit)
            {
                return false;
            }
            Rectangle r = CellBounds(GridRowOf(handle), c);
            if (r.IsEmpty)
            {
                return false;
            }
            BaseEdit ed = item.CreateEditor();
            ed.SetProperties(item);
            ed.EditValue = v.GetRowCellValue(handle, c);
            ed.IsModified = false;
            ed.Bounds = new Rectangle(r.X, r.Y, r.Width, Math.Max(r.Height, 20));
            editor = ed;
            editorColumn = c;
            editorRow = handle;
            Controls.Add(ed);
            ed.BringToFront();
            ed.KeyDown += Editor_KeyDown;
            ed.Leave += Editor_Leave;
            ed.Focus();
            if (text != null && ed is TextEdit && !(ed is PopupBaseEdit))
            {
                TextEdit te = (TextEdit)ed;
                te.Text = text;
                te.SelectionStart = text.Length;
            }
            else if (ed is TextEdit)
            {
                ((TextEdit)ed).SelectAll();
            }
            v.RaiseShownEditor();
            return true;
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled)
            {
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                HideEditor();
                View?.CancelNewRow();
                Grid.Focus();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab || (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && !(sender is MemoEdit))
            {
                if (sender is PopupBaseEdit && ((PopupBaseEdit)sender).IsPopupOpen)
                {
                    return;
                }
                e.Handled = true;
                if (CloseEditor())
                {
                    Grid.Focus();
                    if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
                    {
                        MoveToNextCell(!e.Shift);
                    }
                    else if (Grid.CurrentCell != null)
                    {
                        int row = Grid.CurrentCell.RowIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                        if (row >= FilterRows && row < Grid.RowCount)
                        {
                            Grid.CurrentCell = Grid.Rows[row].Cells[Grid.CurrentCell.ColumnIndex];
                        }
                    }
                }
            }
        }

        private void MoveToNextCell(bool forward)
        {
            if (Grid.CurrentCell == null)
            {
                return;
            }
            int col = Grid.CurrentCell.ColumnIndex + (forward ? 1 : -1);
            int row = Grid.CurrentCell.RowIndex;
            if (col >= Grid.ColumnCount)
            {
                col = 0;
                row++;
            }
            if (col < 0)
            {
                col = Grid.ColumnCount - 1;
                row--;
            }
            if (row >= FilterRows && row < Grid.RowCount)
            {
                Grid.CurrentCell = Grid.Rows[row].Cells[col];
            }
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            if (sender == editor && !(editor is PopupBaseEdit && ((PopupBaseEdit)editor).IsPopupOpen))
            {
                if (!CloseEditor())
                {
                    refusedOnLeave = true;
                    BeginInvoke((Action)(() => { refusedOnLeave = false; editor?.Focus(); }));
                }
            }
        }

        /// <summary>Validates the editor's value (ValidatingEditor) and writes it into the cell; false if refused.</summary>
        internal bool CloseEditor()
        {
            GridView v = View;
            BaseEdit ed = editor;
            if (ed == null || v == null)
            {
                return true;
            }
            if (ed is DateEdit)
            {
                ((DateEdit)ed).OnBoxLeave();
            }
            if (ed.IsModified || !Equals(ed.EditValue, v.GetRowCellValue(editorRow, editorColumn)))
            {
                BaseContainerValidateEditorEventArgs ve = v.ValidateEditorValue(ed.EditValue);
                if (ve.Valid)
                {
                    try
                    {
                        v.SetRowCellValue(editorRow, editorColumn, ve.Value);
                        v.RowModified = true;
                    }
                    catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
                    {
                        ve.Valid = false;
                        ve.ErrorText = "Neispravna vrijednost.";
                    }
                }
                if (!ve.Valid)
                {
                    MessageBox.Show(string.IsNullOrEmpty(ve.ErrorText) ? "Neispravna vrijednost." : ve.ErrorText, "Pozor",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            RemoveEditor();
            return true;
        }

        /// <summary>Closes the editor without taking its value.</summary>
        internal void HideEditor()
        {
            RemoveEditor();
        }

        private void RemoveEditor()
        {
            BaseEdit ed = editor;
            if (ed == null)
            {
                return;
            }
            editor = null;
            ed.KeyDown -= Editor_KeyDown;
            ed.Leave -= Editor_Leave;
            Controls.Remove(ed);
            ed.Dispose();
            Grid.InvalidateRow(GridRowOf(editorRow) < Grid.RowCount ? GridRowOf(editorRow) : 0);
        }

        /// <summary>Starts filtering the first text column with a typed text (typing into a closed lookup).</summary>
        internal void StartFilter(string text)
        {
            BeginInvoke((Action)(() =>
            {
                if (columnsDirty)
                {
                    ApplyColumns();
                }
                GridColumn c = View?.VisibleColumns.FirstOrDefault(x => x.ColumnType == typeof(string));
                if (c != null && FilterRows > 0)
                {
                    EditFilter(c, text);
                }
            }));
        }

        /// <summary>Opens a text box in the auto filter row cell of a column; the rows are filtered as one types.</summary>
        private void EditFilter(GridColumn c, string start = null)
        {
            GridView v = View;
            if (v == null || c == null || !CloseEditor())
            {
                return;
            }
            Rectangle r = CellBounds(0, c);
            if (r.IsEmpty)
            {
                return;
            }
            TextBox tb = new TextBox { Bounds = r, Text = start != null ? c.FilterText + start : c.FilterText, BackColor = Color.LightYellow };
            Controls.Add(tb);
            tb.BringToFront();
            tb.Focus();
            tb.SelectionStart = tb.Text.Length;
            tb.TextChanged += (s, e) =>
            {
                c.FilterText = tb.Text;
                v.RebuildRows(true);
                tb.BringToFront();
            };
            if (start != null)
            {
                c.FilterText = tb.Text;
                v.RebuildRows(true);
            }
            Action close = () =>
            {
                if (!tb.IsDisposed)
                {
                    Controls.Remove(tb);
                    tb.Dispose();
                    Grid.Invalidate();
                }
            };
            tb.Leave += (s, e) => close();
            tb.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down || e.KeyCode == Keys.Escape)
                {
                    e.Handled = true;
                    Grid.Focus();
                    close();
                }
            };
        }

        #endregion

        #region footer

        private void Footer_Paint(object sender, PaintEventArgs e)
        {
            GridView v = View;
            if (v == null)
            {
                return;
            }
            foreach (DataGridViewColumn dc in Grid.Columns)
            {
                GridColumn c = dc.Tag as GridColumn;
                if (c == null || !dc.Displayed)
                {
                    continue;
                }
                Rectangle cr = Grid.GetColumnDisplayRectangle(dc.Index, false);
                Rectangle r = new Rectangle(cr.X, 2, cr.Width, footer.Height - 4);
                string text = v.GetSummaryText(c);
                AppearanceObject a = new AppearanceObject { Font = Font, ForeColor = ForeColor };
                FooterCellCustomDrawEventArgs fe = new FooterCellCustomDrawEventArgs(e.Graphics, r, c, text, a);
                v.RaiseCustomDrawFooterCell(fe);
                if (!fe.Handled && fe.Info.DisplayText.Length > 0)
                {
                    TextRenderer.DrawText(e.Graphics, fe.Info.DisplayText, a.GetFont(), r, a.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                }
            }
        }

        #endregion

        /// <summary>The visible columns' captions and the display texts of the shown rows.</summary>
        PrintTable IPrintTable.GetPrintTable()
        {
            PrintTable t = new PrintTable();
            GridView v = View;
            if (v == null)
            {
                return t;
            }
            List<GridColumn> cols = v.VisibleColumns;
            t.Headers.AddRange(cols.Select(c => c.Caption));
            for (int h = 0; h < v.RowCount; h++)
            {
                t.Rows.Add(cols.Select(c => v.GetRowCellDisplayText(h, c)).ToArray());
            }
            return t;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RemoveEditor();
                if (mainView != null && mainView.Grid == this)
                {
                    mainView.Grid = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
