using DevExpress.XtraEditors;

namespace alleBex
{
    /// <summary>
    /// Prepares the add-in's dialogs before they are shown. Partial: each area adds the helpers
    /// its dialogs use in a piece of its own.
    /// </summary>
    internal static partial class DialogShowHelper
    {
        /// <summary>
        /// Sets the dialog up for the command it belongs to: the command's icon and help link,
        /// then the common form setup (and the dialog buttons when setupButtons holds).
        /// </summary>
        internal static void Prepare(XtraForm form, ICommandInfo info, bool setupButtons)
        {
            ControlExtensions.InitializeForm(form, info?.IconResource, info?.HelpLink, setupButtons);
        }
    }
}
