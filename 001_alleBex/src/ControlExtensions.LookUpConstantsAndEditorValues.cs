using System;
using System.Globalization;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace alleBex
{
    // The members of ControlExtensions that its first-commit pieces (and the forms) use but no
    // piece defines.
    internal static partial class ControlExtensions
    {
        /// <summary>
        /// The texts and sizes of the look-up editors that BindLookUpItems and
        /// BindCheckedComboItems fill.
        /// </summary>
        private static class Constants
        {
            internal const string LOOKUP_DEFAULT_CAPTION = "value";

            /// <summary>
            /// Builds the secondary caption (column header and empty text) from the caption:
            /// "value" gives "values".
            /// </summary>
            internal const string LOOKUP_SECONDARY_CAPTION_FORMAT = "{0}s";

            internal const int LOOKUP_MAX_DROP_DOWN_ROWS = 20;

            internal const string LOOKUP_NULL_TEXT_FORMAT = "Select a {0}";

            internal const string LOOKUP_EMPTY_TEXT_FORMAT = "No {0} available";

            internal const string LOOKUP_COLUMN_CAPTION_FORMAT = "{0}";

            /// <summary>
            /// The row of the checked combo box's "select all" item.
            /// </summary>
            internal const int CHECKED_COMBO_EXTRA_ROWS = 1;

            internal const int CHECKED_COMBO_MAX_DROP_DOWN_ROWS = 20;

            internal const string REFERENCE_PLANE_CAPTION = "reference plane";

            internal const string BOOLEAN_TRUE_TEXT = "Yes";

            internal const string BOOLEAN_FALSE_TEXT = "No";

            internal const string BOOLEAN_CAPTION = "option";
        }

        /// <summary>
        /// Shows a value in an editor: the check state of a check box, the edit value of any other
        /// editor.
        /// </summary>
        public static void SetValue(this BaseEdit edit, object value) => BindTo(edit, value);

        /// <summary>
        /// The value an editor holds as T: the check state of a check box, the edit value of any
        /// other editor, converted when it is of another type (an enum from its name or number).
        /// An empty editor gives T's default.
        /// </summary>
        public static T GetValueOf<T>(this BaseEdit edit)
        {
            object value = edit is CheckEdit checkEdit ? checkEdit.Checked : edit.EditValue;
            if (value == null || value is DBNull)
            {
                return default;
            }
            if (value is T typed)
            {
                return typed;
            }
            Type target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (target.IsEnum)
            {
                return (T)(value is string name ? Enum.Parse(target, name) : Enum.ToObject(target, value));
            }
            return (T)Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The column's numbers are shown in the document's units of the given category. Only
        /// this column's cells are formatted, so editors shared with other columns are left as
        /// they are.
        /// </summary>
        public static void ApplyUnitFormat(this GridColumn column, Document document, UnitCategory unitCategory)
        {
            column.View.CustomColumnDisplayText += (sender, e) =>
            {
                if (e.Column != column || e.Value == null || e.Value is DBNull)
                {
                    return;
                }
                switch (e.Value)
                {
                    case double number:
                        e.DisplayText = RevitExtensions2.FormatLength(number, document, unitCategory, false);
                        break;
                    case decimal number:
                        e.DisplayText = RevitExtensions2.FormatLength((double)number, document, unitCategory, false);
                        break;
                    case float number:
                        e.DisplayText = RevitExtensions2.FormatLength(number, document, unitCategory, false);
                        break;
                }
            };
        }
    }
}
