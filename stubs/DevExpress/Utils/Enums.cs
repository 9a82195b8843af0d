// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default,
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far,
    }

    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom,
    }

    public enum WordWrap
    {
        Default,
        NoWrap,
        Wrap,
    }

    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
    }

    public enum ToolTipIconType
    {
        None,
        Information,
    }

    /// <summary>When a grid shows a cell's editor; the project's files only cast numbers to it.</summary>
    public enum EditorShowMode
    {
        Default,
    }

    public enum ToolTipAnchor
    {
        Default,
    }
}
