/*
 * Sets the form's DialogResult. On a modal form, any value other than None closes the form.
 */
using System.Windows.Forms;

namespace alleBex
{
    internal static class Holder783
    {
        internal static void Invoke(Form form, DialogResult result) => form.DialogResult = result;
    }
}
