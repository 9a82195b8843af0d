using System.Diagnostics;
using System.Windows.Forms;

namespace alleBex
{
    internal static partial class ControlExtensions
    {
        /// <summary>
        /// F1 on the control opens its help topic (a help address), as the forms' help icon does
        /// for the whole form; an empty topic leaves F1 to the form.
        /// </summary>
        internal static void SetHelpTopic(this Control control, string helpTopic)
        {
            control.HelpRequested += (sender, e) =>
            {
                if (string.IsNullOrEmpty(helpTopic))
                {
                    return;
                }
                Process.Start(helpTopic);
                e.Handled = true;
            };
        }
    }
}
