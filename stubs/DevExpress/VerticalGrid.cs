// Stand-in for the DevExpress vertical grid: read-only rows of caption and value, painted on a plain control.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class VGridRows : Collection<BaseRow>
    {
        private readonly VGridControl _grid;

        internal VGridRows(VGridControl grid)
        {
            _grid = grid;
        }

        public void AddRange(IEnumerable<BaseRow> rows)
        {
            foreach (var row in rows)
            {
                Add(row);
            }
        }

        protected override void InsertItem(int index, BaseRow item)
        {
            item.Grid = _grid;
            base.InsertItem(index, item);
            _grid.Invalidate();
        }
    }

    public class VGridControl : Control, ISupportInitialize
    {
        public VGridControl()
        {
            DoubleBuffered = true;
            BackColor = SystemColors.Window;
            Rows = new VGridRows(this);
        }

        public VGridRows Rows { get; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
        public int RowHeaderWidth { get; set; } = 100;

        /// <summary>
        /// Rows are drawn top-down with no scroll bar, so rows past the bottom edge are not shown,
        /// unlike the DevExpress vertical grid, which scrolls. Values appear as text or as a check
        /// box and can't be edited.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            var height = Font.Height + 4;
            var y = 0;
            foreach (var row in Rows)
            {
                if (row is CategoryRow)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Control, 0, y, Width, height);
                    using (var bold = new Font(Font, FontStyle.Bold))
                    {
                        TextRenderer.DrawText(e.Graphics, row.Properties.Caption, bold, new Rectangle(2, y, Width, height), ForeColor, TextFormatFlags.VerticalCenter);
                    }
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, row.Properties.Caption, Font, new Rectangle(2, y, RowHeaderWidth - 2, height), ForeColor, TextFormatFlags.VerticalCenter);
                    if (row.Properties.RowEdit is RepositoryItemCheckEdit)
                    {
                        ControlPaint.DrawCheckBox(e.Graphics, RowHeaderWidth + 4, y + (height - 13) / 2, 13, 13, Equals(row.Properties.Value, true) ? ButtonState.Checked : ButtonState.Normal);
                    }
                    else
                    {
                        TextRenderer.DrawText(e.Graphics, Convert.ToString(row.Properties.Value), Font, new Rectangle(RowHeaderWidth + 2, y, Width - RowHeaderWidth - 2, height), ForeColor, TextFormatFlags.VerticalCenter);
                    }

                    e.Graphics.DrawLine(SystemPens.ControlLight, RowHeaderWidth, y, RowHeaderWidth, y + height);
                }

                y += height;
                e.Graphics.DrawLine(SystemPens.ControlLight, 0, y - 1, Width, y - 1);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        private readonly BaseRow _row;
        private object _value;

        internal RowProperties(BaseRow row)
        {
            _row = row;
        }

        public string Caption { get; set; }
        public RepositoryItem RowEdit { get; set; }

        public object Value
        {
            get => _value;
            set
            {
                _value = value;
                _row.Grid?.Invalidate();
            }
        }
    }

    public class BaseRow
    {
        public BaseRow()
        {
            Properties = new RowProperties(this);
        }

        public string Name { get; set; }
        public RowProperties Properties { get; }
        internal VGridControl Grid { get; set; }
    }

    public class CategoryRow : BaseRow
    {
    }

    public class EditorRow : BaseRow
    {
    }
}
