using System;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.QuickTools;

namespace alleBex.Core.Revit.QuickTools.Forms
{
    internal sealed partial class OffsetInsertConfigurationDialog
    {
        /// <summary>
        /// Builds the form, fills the offset type choices and the three direction lists from their
        /// enums, and ties the enabled state of the value fields to the offset type and to the two
        /// vertical options.
        /// </summary>
        public OffsetInsertConfigurationDialog()
        {
            InitializeComponent();

            OffsetTypeRadioGroup.Properties.Items.AddRange(Enum.GetValues(typeof(OffsetTypes)).Cast<OffsetTypes>()
                .Select(type => new RadioGroupItem(type, type.ToString()))
                .ToArray());
            ControlExtensions.BindLookUpItems(VerticalOffsetDirectionLookUpEdit.Properties,
                Enum.GetValues(typeof(OffsetVerticalDirections)).Cast<OffsetVerticalDirections>().ToDictionary(value => value, value => value.ToString()));
            ControlExtensions.BindLookUpItems(TargetElevationLookUpEdit.Properties,
                Enum.GetValues(typeof(OffsetTargetElevations)).Cast<OffsetTargetElevations>().ToDictionary(value => value, value => value.ToString()));
            ControlExtensions.BindLookUpItems(HorizontalOffsetDirectionLookUpEdit.Properties,
                Enum.GetValues(typeof(OffsetHorizontalDirections)).Cast<OffsetHorizontalDirections>().ToDictionary(value => value, value => value.ToString()));

            OffsetTypeRadioGroup.SelectedIndexChanged += OffsetTypeRadioGroup_SelectedIndexChanged;
            VerticalOffsetCheckEdit.CheckedChanged += OffsetCheckEdit_CheckedChanged;
            TargetElevationCheckEdit.CheckedChanged += OffsetCheckEdit_CheckedChanged;
            Load += (sender, e) => OffsetTypeRadioGroup_SelectedIndexChanged(OffsetTypeRadioGroup, EventArgs.Empty);
        }

        /// <summary>
        /// The vertical options apply to every type but Horizontal, and of them only the checked
        /// one (a given offset or a target elevation) has its value fields enabled; the horizontal
        /// fields apply to every type but Vertical. This matches what OffsetCommand reads.
        /// </summary>
        private void OffsetTypeRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            OffsetTypes? type = OffsetTypeRadioGroup.EditValue as OffsetTypes?;
            bool vertical = type != OffsetTypes.Horizontal;
            bool horizontal = type != OffsetTypes.Vertical;

            VerticalOffsetCheckEdit.Enabled = vertical;
            TargetElevationCheckEdit.Enabled = vertical;
            VerticalOffsetTextEdit.Enabled = vertical && VerticalOffsetCheckEdit.Checked;
            VerticalOffsetDirectionLookUpEdit.Enabled = vertical && VerticalOffsetCheckEdit.Checked;
            TargetElevationTextEdit.Enabled = vertical && TargetElevationCheckEdit.Checked;
            TargetElevationLookUpEdit.Enabled = vertical && TargetElevationCheckEdit.Checked;

            HorizontalOffsetLabelControl.Enabled = horizontal;
            HorizontalOffsetTextEdit.Enabled = horizontal;
            HorizontalOffsetDirectionLookUpEdit.Enabled = horizontal;
        }
    }
}
