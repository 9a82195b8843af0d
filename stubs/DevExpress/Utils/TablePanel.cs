// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils.Layout
{
    /// <summary>
    /// This stub has only Absolute and Relative; the DevExpress enum also has AutoSize.
    /// </summary>
    public enum TablePanelEntityStyle
    {
        Absolute,
        Relative,
    }

    /// <summary>A column of a table panel: a width in pixels, or a share of the width left.</summary>
    public class TablePanelColumn
    {
        public TablePanelColumn(TablePanelEntityStyle style, float width)
        {
            Style = style;
            Width = width;
        }

        public TablePanelEntityStyle Style { get; set; }

        public float Width { get; set; }
    }

    /// <summary>A row of a table panel: a height in pixels, or a share of the height left.</summary>
    public class TablePanelRow
    {
        public TablePanelRow(TablePanelEntityStyle style, float height)
        {
            Style = style;
            Height = height;
        }

        public TablePanelEntityStyle Style { get; set; }

        public float Height { get; set; }
    }

    public class TablePanelColumnCollection : Collection<TablePanelColumn>
    {
        public void AddRange(TablePanelColumn[] columns)
        {
            foreach (TablePanelColumn column in columns)
            {
                Add(column);
            }
        }
    }

    public class TablePanelRowCollection : Collection<TablePanelRow>
    {
        public void AddRange(TablePanelRow[] rows)
        {
            foreach (TablePanelRow row in rows)
            {
                Add(row);
            }
        }
    }

    /// <summary>A panel that lays its controls out in the cells of its columns and rows.</summary>
    public class TablePanel : Panel, ISupportInitialize
    {
        private readonly Dictionary<Control, Point> cells = new Dictionary<Control, Point>();

        public TablePanelColumnCollection Columns { get; } = new TablePanelColumnCollection();

        public TablePanelRowCollection Rows { get; } = new TablePanelRowCollection();

        public void BeginInit()
        {
        }

        public void EndInit() => PerformLayout();

        public void SetColumn(Control control, int column)
        {
            cells.TryGetValue(control, out Point cell);
            cells[control] = new Point(column, cell.Y);
            PerformLayout();
        }

        public void SetRow(Control control, int row)
        {
            cells.TryGetValue(control, out Point cell);
            cells[control] = new Point(cell.X, row);
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle area = DisplayRectangle;
            int[] lefts = Split(Columns.Select(column => (column.Style, column.Width)).ToList(), area.Left, area.Width);
            int[] tops = Split(Rows.Select(row => (row.Style, row.Height)).ToList(), area.Top, area.Height);
            foreach (Control control in Controls)
            {
                cells.TryGetValue(control, out Point cell);
                int column = Math.Min(cell.X, lefts.Length - 2);
                int row = Math.Min(cell.Y, tops.Length - 2);
                if (column >= 0 && row >= 0)
                {
                    control.Bounds = Rectangle.FromLTRB(
                        lefts[column] + control.Margin.Left,
                        tops[row] + control.Margin.Top,
                        lefts[column + 1] - control.Margin.Right,
                        tops[row + 1] - control.Margin.Bottom);
                }
            }
        }

        /// <summary>The edges of the parts: absolute parts take their size, relative parts share what is left.</summary>
        private static int[] Split(IList<(TablePanelEntityStyle Style, float Size)> parts, int start, int length)
        {
            float fixedLength = parts.Where(part => part.Style == TablePanelEntityStyle.Absolute).Sum(part => part.Size);
            float shares = parts.Where(part => part.Style == TablePanelEntityStyle.Relative).Sum(part => part.Size);
            float left = Math.Max(0, length - fixedLength);
            var edges = new int[parts.Count + 1];
            float position = start;
            edges[0] = start;
            for (int i = 0; i < parts.Count; i++)
            {
                position += parts[i].Style == TablePanelEntityStyle.Absolute ? parts[i].Size : shares > 0 ? left * parts[i].Size / shares : 0;
                edges[i + 1] = (int)Math.Round(position);
            }

            return edges;
        }
    }
}
