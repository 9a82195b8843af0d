// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
namespace DevExpress.XtraEditors
{
    public enum RadioGroupItemsLayout
    {
        Default,
        Column,
        Flow,
    }

    public enum RadioItemVertAlignment
    {
        Center,
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ProgressViewStyle
    {
        Broken,
        Solid,
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        Numeric,
        RegEx,
    }

    /// <summary>The mask an editor's text must match.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }

        public string EditMask { get; set; } = string.Empty;

        public bool UseMaskAsDisplayFormat { get; set; }
    }

    /// <summary>The settings of an editor's mask, by name.</summary>
    public class MaskSettings
    {
        private readonly System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();

        public void Set(string name, object value) => values[name ?? string.Empty] = value;
    }
}
