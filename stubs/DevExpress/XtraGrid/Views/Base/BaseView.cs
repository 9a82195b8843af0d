// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view of a grid control: what shows the grid's data.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private int updateLevel;
        private GridControl gridControl;

        public string Name { get; set; } = string.Empty;

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                if (gridControl == value)
                {
                    return;
                }
                gridControl = value;
                if (value != null && !value.ViewCollection.Contains(this))
                {
                    value.ViewCollection.Add(this);
                }
                RefreshData();
            }
        }

        public object Tag { get; set; }

        protected bool IsInitializing { get; private set; }

        protected bool IsUpdating => updateLevel > 0;

        public event MouseEventHandler MouseDown;

        public event EventHandler DoubleClick;

        public event EventHandler Click;

        public event KeyPressEventHandler KeyPress;

        /// <summary>Writes what the view shows to an .xlsx workbook.</summary>
        public void ExportToXlsx(string filePath) => XlsxWriter.Write(filePath, GetExportRows());

        /// <summary>The lines an export writes: a line of captions, then one line of cell values for each row.</summary>
        protected abstract System.Collections.Generic.IEnumerable<object[]> GetExportRows();

        protected internal virtual void OnDataSourceChanged()
        {
        }

        /// <summary>Paints the view on its grid control.</summary>
        protected internal virtual void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds)
        {
        }

        /// <summary>Reads the rows of the grid's data source again.</summary>
        public abstract void RefreshData();

        public virtual void BeginUpdate() => updateLevel++;

        public virtual void EndUpdate()
        {
            if (updateLevel > 0 && --updateLevel == 0)
            {
                RefreshData();
            }
        }

        public virtual void BeginDataUpdate() => BeginUpdate();

        public virtual void EndDataUpdate() => EndUpdate();

        public virtual void BeginInit() => IsInitializing = true;

        public virtual void EndInit()
        {
            IsInitializing = false;
            RefreshData();
        }

        /// <summary>Has the grid control painted again.</summary>
        public void Invalidate() => GridControl?.Invalidate();

        protected internal virtual void OnMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);

        protected internal virtual void OnDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);

        protected internal virtual void OnClick(EventArgs e) => Click?.Invoke(this, e);

        protected internal virtual void OnKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);
    }
}
