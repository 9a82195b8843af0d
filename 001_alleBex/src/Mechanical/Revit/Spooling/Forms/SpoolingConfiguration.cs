/*
 * Fills the spooling settings form from the active Revit document and wires its editors together.
 * The constructor loads family names, spot coordinate, viewport and linear dimension type names,
 * and distinct custom property names into the editors. It binds lookup items for the renumber
 * modes and the apply-to choice. It also hooks each family browse button to refresh its own family
 * name list, and raises check-changed once on six check boxes. Validation rules are registered
 * last, once every editor they reference is set up, and the title, icon and help link come from a
 * new SpoolConfigurationCommand on each read.
 */
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Spooling;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TupleType = System.ValueTuple<DevExpress.XtraEditors.SimpleButton, DevExpress.XtraEditors.TextEdit, DevExpress.XtraEditors.ComboBoxEdit, string>;

namespace alleBex.Mechanical.Revit.Spooling.Forms
{
    internal sealed partial class SpoolingConfiguration : ValidatableForm, IConfigurationProvider<SpoolingConfigurationData>, ICommandInfo
    {
        public SpoolingConfiguration()
        {
            // Creates the designer controls that every statement below reads or configures, so it
            // has to run first.
            this.InitializeComponent();

            // Configure RenumberMode lookup edit
            var renumberConfig = this.RenumberModeLookUpEdit.Properties;
            // UserConfigured is filtered out, so the lookup offers only the other collection
            // modes, keyed by mode with its display name as the value.
            var renumberItems = RenumberCommandButton.CollectionModeNames
                .Where(x => x.Key != RenumberCollectionMode.UserConfigured)
                .ToDictionary(
                    x => x.Key,
                    x => x.Value);

            renumberConfig.BindLookUpItems(
                renumberItems,
                null,
                StringHolder.Text);

            // One array of family names from the active document feeds both family name combo
            // boxes, and each box is cleared before filling so items are not added twice.
            var profileFamilyNames = DocumentProvider.ActiveDocument
                .GetFamilies()
                .Select(x => x.Name)
                .ToArray();
            foreach (var comboBox in new[] { this.ContinuationTagFamilyNameComboBoxEdit, this.SpotSlopeFamilyNameComboBoxEdit })
            {
                comboBox.Properties.AutoComplete = true;
                comboBox.Properties.Items.Clear();
                comboBox.Properties.Items.AddRange(profileFamilyNames);
            }

            // With the text editor disabled, these three boxes accept only a listed name, not
            // typed text.
            foreach (var comboBox in new[] { this.SpotCoordinatesTypeComboBoxEdit, this.ViewportTypeComboBoxEdit, this.DimensionStyleComboBoxEdit })
            {
                comboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                comboBox.Properties.AutoComplete = true;
                comboBox.Properties.Items.Clear();
            }

            // Only spot dimension types of the SpotCoordinate style are listed here.
            this.SpotCoordinatesTypeComboBoxEdit.Properties.Items.AddRange(
                                        DocumentProvider.ActiveDocument.GetSpotDimensionTypes(DimensionStyleType.SpotCoordinate)
                                            .Select(x => x.Name)
                                            .ToArray());
            // The viewport types are found through the default viewport type, so a document
            // without one lists none.
            this.ViewportTypeComboBoxEdit.Properties.Items.AddRange(
                                        (DocumentProvider.ActiveDocument.GetElement(DocumentProvider.ActiveDocument.GetDefaultElementTypeId(ElementTypeGroup.ViewportType)) == null
                                            ? Enumerable.Empty<ElementType>()
                                            : DocumentProvider.ActiveDocument.GetElementTypesByGroup(ElementTypeGroup.ViewportType))
                                            .Select(x => x.Name)
                                            .ToArray());
            // Lists the document's linear dimension types by name.
            this.DimensionStyleComboBoxEdit.Properties.Items.AddRange(
                                        DocumentProvider.ActiveDocument.GetElementTypesByGroup(ElementTypeGroup.LinearDimensionType)
                                            .Select(x => x.Name)
                                            .ToArray());

            // The part count limit accepts values from 1 to 100.
            this.DimensionPartCountLimitationSpinEdit.Properties.MinValue = 1;
            this.DimensionPartCountLimitationSpinEdit.Properties.MaxValue = 100;

            // ParameterChanged runs both when the box is toggled and when its enabled state
            // changes, so either change reaches the same handler.
            this.EnforceDimensionPartCountLimitationCheckEdit.CheckedChanged += this.ParameterChanged;
            this.EnforceDimensionPartCountLimitationCheckEdit.EnabledChanged += this.ParameterChanged;

            foreach (var checkEdit in new[] { this.RenumberSpoolsWhenModifiedCheckEdit, this.EnableContinuationTagsCheckEdit, this.EnableDimensionsCheckEdit, this.EnableSpotCoordinatesCheckEdit, this.EnableSpotSlopeCheckEdit, this.OverrideViewportTypeCheckEdit })
            {
                // Fires each box's check-changed handling once, so handlers see the initial
                // checked values before the user touches anything.
                checkEdit.InvokeCheckChanged();
            }

            // Loop through each browse button and add the following handler
            foreach (var data in new TupleType[]
            {
                (this.ContinuationTagFamilyPathBrowseButton, this.ContinuationTagFamilyPathTextEdit, this.ContinuationTagFamilyNameComboBoxEdit, StringKey.ContinuationTagFamilyPath.GetString()),
                (this.SpotSlopeFamilyPathBrowseButton, this.SpotSlopeFamilyPathTextEdit, this.SpotSlopeFamilyNameComboBoxEdit, StringKey.SpotSlopeFamilyPath.GetString())
            })
            {
                // Each iteration's handler captures its own tuple, so a button updates only its
                // paired path text edit and family name box.
                data.Item1.Click += (sender, e) =>
                {
                    // The dialog result is discarded, so the family list below is rebuilt from
                    // whatever text the path edit holds afterwards.
                    _ = data.Item2.DestinationAsFamilyPathWithDialog();

                    DocumentProvider.ActiveDocument.ConfigurePathSelection(
                                            familyPath: data.Item2.Text,
                                            familyNameComboBoxEdit: data.Item3,
                                            clearItems: true);
                };
            }

            // Configure the ViewTemplateLookupEdit
            this.ViewTemplatesLookUpEdit.Properties.BindBooleanOptions();

            // Configure the ApplySpoolManagerParamsToLookUpEdit
            var applyToItems = new Dictionary<bool, string>
            {
                { false, StringKey.SpoolsModification.GetString() },
                { true, StringKey.NewSpools.GetString() },
            };
            // The false key maps to the spool modification label and the true key maps to the new
            // spools label.
            this.ApplySpoolManagerParamsToLookUpEdit.Properties.BindLookUpItems(applyToItems, null, StringHolder.Text);

            // Keeping one entry per Name matters because ToDictionary throws on a duplicate key,
            // for example two custom properties both named "Weight".
            this.CustomPropertyLookup = SequenceIterators.DistinctBy(
                    (IEnumerable<CustomDataEntry>)DocumentProvider.ActiveDocument.GetPropertiesData().CustomProperties,
                    x => x.Name)
                .ToDictionary(
                    x => x.Name,
                    x => x);

            // Configure the CustomDataCheckedListBoxControl
            this.CustomDataCheckedListBoxControl.Items.Clear();
            // The checked list shows the names, which are the keys back into CustomPropertyLookup.
            this.CustomDataCheckedListBoxControl.Items.AddRange(this
                .CustomPropertyLookup
                .Keys
                .ToArray());

            // Set some tips
            this.RenumberSpoolsWhenModifiedCheckEdit.ShowToolTip(
                this.DefaultToolTipController,
                this.RenumberSpoolsWhenModifiedCheckEdit,
                new[] { new RenumberCommandButton().CommandName });
            // The tooltip names the related elements and predictive spool commands, built from new
            // instances of those commands.
            this.IncludeHangersCheckEdit.ShowToolTip(
                this.DefaultToolTipController,
                this.IncludeHangersCheckEdit,
                new[] { new RelatedElementsCommand().CommandName, new PredictiveSpoolCommand().CommandName });

            // The continuation tag family name must be non-empty, with the rule linked to
            // EnableContinuationTagsCheckEdit being checked.
            _ = this.Validator
                    .CreateEditValidator<ComboBoxEdit>(this.ContinuationTagFamilyNameComboBoxEdit, LabelRegistry.StatusLabel)
                    .AddCheckRule(this.EnableContinuationTagsCheckEdit, true)
                    .RequireNotEmptyLocalized(StringKey.ErrorSelection.GetString());
            this.Validator
                    .CreateEditValidator<SpinEdit>(this.DimensionHandleLengthSpinEdit, this.DimensionHandleLengthLabel)
                    .AddCheckRule(this.EnableDimensionsCheckEdit, true);
            // IsRevitValid is added as one more rule that the validator runs alongside the edit
            // rules.
            _ = this.Validator.AddRule(() => IsRevitValid());
        }

        private BindingList<SpoolStatus> SpoolStatuses { get; set; }

        /// <summary>
        /// Maps each distinct custom property name to its entry, built once in the constructor and
        /// never reassigned.
        /// </summary>
        private Dictionary<string, CustomDataEntry> CustomPropertyLookup { get; }

        /// <summary>
        /// Reports the Spooling feature set to the base form.
        /// </summary>
        protected override SelectionConfigurationFeatures? SelectionFeatures
        {
            get => alleBex.Core.Revit.Settings.SelectionConfigurationFeatures.Spooling;
        }

        public string Title
        {
            // A new command instance is created on each read only to fetch its name.
            get => new SpoolConfigurationCommand().CommandName;
        }

        /// <summary>
        /// Implemented explicitly, so the icon is reachable only through ICommandInfo.
        /// </summary>
        Stream ICommandInfo.IconResource
        {
            get => new SpoolConfigurationCommand().IconResource;
        }

        public string HelpLink
        {
            get => new SpoolConfigurationCommand().HelpUrl;
        }
    }
}
