using System.Windows.Forms;
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class RevitDialog
    {
        internal static FormBindingHandle Configure(ValidatableForm form) => form.Validator;

        // The rule's message names the control it is shown against, by its caption.
        internal static string IdInstanceProvider(Control control) => control.Text;
    }
}
