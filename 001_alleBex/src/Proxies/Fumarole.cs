/*
 * Shows a Revit task dialog and returns which button closed it.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class Fumarole
    {
        internal static TaskDialogResult Invoke(string title, string mainInstruction) => TaskDialog.Show(title, mainInstruction);
    }
}
