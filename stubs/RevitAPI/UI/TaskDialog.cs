// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using System;

namespace Autodesk.Revit.UI
{
    /// <summary>The host's message dialog. No screen stands behind this stand-in: the message is written to the console, and the dialog ends as closed.</summary>
    public class TaskDialog
    {
        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            Console.WriteLine(title + ": " + mainInstruction);
            return TaskDialogResult.Close;
        }
    }
}
