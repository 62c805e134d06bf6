// Stand-in for DevExpress WinForms (not served by any registry here): an XtraGrid GridControl is a
// UserControl hosting a read-only DataGridView that shows the view's display texts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DevExpress.XtraPrinting
{
    public class XlsExportOptions
    {
        public bool ShowGridLines { get; set; }
    }
}

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        internal readonly InnerGrid Grid;
        internal bool Initializing;
        private readonly List<RepositoryItem> repositoryItems = new List<RepositoryItem>();
        private readonly List<BaseView> viewCollection = new List<BaseView>();
        private BaseView mainView;
        private object dataSource;

        public GridControl()
        {
            Grid = new InnerGrid(this);
            Grid.Dock = DockStyle.Fill;
            // Cells never accept edits here, whatever OptionsBehavior.Editable, ReadOnly or
            // OptionsColumn.AllowEdit say, while an XtraGrid view edits in place when they allow
            // it.
            Grid.ReadOnly = true;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeRows = false;
            Grid.MultiSelect = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.RowHeadersWidth = 24;
            Grid.BackgroundColor = System.Drawing.SystemColors.Window;
            Grid.Click += delegate(object s, EventArgs e) { OnClick(e); };
            Grid.DoubleClick += delegate(object s, EventArgs e) { OnDoubleClick(e); };
            Grid.KeyPress += delegate(object s, KeyPressEventArgs e)
            {
                if (e.KeyChar != '\r' && e.KeyChar != (char)27) OnKeyPress(e);
            };
            Grid.CurrentCellChanged += delegate
            {
                GridView v = mainView as GridView;
                if (v != null && Grid.CurrentCell != null) v.GridFocusedRow(Grid.CurrentCell.RowIndex);
            };
            Controls.Add(Grid);
        }

        public List<RepositoryItem> RepositoryItems { get { return repositoryItems; } }
        public List<BaseView> ViewCollection { get { return viewCollection; } }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
                else ShowRows();
            }
        }

        /// <summary>A list (List&lt;T&gt;) or a DataTable. A view with no columns gets one per item property.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                GridView v = mainView as GridView;
                if (v != null && v.Columns.Count == 0 && value != null)
                {
                    int i = 0;
                    foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(value))
                        v.Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.Name, Name = "col" + p.Name, Visible = true, VisibleIndex = i++ });
                }
                ShowRows();
            }
        }

        public void BeginInit() { Initializing = true; }
        public void EndInit() { Initializing = false; ShowRows(); }

        public new bool Focus()
        {
            if (Grid.Focus()) return true;
            Form f = FindForm();
            if (f != null) f.ActiveControl = Grid;
            return false;
        }

        /// <summary>Writes a .xls: a header row of the shown columns' captions, then each row's display texts.</summary>
        public void ExportToXls(string path, XlsExportOptions options)
        {
            GridView v = mainView as GridView;
            List<GridColumn> cols = v == null ? new List<GridColumn>() : v.ShownColumns();
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            sheet.DisplayGridlines = options != null && options.ShowGridLines;
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < cols.Count; c++) header.CreateCell(c).SetCellValue(GridView.HeaderText(cols[c]));
            int rows = v == null ? 0 : v.RowCount;
            for (int r = 0; r < rows; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < cols.Count; c++) row.CreateCell(c).SetCellValue(v.GetRowCellDisplayText(r, cols[c]));
            }
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write)) book.Write(fs);
            book.Close();
        }

        internal IList DataRows()
        {
            return dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;
        }

        internal void ShowRows()
        {
            GridView v = mainView as GridView;
            if (v != null) v.ShowRows();
        }

        internal void RaiseKeyPress(char c) { OnKeyPress(new KeyPressEventArgs(c)); }

        /// <summary>The inner grid: Enter and Escape become the GridControl's KeyPress '\r' and (char)27.</summary>
        internal class InnerGrid : DataGridView
        {
            private readonly GridControl owner;
            public InnerGrid(GridControl owner) { this.owner = owner; }

            private static char KeyChar(Keys k)
            {
                return k == Keys.Enter ? '\r' : k == Keys.Escape ? (char)27 : '\0';
            }

            protected override bool ProcessDialogKey(Keys keyData)
            {
                char c = KeyChar(keyData);
                if (c == '\0') return base.ProcessDialogKey(keyData);
                owner.RaiseKeyPress(c);
                return true;
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                char c = KeyChar(e.KeyData);
                if (c == '\0') { base.OnKeyDown(e); return; }
                e.Handled = true;
                e.SuppressKeyPress = true;
                owner.RaiseKeyPress(c);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { ApplyChangesOnLeave }

    public abstract class BaseView : Component, ISupportInitialize
    {
        internal bool Initializing;
        private GridControl gridControl;

        public string Name { get; set; }

        /// <summary>Setting it attaches the view (as main view when the control has none) and re-shows the rows.</summary>
        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value == null) return;
                if (value.MainView == null) value.MainView = this;
                else value.ShowRows();
            }
        }

        public void BeginInit() { Initializing = true; }
        public void EndInit() { Initializing = false; if (gridControl != null) gridControl.ShowRows(); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public OptionsColumn() { AllowEdit = true; }
        public bool ReadOnly { get; set; }
        public bool AllowEdit { get; set; }
    }

    public class GridColumn
    {
        internal GridView View;
        private readonly OptionsColumn optionsColumn = new OptionsColumn();
        private readonly AppearanceObject appearanceCell = new AppearanceObject();
        private readonly FormatInfo displayFormat = new FormatInfo();
        private string caption;
        private bool visible;
        private int visibleIndex = -1;
        private RepositoryItem columnEdit;

        public string FieldName { get; set; }
        public string Name { get; set; }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public int Width { get; set; }
        public OptionsColumn OptionsColumn { get { return optionsColumn; } }
        public AppearanceObject AppearanceCell { get { return appearanceCell; } }
        public FormatInfo DisplayFormat { get { return displayFormat; } }

        public string Caption { get { return caption; } set { caption = value; Changed(); } }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value) visibleIndex = -1;
                else if (visibleIndex < 0)
                    visibleIndex = View == null ? 0 : View.Columns.Max(c => c.visibleIndex) + 1;
                Changed();
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value < 0 ? -1 : value; visible = value >= 0; Changed(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set
            {
                if (columnEdit != null) columnEdit.Changed -= EditChanged;
                columnEdit = value;
                if (value != null) value.Changed += EditChanged;
                Changed();
            }
        }

        private void EditChanged(object sender, EventArgs e) { Changed(); }
        private void Changed() { if (View != null) View.ShowRows(); }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }

        /// <summary>The column with this FieldName, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        }

        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
            view.ShowRows();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn c in this) c.View = null;
            base.ClearItems();
            view.ShowRows();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Nothing in this stub reads these options: the inner grid never adds or deletes rows and
    /// shows no find panel, group panel or footer, unlike a GridView, which acts on each of them.
    /// </summary>
    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoSelectAllInEditor { get; set; }
        public bool Editable { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class GridOptionsFind
    {
        public bool AlwaysVisible { get; set; }
    }

    public class GridOptionsView
    {
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowVertLines { get; set; }
    }

    public class GridView : BaseView
    {
        private readonly GridColumnCollection columns;
        private readonly GridOptionsBehavior optionsBehavior = new GridOptionsBehavior();
        private readonly GridOptionsFind optionsFind = new GridOptionsFind();
        private readonly GridOptionsView optionsView = new GridOptionsView();
        private int focused;
        private bool filling;

        public GridView() { columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get { return columns; } }
        public GridOptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
        public GridOptionsFind OptionsFind { get { return optionsFind; } }
        public GridOptionsView OptionsView { get { return optionsView; } }

        public int RowCount
        {
            get { IList rows = GridControl == null ? null : GridControl.DataRows(); return rows == null ? 0 : rows.Count; }
        }

        /// <summary>Index of the current row, or GridControl.InvalidRowHandle when there are no rows.</summary>
        public int FocusedRowHandle
        {
            get { return RowCount == 0 ? GridControl.InvalidRowHandle : Math.Min(focused, RowCount - 1); }
            set
            {
                // Negative handles, which an XtraGrid uses for group rows and the new-item row,
                // are ignored here along with any past the last row, since this stub has only data
                // rows.
                if (value < 0 || value >= RowCount) return;
                focused = value;
                SelectGridRow();
            }
        }

        public object GetFocusedRow()
        {
            int h = FocusedRowHandle;
            return h == GridControl.InvalidRowHandle ? null : GridControl.DataRows()[h];
        }

        public void RefreshData() { ShowRows(); }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null || column.View != this || rowHandle < 0 || rowHandle >= RowCount) return "";
            object item = GridControl.DataRows()[rowHandle];
            PropertyDescriptor p = string.IsNullOrEmpty(column.FieldName) ? null
                : ListBindingHelper.GetListItemProperties(GridControl.DataSource).Find(column.FieldName, true);
            object value = p == null ? null : p.GetValue(item);
            RepositoryItemLookUpEdit lookup = column.ColumnEdit as RepositoryItemLookUpEdit;
            if (lookup != null) return lookup.GetDisplayText(value);
            if (value == null || value is DBNull) return "";
            string f = column.DisplayFormat.FormatString;
            if (column.DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(f))
            {
                if (f.Contains("{")) return string.Format(CultureInfo.CurrentCulture, f, value);
                IFormattable fv = value as IFormattable;
                if (fv != null) return fv.ToString(f, CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal static string HeaderText(GridColumn c)
        {
            return string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption;
        }

        internal List<GridColumn> ShownColumns()
        {
            return columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        }

        internal void GridFocusedRow(int row) { if (!filling) focused = row; }

        /// <summary>Rebuilds the inner grid's columns and rows from the data items.</summary>
        internal void ShowRows()
        {
            GridControl g = GridControl;
            if (g == null || g.MainView != this || Initializing || g.Initializing) return;
            DataGridView grid = g.Grid;
            List<GridColumn> shown = ShownColumns();
            filling = true;
            try
            {
                // Each change to the columns, a column's lookup or the data source clears and
                // refills the whole inner grid with display texts, so it holds strings rather than
                // the data items, where DevExpress binds to the items themselves.
                grid.Rows.Clear();
                grid.Columns.Clear();
                foreach (GridColumn c in shown)
                {
                    DataGridViewTextBoxColumn dc = new DataGridViewTextBoxColumn();
                    dc.HeaderText = HeaderText(c);
                    dc.Name = c.Name;
                    // Columns cannot be sorted by a header click here, unlike XtraGrid columns,
                    // and there is no filtering or grouping either, so rows show in the order the
                    // data list holds them.
                    dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    // Only MinWidth, Width and the cell back color reach the inner column;
                    // MaxWidth and OptionsColumn are never read in this stub, while XtraGrid
                    // honours them.
                    if (c.MinWidth > 2) dc.MinimumWidth = c.MinWidth;
                    if (c.Width > 0) dc.Width = c.Width;
                    if (c.AppearanceCell.Options.UseBackColor) dc.DefaultCellStyle.BackColor = c.AppearanceCell.BackColor;
                    grid.Columns.Add(dc);
                }
                int count = RowCount;
                if (shown.Count > 0 && count > 0)
                {
                    DataGridViewRow[] rows = new DataGridViewRow[count];
                    for (int r = 0; r < count; r++)
                    {
                        object[] texts = new object[shown.Count];
                        for (int c = 0; c < shown.Count; c++) texts[c] = GetRowCellDisplayText(r, shown[c]);
                        rows[r] = new DataGridViewRow();
                        rows[r].CreateCells(grid, texts);
                    }
                    grid.Rows.AddRange(rows);
                }
                focused = count == 0 ? 0 : Math.Max(0, Math.Min(focused, count - 1));
                SelectGridRow();
            }
            finally { filling = false; }
        }

        private void SelectGridRow()
        {
            DataGridView grid = GridControl == null || GridControl.MainView != this ? null : GridControl.Grid;
            if (grid == null || grid.Columns.Count == 0 || focused >= grid.Rows.Count) return;
            bool was = filling;
            filling = true;
            try { grid.CurrentCell = grid.Rows[focused].Cells[0]; }
            finally { filling = was; }
        }
    }
}
