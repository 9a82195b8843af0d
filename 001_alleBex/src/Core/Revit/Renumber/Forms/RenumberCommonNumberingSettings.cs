/*
 * Shows one renumbering rule's comparison options: a checked list of fabrication part compare
 * fields and a dynamic holes check box, both filled from the rule in the constructor. SaveSettings
 * writes the checked values back into that same rule instance.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB.Fabrication;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex.Core.Revit.Renumber.Forms
{
    /// <summary>
    /// The common numbering settings of one renumbering rule: which fields are left out when two
    /// fabrication parts are compared for the same number, and whether dynamic holes are. The rule
    /// is changed only when the dialog is closed with OK.
    /// </summary>
    internal sealed class RenumberCommonNumberingSettings : ValidatableForm
    {
        private readonly RenumberConfigurationRulesData rule;
        private readonly CheckedListBoxControl IgnoreFieldsCheckedListBox = new CheckedListBoxControl();
        private readonly CheckEdit IgnoreDynamicHolesCheckEdit = new CheckEdit();
        private readonly LabelControl IgnoreFieldsLabelControl = new LabelControl();
        private readonly PanelControl ButtonPanelControl = new PanelControl();
        private readonly SimpleButton OKButton = new SimpleButton();
        private readonly SimpleButton CancelButtonControl = new SimpleButton();

        public RenumberCommonNumberingSettings(RenumberConfigurationRulesData rule)
        {
            // A null rule is refused here because both the list filling and SaveSettings read this
            // one instance.
            this.rule = rule ?? throw new ArgumentNullException(nameof(rule));

            Size = new System.Drawing.Size(420, 460);
            StartPosition = FormStartPosition.CenterParent;

            IgnoreFieldsLabelControl.Dock = DockStyle.Top;
            IgnoreFieldsLabelControl.Text = RenumberResources.CommonNumberingIgnoreFieldsCaption;

            // The fields that are always left out are not offered.
            IgnoreFieldsCheckedListBox.Dock = DockStyle.Fill;
            IgnoreFieldsCheckedListBox.CheckOnClick = true;
            foreach (FabricationPartCompareType field in Enum.GetValues(typeof(FabricationPartCompareType))
                .Cast<FabricationPartCompareType>()
                .Where(field => !RenumberConfigurationRulesData.AlwaysIgnoreFields.Contains(field)))
            {
                // Each item's value is the enum member itself, so the checked values can be cast
                // straight back to FabricationPartCompareType when saving; the shown text is the
                // member's name.
                IgnoreFieldsCheckedListBox.Items.Add(new CheckedListBoxItem(field, field.ToString())
                {
                    CheckState = rule.IgnoreFields.Contains(field) ? CheckState.Checked : CheckState.Unchecked
                });
            }

            IgnoreDynamicHolesCheckEdit.Dock = DockStyle.Bottom;
            IgnoreDynamicHolesCheckEdit.Text = RenumberResources.IgnoreDynamicHolesCaption;
            IgnoreDynamicHolesCheckEdit.Checked = rule.IgnoreDynamicHoles;

            OKButton.Text = "OK";
            OKButton.DialogResult = DialogResult.OK;
            // Both buttons dock right, and the one added later takes the outer edge.
            OKButton.Dock = DockStyle.Right;
            CancelButtonControl.Text = "Cancel";
            CancelButtonControl.DialogResult = DialogResult.Cancel;
            CancelButtonControl.Dock = DockStyle.Right;
            ButtonPanelControl.Dock = DockStyle.Bottom;
            ButtonPanelControl.Height = 32;
            ButtonPanelControl.Controls.Add(OKButton);
            ButtonPanelControl.Controls.Add(CancelButtonControl);
            // Escape closes the form through the Cancel button.
            CancelButton = CancelButtonControl;

            // Docking is laid out from the last added control back to the first: the button panel
            // takes the bottom, the check box sits above it, the label takes the top, and the
            // list, added first, fills the space left over.
            Controls.Add(IgnoreFieldsCheckedListBox);
            Controls.Add(IgnoreFieldsLabelControl);
            Controls.Add(IgnoreDynamicHolesCheckEdit);
            Controls.Add(ButtonPanelControl);

            SetupValidation();
        }

        /// <summary>
        /// Writes the chosen fields and the dynamic holes option to the rule.
        /// </summary>
        protected override void SaveSettings()
        {
            // The rule's array is replaced outright with only the checked items. Any
            // always-ignored field the rule held before is dropped, because those fields are never
            // listed.
            rule.IgnoreFields = IgnoreFieldsCheckedListBox.GetCheckedValues().Cast<FabricationPartCompareType>().ToArray();
            rule.IgnoreDynamicHoles = IgnoreDynamicHolesCheckEdit.Checked;
        }
    }
}
