using System.IO;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex.Mechanical.Revit
{
    /// <summary>
    /// Asks for the user's shared parameters file and stores its path in the user settings, where
    /// Application.LoadSharedParameters reads it. The file need not exist yet: LoadSharedParameters
    /// creates a missing one from the bundled template. Runs without command data as well, as
    /// LoadSharedParameters calls it.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class SharedParametersFileCommand : ExternalCommandBase
    {
        protected override string ButtonText => alleBex.Properties.Resources.SharedParametersFileButtonText;

        protected override string DisplayName => alleBex.Properties.Resources.SharedParametersFileDisplayName;

        /// <summary>
        /// No help page of its own: the button takes the shared contextual help.
        /// </summary>
        public override string HelpUrl => null;

        /// <summary>
        /// No icon of its own: the button takes the image it is given, else the shared default.
        /// </summary>
        public override Stream IconResource => null;

        /// <summary>
        /// Cancelling the dialog keeps the stored path as it was.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            GlobalUserSettingsData settings = Application.UserSettingsData;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = CommandName;
                dialog.Filter = alleBex.Properties.Resources.SharedParametersFileFilter;
                dialog.CheckFileExists = false;
                dialog.FileName = settings.SharedParametersFilename ?? string.Empty;
                if (dialog.ShowDialog(ColorizerSettingsKey.DialogOwner) != DialogResult.OK)
                {
                    return Result.Cancelled;
                }

                settings.SharedParametersFilename = dialog.FileName;
            }

            return Result.Succeeded;
        }
    }
}
