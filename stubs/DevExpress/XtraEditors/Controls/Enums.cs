// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph,
        Combo,
        Ellipsis,
        AddNew,
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor,
    }

    public enum CheckBoxStyle
    {
        Default,
        CheckBox,
        Radio,
        SvgRadio1,
        SvgRadioButton1,
        SvgToggle1,
    }

    /// <summary>
    /// DevExpress also defines Simple, HotFlat, UltraFlat, Style3D and Office2003; this stub
    /// declares only three.
    /// </summary>
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Flat,
    }

    public enum PictureSizeMode
    {
        Clip,
        Stretch,
        Squeeze,
    }

    public enum PaintStyles
    {
        Default,
        Standart,
    }

    public enum CameraMenuItemVisibility
    {
        Auto,
    }

    public enum StyleIndeterminate
    {
        Unchecked,
    }

    public enum PictureStoreMode
    {
        Default,
        Image,
    }

    public enum SpinStyles
    {
        Vertical,
        Horizontal,
    }

    public enum EditValueChangedFiringMode
    {
        Default,
    }
}
