using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    // The members of ControlExtensions that the hanger screens and commands use but no other
    // piece defines.
    internal static partial class ControlExtensions
    {
        /// <summary>
        /// Shows a value in an editor: the check state of a check box, the edit value of any other
        /// editor.
        /// </summary>
        public static void BindTo(this BaseEdit edit, object value)
        {
            if (edit is CheckEdit checkEdit && value is bool isChecked)
            {
                checkEdit.Checked = isChecked;
                return;
            }
            edit.EditValue = value;
        }

        /// <summary>
        /// An editor value as a number: null when it is empty or not a number.
        /// </summary>
        public static double? GetNullableDouble(this object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case double number:
                    return number;
                case IConvertible convertible when !(value is string):
                    return convertible.ToDouble(CultureInfo.CurrentCulture);
                default:
                    return double.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), NumberStyles.Float, CultureInfo.CurrentCulture, out double parsed) ? parsed : (double?)null;
            }
        }

        /// <summary>
        /// Values of the given kind (a length, say) are typed and shown in the document's units
        /// and kept in Revit's internal units.
        /// </summary>
        public static void SetUnitMask(this RepositoryItemTextEdit properties, Document document, ForgeTypeId specTypeId) =>
            ShowInDocumentUnits(properties, document, UnitCategoryOf(specTypeId));

        /// <summary>
        /// The same as <see cref="SetUnitMask"/>.
        /// </summary>
        public static void SetNumericMask(this RepositoryItemTextEdit properties, Document document, ForgeTypeId specTypeId) =>
            ShowInDocumentUnits(properties, document, UnitCategoryOf(specTypeId));

        /// <summary>
        /// Numbers typed into the editor are read, and shown again, in the culture's number format;
        /// the editor's value is the number.
        /// </summary>
        public static void SetNumericMask(this RepositoryItemTextEdit properties, Document document, System.Globalization.CultureInfo culture)
        {
            properties.ParseEditValue += (sender, e) =>
            {
                if (e.Value is string text && double.TryParse(text, System.Globalization.NumberStyles.Float, culture, out double number))
                {
                    e.Value = number;
                    e.Handled = true;
                }
            };
            properties.FormatEditValue += (sender, e) =>
            {
                if (e.Value is double number)
                {
                    e.Value = number.ToString(culture);
                    e.Handled = true;
                }
            };
        }

        /// <summary>
        /// Values of the given unit category are shown in the document's units.
        /// </summary>
        public static void ApplyUnitFormat(this RepositoryItemTextEdit properties, Document document, UnitCategory unitCategory) =>
            ShowInDocumentUnits(properties, document, unitCategory);

        /// <summary>
        /// Lengths typed into a combo box are read in the document's units and shown again in
        /// them, so a typed 6" stays 6" and is kept as half a foot.
        /// </summary>
        public static void ApplyLengthFormat(this RepositoryItemComboBox properties, Document document, UnitCategory unitCategory) =>
            ShowInDocumentUnits(properties, document, unitCategory);

        private static UnitCategory UnitCategoryOf(ForgeTypeId specTypeId) =>
            specTypeId == SpecTypeId.Angle ? UnitCategory.Angle : UnitCategory.Length;

        private static void ShowInDocumentUnits(RepositoryItem properties, Document document, UnitCategory unitCategory)
        {
            properties.ParseEditValue += (sender, e) =>
            {
                if (e.Value is string text && !string.IsNullOrWhiteSpace(text))
                {
                    e.Value = RevitExtensions2.ParseLength(text, document, unitCategory);
                    e.Handled = true;
                }
            };
            properties.FormatEditValue += (sender, e) =>
            {
                if (e.Value is double value)
                {
                    e.Value = RevitExtensions2.FormatLength(value, document, unitCategory, false);
                    e.Handled = true;
                }
            };
        }

        /// <summary>
        /// The values of the checked items of a list.
        /// </summary>
        public static IEnumerable<string> GetValuesFromSelectedItems(this CheckedListBoxControl control) =>
            control.Items.Cast<CheckedListBoxItem>()
                .Where(item => item.CheckState == System.Windows.Forms.CheckState.Checked)
                .Select(item => Convert.ToString(item.Value ?? item.Description, CultureInfo.InvariantCulture));

        /// <summary>
        /// Checks the items whose value is among the given ones; with uncheckOthers set, every
        /// other item is unchecked.
        /// </summary>
        public static void RefreshItemsSelected(this CheckedListBoxControl control, IEnumerable<string> values, bool uncheckOthers)
        {
            HashSet<string> selected = new HashSet<string>(values ?? Enumerable.Empty<string>());
            foreach (CheckedListBoxItem item in control.Items.Cast<CheckedListBoxItem>())
            {
                string value = Convert.ToString(item.Value ?? item.Description, CultureInfo.InvariantCulture);
                if (selected.Contains(value))
                {
                    item.CheckState = System.Windows.Forms.CheckState.Checked;
                }
                else if (uncheckOthers)
                {
                    item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Tells the user which family files were not found, one path a line.
        /// </summary>
        public static void ShowMissingFamilies(IEnumerable<string> familyPaths) =>
            Dialogs.ShowWarning(string.Join(Environment.NewLine, familyPaths), Properties.Resources.MissingFamiliesCaption);

        /// <summary>
        /// Tells the user which family files could not be loaded because the model already holds
        /// a family of that name, one path a line.
        /// </summary>
        public static void ShowSorryMessage(IEnumerable<string> familyPaths) =>
            Dialogs.ShowWarning(string.Join(Environment.NewLine, familyPaths), Properties.Resources.FamiliesNotLoadedCaption);
    }
}
