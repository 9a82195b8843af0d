using DevExpress.XtraEditors;

namespace alleBex
{
    internal static partial class ControlExtensions
    {
        /// <summary>
        /// The editor must hold a value, but only while the check box is checked.
        /// </summary>
        internal static void ValidateWhenChecked(this BaseControl control, FormBindingHandle validator, CheckEdit checkEdit)
        {
            validator.CreateEditValidator((BaseEdit)control).AddCheckRule(checkEdit).RequireNotEmpty(checkEdit.Text);
        }
    }
}
