// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System.Collections.ObjectModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle
    {
        None,
        Left,
        Top,
        Right,
        Bottom,
        Standalone
    }

    [System.Flags]
    public enum BarCanDockStyle
    {
        None = 0,
        Floating = 1,
        Left = 2,
        Top = 4,
        Right = 8,
        Bottom = 16,
        Standalone = 32,
        All = Floating | Left | Top | Right | Bottom | Standalone
    }

    /// <summary>A tool bar: a named row of item links.</summary>
    public class Bar
    {
        public Bar()
        {
            LinksPersistInfo = new LinksInfo();
            OptionsBar = new BarOptions();
        }

        public BarManager Manager { get; set; }

        public string BarName { get; set; }

        public string Text { get; set; }

        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public BarDockStyle DockStyle { get; set; }

        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;

        public Point FloatLocation { get; set; }

        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }

        public LinksInfo LinksPersistInfo { get; }

        public BarOptions OptionsBar { get; }

        public bool Visible { get; set; } = true;

        /// <summary>How far the bar stands from the start of its row.</summary>
        public int Offset { get; set; }

        /// <summary>Adds a link to the item at the end of the bar.</summary>
        public BarItemLink AddItem(BarItem item)
        {
            LinkPersistInfo info = new LinkPersistInfo(item);
            // This stub records the new link only in LinksPersistInfo, which stands in for the
            // bar's whole list of links; DevExpress's AddItem puts the link in the bar's ItemLinks
            // collection.
            LinksPersistInfo.Add(info);
            return info.Link;
        }
    }

    public class BarOptions
    {
        public bool UseWholeRow { get; set; }

        public bool MultiLine { get; set; }

        public bool AllowQuickCustomization { get; set; } = true;

        public bool DrawDragBorder { get; set; } = true;

        public bool AllowCollapse { get; set; }

        public bool DisableCustomization { get; set; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links)
        {
            foreach (LinkPersistInfo link in links)
            {
                Add(link);
            }
        }
    }

    [System.Flags]
    public enum BarLinkUserDefines
    {
        None = 0,
        Caption = 1,
        Width = 2,
        PaintStyle = 4
    }

    /// <summary>One link of a bar or menu to an item.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
            Link = new BarItemLink(item);
        }

        /// <summary>The link this entry makes to its item.</summary>
        public BarItemLink Link { get; }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item, false)
        {
            UserDefine = userDefine;
            UserPaintStyle = paintStyle;
        }

        public BarItem Item { get; set; }

        public bool BeginGroup { get; set; }

        public BarLinkUserDefines UserDefine { get; set; }

        public BarItemPaintStyle UserPaintStyle { get; set; }
    }
}
