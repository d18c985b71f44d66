// Stand-in for DevExpress.XtraGrid and its views and columns on plain Windows Forms: GridControl
// shows its DataSource through its GridView in a DataGridView. Only what the project's files touch.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public string RelationName { get; set; }
    }

    public class GridLevelTree
    {
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    /// <summary>
    /// Shows DataSource with the main view's columns; a view with no columns shows every field.
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        /// <summary>
        /// This grid is always read-only and has no group panel, whatever OptionsBehavior.Editable
        /// and OptionsView.ShowGroupPanel say; a DevExpress GridView allows cell editing and shows
        /// the group panel by default.
        /// </summary>
        internal readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            AutoGenerateColumns = false,
            RowHeadersVisible = false,
        };

        public GridControl()
        {
            Controls.Add(grid);
        }

        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        private BaseView mainView;
        public BaseView MainView
        {
            get { return mainView; }
            set { mainView = value; if (value != null) value.Attach(this); }
        }

        private object dataSource;
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                grid.DataSource = null;
                grid.Columns.Clear();
                GridView view = mainView as GridView;
                // MultiSelect is copied only here, when DataSource is set, so a later change to
                // OptionsSelection.MultiSelect waits for the next bind; in DevExpress the option
                // takes effect at once.
                if (view != null) grid.MultiSelect = view.OptionsSelection.MultiSelect;
                if (view == null || view.Columns.Count == 0)
                {
                    grid.AutoGenerateColumns = true;
                }
                else
                {
                    grid.AutoGenerateColumns = false;
                    foreach (GridColumn c in view.Columns.OrderBy(x => x.VisibleIndex))
                    {
                        grid.Columns.Add(new DataGridViewTextBoxColumn
                        {
                            Name = c.Name ?? c.FieldName,
                            DataPropertyName = c.FieldName,
                            HeaderText = c.Caption ?? c.FieldName,
                            Visible = c.Visible,
                        });
                    }
                }
                grid.DataSource = value;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// A column bound by FieldName; hidden unless Visible is set.
    /// </summary>
    public class GridColumn : Component
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode
    {
        Default,
        ShowAlways,
        Never,
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }

        internal abstract void Attach(GridControl control);

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle
    {
        None,
        CellFocus,
        RowFocus,
        RowFullFocus,
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class GridViewAppearances
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject(null);
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class GridOptionsPrint
    {
        public bool EnableAppearanceEvenRow { get; set; }
        public bool PrintDetails { get; set; }
        public bool PrintFilterInfo { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class GridOptionsView
    {
        public bool ShowAutoFilterRow { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
    }

    /// <summary>
    /// The rows of its GridControl: a row handle is the row's position in the grid, and cell
    /// values are read from the bound row by field name, whether or not a column shows it.
    /// </summary>
    public class GridView : BaseView
    {
        private GridControl control;

        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public event RowClickEventHandler RowClick;

        public GridControl GridControl
        {
            get { return control; }
            set { if (value != null) Attach(value); }
        }

        internal override void Attach(GridControl gridControl)
        {
            if (control == gridControl) return;
            control = gridControl;
            control.grid.CellMouseClick += (s, e) =>
            {
                if (e.RowIndex < 0) return;
                // The focused-row colour is applied only when a cell is clicked with the mouse;
                // DevExpress paints the FocusedRow appearance whenever a row gets focus, by
                // keyboard or code as well.
                if (!Appearance.FocusedRow.BackColor.IsEmpty) control.grid.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
                RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex));
            };
        }

        public int FocusedRowHandle
        {
            get { return control.grid.CurrentRow == null ? -1 : control.grid.CurrentRow.Index; }
            set
            {
                DataGridViewRow row = control.grid.Rows[value];
                DataGridViewCell cell = row.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null) control.grid.CurrentCell = cell;
                row.Selected = true;
            }
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            if (rowHandle < 0 || rowHandle >= control.grid.Rows.Count) return null;
            DataRowView row = control.grid.Rows[rowHandle].DataBoundItem as DataRowView;
            if (row == null || !row.Row.Table.Columns.Contains(fieldName)) return null;
            return row[fieldName];
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            object value = GetRowCellValue(rowHandle, fieldName);
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// The selected rows in grid order; with none selected, the focused row.
        /// </summary>
        public int[] GetSelectedRows()
        {
            int[] rows = control.grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            if (rows.Length == 0 && FocusedRowHandle >= 0) rows = new int[] { FocusedRowHandle };
            return rows;
        }

        /// <summary>
        /// Puts the selected rows' shown cells on the clipboard, tab-separated, one line a row.
        /// </summary>
        public void CopyToClipboard()
        {
            StringBuilder sb = new StringBuilder();
            foreach (int i in GetSelectedRows())
            {
                DataGridViewRow row = control.grid.Rows[i];
                sb.AppendLine(string.Join("\t", row.Cells.Cast<DataGridViewCell>().Where(c => c.Visible).Select(c => Convert.ToString(c.Value))));
            }
            if (sb.Length > 0) Clipboard.SetText(sb.ToString());
        }
    }
}
