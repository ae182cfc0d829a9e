// Stand-in for the DevExpress data grid, built on DataGridView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>A read-only grid whose GridView makes its columns from the row type of the first DataSource.</summary>
    public class GridControl : DataGridView
    {
        public GridControl()
        {
            // Cells can't be edited, added or deleted here, whatever OptionsBehavior says, unlike
            // DevExpress, whose grid is editable by default.
            AutoGenerateColumns = false;
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
        }

        public GridView MainView { get; set; }
        public object MenuManager { get; set; }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public new object DataSource
        {
            get => base.DataSource;
            set
            {
                // MainView must be set before DataSource, or this throws a NullReferenceException;
                // DevExpress gives a new GridControl a default GridView.
                MainView.MakeColumns(value);
                base.DataSource = value;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect }

    public class GridOptionsSelection
    {
        /// <summary>
        /// Only kept: the DataGridView keeps its own MultiSelect, which is on by default, whereas a
        /// DevExpress GridView allows one selected row until this is set.
        /// </summary>
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class GridOptionsView
    {
        /// <summary>
        /// Setting it shows no filter row in this stub, unlike DevExpress, which draws an auto
        /// filter row under the column headers.
        /// </summary>
        public bool ShowAutoFilterRow { get; set; }
        public FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
        public bool ColumnAutoWidth { get; set; }
        public bool RowAutoHeight { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool ShowConditionalFormattingItem { get; set; }
    }

    public class GridOptionsFilter
    {
        public bool UseNewCustomFilterDialog { get; set; }
        public FilterEditorViewMode DefaultFilterEditorView { get; set; }
        public ColumnFilterPopupMode ColumnFilterPopupMode { get; set; }
    }

    public class GridView : BaseView
    {
        private GridControl _grid;
        private bool _updating;

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public OptionsFind OptionsFind { get; } = new OptionsFind();

        /// <summary>Raised when the selection changes, except while the rows are being updated.</summary>
        public event EventHandler SelectionChanged;

        public GridControl GridControl
        {
            get => _grid;
            set
            {
                _grid = value;
                _grid.SelectionChanged += (s, e) =>
                {
                    if (!_updating)
                    {
                        SelectionChanged?.Invoke(this, e);
                    }
                };
            }
        }

        public object GetFocusedRow() => _grid.CurrentRow?.DataBoundItem;

        public void FocusInvalidRow()
        {
            _grid.CurrentCell = null;
            _grid.ClearSelection();
        }

        public void BeginDataUpdate()
        {
            _updating = true;
            _grid.SuspendLayout();
        }

        public void EndDataUpdate()
        {
            _grid.ResumeLayout();
            _updating = false;
        }

        public void BestFitColumns() => _grid.AutoResizeColumns();

        /// <summary>Columns are made once, from the first data source; later ones keep them and their formats.</summary>
        internal void MakeColumns(object dataSource)
        {
            if (dataSource == null || Columns.Count > 0)
            {
                return;
            }

            foreach (var property in ListBindingHelper.GetListItemType(dataSource).GetProperties())
            {
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                var column = typeof(Image).IsAssignableFrom(type) ? new DataGridViewImageColumn()
                    : type == typeof(bool) ? new DataGridViewCheckBoxColumn()
                    : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                column.Name = column.DataPropertyName = column.HeaderText = property.Name;
                column.ValueType = property.PropertyType;
                _grid.Columns.Add(column);
                Columns.Add(new GridColumn(column, property.PropertyType));
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum AutoFilterCondition { Default, Contains }

    public enum ColumnFilterPopupMode { Default, Excel }

    public class GridColumnOptionsFilter
    {
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }

    public class GridColumn
    {
        private readonly DataGridViewColumn _column;

        internal GridColumn(DataGridViewColumn column, Type columnType)
        {
            _column = column;
            ColumnType = columnType;
            DisplayFormat = new FormatInfo(column.DefaultCellStyle);
        }

        public string FieldName => _column.DataPropertyName;
        public Type ColumnType { get; }
        public FormatInfo DisplayFormat { get; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public GridColumnOptionsFilter OptionsFilter { get; } = new GridColumnOptionsFilter();

        public bool Visible
        {
            get => _column.Visible;
            set => _column.Visible = value;
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string fieldName] => Find(c => c.FieldName == fieldName);
    }
}
