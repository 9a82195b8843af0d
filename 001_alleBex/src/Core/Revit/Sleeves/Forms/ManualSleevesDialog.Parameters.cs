using System;
using System.Globalization;
using System.Linq;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.Sleeves.Forms;

/// <summary>
/// The parameters the dialog hands back, and the refresh of its family, type and size fields.
/// </summary>
internal sealed partial class ManualSleevesDialog
{
    /// <summary>
    /// The sleeve as entered: a host-free sleeve keeps its length as the round extension.
    /// </summary>
    public ManualSleeveParameters SleeveParameters => new ManualSleeveParameters
    {
        Family = FamilyComboBoxEdit.Text,
        Type = TypeComboBoxEdit.Text,
        Width = ReadLength(WidthTextEdit),
        Height = ReadLength(HeightTextEdit),
        Length = HostNotRequiredCheckEdit.Checked ? 0.0 : ReadLength(LengthTextEdit),
        RoundExtension = HostNotRequiredCheckEdit.Checked ? ReadLength(LengthTextEdit) : 0.0,
        RoundHole = HostNotRequiredCheckEdit.Checked,
        EvaluateInsulation = EvaluateInsulationCheckEdit.Checked
    };

    /// <summary>
    /// Fills the family choices (read again from the document when asked, or when not read
    /// yet) and the type choices of the chosen family, and shows the height only for
    /// rectangular (box-out) sizes.
    /// </summary>
    private void RefreshSizeFields(bool reloadFamilies)
    {
        if (reloadFamilies || FamilyTypeMap == null)
        {
            FamilyTypeMap = SleeveBuilder.GroupSleeveSymbolsByFamily(BoxOutMode);
        }

        FillComboItems(FamilyComboBoxEdit, FamilyTypeMap.Keys.OrderBy(name => name));

        string family = FamilyComboBoxEdit.Text;
        FillComboItems(TypeComboBoxEdit, family != null && FamilyTypeMap.TryGetValue(family, out string[] types) ? types : Array.Empty<string>());

        RectangularSelected = BoxOutMode;
        foreach (BaseControl control in new BaseControl[] { HeightTextEdit, HeightLabel, HeightValueDescriptionLabelControl })
        {
            ShowWhenRectangular(control);
        }
    }

    /// <summary>
    /// The length in an editor: its number, or the number its text reads as; 0 when neither.
    /// </summary>
    private static double ReadLength(TextEdit textEdit)
    {
        object value = textEdit.EditValue;
        if (value is double number)
        {
            return number;
        }
        return double.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), NumberStyles.Float, CultureInfo.CurrentCulture, out double parsed) ? parsed : 0.0;
    }
}
