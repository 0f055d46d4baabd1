// Stand-in for DevExpress WinForms (DevExpress.XtraGrid): a GridControl showing its DataSource
// in a DataGridView, with the columns of its GridView (FieldName, Caption, Width, order).
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        /// <summary>
        /// Row headers are always off and no group or filter panel exists, so GridOptionsView
        /// (ShowIndicator, ShowGroupPanel, ShowFilterPanelMode) has no effect here, unlike
        /// DevExpress, where a grid view shows its indicator column and group panel by default.
        /// </summary>
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AutoGenerateColumns = false,
            AllowUserToAddRows = false,
            RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            BackgroundColor = System.Drawing.SystemColors.Window,
        };
        private BaseView mainView;
        private object dataSource;

        public GridControl() { Controls.Add(Grid); }

        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null) value.GridControl = this; Rebuild(); }
        }
        /// <summary>The main view; a GridView is made when none was set.</summary>
        public BaseView DefaultView => MainView ?? (MainView = new GridView());
        public ItemList<RepositoryItem> RepositoryItems { get; } = new ItemList<RepositoryItem>();
        public ItemList<BaseView> ViewCollection { get; } = new ItemList<BaseView>();
        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                Grid.DataSource = value;
                // A row added to the data source becomes the focused row when the view asks for it.
                if (value is IBindingList list) list.ListChanged += (s, e) =>
                {
                    if (e.ListChangedType == ListChangedType.ItemAdded && (mainView as GridView)?.OptionsNavigation.AutoFocusNewRow == true
                        && e.NewIndex < Grid.RowCount && Grid.ColumnCount > 0)
                        Grid.CurrentCell = Grid.Rows[e.NewIndex].Cells[0];
                };
            }
        }
        public void BeginInit() { }
        public void EndInit() => Rebuild();

        /// <summary>Makes the DataGridView columns from the view's visible columns.</summary>
        internal void Rebuild()
        {
            if (!(mainView is GridView view)) return;
            Grid.Columns.Clear();
            foreach (var column in view.Columns.Where(c => c.Visible && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex))
            {
                // Every column is a plain text box column that cannot be sorted: ColumnEdit,
                // OptionsColumn.AllowSort and OptionsCustomization.AllowSort are ignored, unlike
                // DevExpress, which edits cells with the column's repository item and sorts on a
                // header click when sorting is allowed.
                var gridColumn = new DataGridViewTextBoxColumn
                {
                    Name = column.Name ?? column.FieldName,
                    DataPropertyName = column.FieldName,
                    HeaderText = column.Caption ?? column.FieldName,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                };
                if (column.Width > 0) gridColumn.Width = column.Width;
                if (column.AppearanceHeader.Options.UseFont) gridColumn.HeaderCell.Style.Font = column.AppearanceHeader.Font;
                if (column.AppearanceCell.Options.UseFont) gridColumn.DefaultCellStyle.Font = column.AppearanceCell.Font;
                Grid.Columns.Add(gridColumn);
            }
            if (view.RowHeight > 0) Grid.RowTemplate.Height = view.RowHeight;
            if (view.ColumnPanelRowHeight > 0)
            {
                Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                Grid.ColumnHeadersHeight = view.ColumnPanelRowHeight;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, Never }

    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() => GridControl?.Rebuild();
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
    }

    public class GridOptionsView
    {
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
    }

    public class GridView : BaseView
    {
        public GridView()
        {
            Columns.Changed += (s, e) =>
            {
                foreach (var column in Columns) column.View = this;
                GridControl?.Rebuild();
            };
        }

        public ItemList<GridColumn> Columns { get; } = new ItemList<GridColumn>();
        public int RowHeight { get; set; }
        public int ColumnPanelRowHeight { get; set; }
        public int DetailHeight { get; set; }
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        /// <summary>The data object of the current row, or null.</summary>
        public object GetFocusedRow() => GridControl?.Grid.CurrentRow?.DataBoundItem;
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public DefaultBoolean AllowSort { get; set; }
    }

    public class GridColumn
    {
        internal GridView View;

        public GridColumn()
        {
            AppearanceHeader.Changed += (s, e) => View?.GridControl?.Rebuild();
            AppearanceCell.Changed += (s, e) => View?.GridControl?.Rebuild();
        }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>Placeholder: the program only imports this namespace.</summary>
    public static class LayoutViewPlaceholder { }
}
