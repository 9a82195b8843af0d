// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>Holds the bars, items and dock controls of a form and forwards item clicks.</summary>
    public class BarManager : Component, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        private readonly DevExpress.XtraBars.ViewInfo.BarSelectionInfo selectionInfo = new DevExpress.XtraBars.ViewInfo.BarSelectionInfo();

        public BarManager()
        {
            Bars = new Bars(this);
            Items = new BarManagerItems(this);
            DockControls = new BarDockControls(this);
        }

        public BarManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public Control Form { get; set; }

        public Bars Bars { get; }

        public BarManagerItems Items { get; }

        public BarDockControls DockControls { get; }

        public int MaxItemId { get; set; }

        /// <summary>The editors the manager's edit items use.</summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();

        /// <summary>The bar that serves as the form's main menu.</summary>
        public Bar MainMenu { get; set; }

        /// <summary>
        /// Only stored in this stub, so captions show as plain text; in DevExpress this turns on
        /// HTML-like formatting tags in item captions.
        /// </summary>
        public bool AllowHtmlText { get; set; }

        public bool AllowMoveBarOnToolbar { get; set; } = true;

        public bool AllowQuickCustomization { get; set; } = true;

        public bool AllowShowToolbarsPopup { get; set; } = true;

        /// <summary>The manager's helper object of the given type (the selection of its links), or null.</summary>
        public object InternalGetService(Type serviceType) => serviceType.IsInstanceOfType(selectionInfo) ? selectionInfo : null;

        private bool IsInitializing { get; set; }

        public event ItemClickEventHandler ItemClick;

        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);

        public void BeginInit() => IsInitializing = true;

        public void EndInit() => IsInitializing = false;
    }

    public class Bars : Collection<Bar>
    {
        private readonly BarManager manager;

        public Bars(BarManager manager)
        {
            this.manager = manager;
        }

        public void AddRange(Bar[] bars)
        {
            foreach (Bar bar in bars)
            {
                Add(bar);
            }
        }

        public Bar this[string barName]
        {
            get
            {
                foreach (Bar bar in this)
                {
                    if (bar.BarName == barName)
                    {
                        return bar;
                    }
                }
                return null;
            }
        }

        protected override void InsertItem(int index, Bar item)
        {
            base.InsertItem(index, item);
            item.Manager = manager;
        }
    }

    public class BarManagerItems : Collection<BarItem>
    {
        private readonly BarManager manager;

        public BarManagerItems(BarManager manager)
        {
            this.manager = manager;
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
            {
                Add(item);
            }
        }

        public BarItem this[string name]
        {
            get
            {
                foreach (BarItem item in this)
                {
                    if (item.Name == name)
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        protected override void InsertItem(int index, BarItem item)
        {
            base.InsertItem(index, item);
            item.Manager = manager;
        }
    }

    public class BarDockControls : Collection<Control>
    {
        private readonly BarManager manager;

        public BarDockControls(BarManager manager)
        {
            this.manager = manager;
        }

        protected override void InsertItem(int index, Control item)
        {
            base.InsertItem(index, item);
            if (item is BarDockControl dock)
            {
                dock.Manager = manager;
            }
            else if (item is StandaloneBarDockControl standalone)
            {
                standalone.Manager = manager;
            }
        }
    }

    /// <summary>The strip along one edge of the form that shows docked bars.</summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    /// <summary>A dock control that can stand anywhere on a form.</summary>
    public class StandaloneBarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }
}
