using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Settings.Forms;

namespace alleBex
{
    internal sealed partial class MessageFilterApplication
    {
        /// <summary>
        /// Opens the editor of the warning messages the add-in suppresses; the editor saves the
        /// user's choices itself when it is accepted.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            using (DialogSuppressionEditor editor = new DialogSuppressionEditor())
            {
                editor.Text = CommandName;
                ControlExtensions.InitializeForm(editor, this, true);
                editor.ShowDialog(ColorizerSettingsKey.Owner);
            }

            return Result.Succeeded;
        }
    }
}
