/*
 * Asks Revit to run the given command; Revit runs a posted command only after the current API call
 * returns.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class CommandPostHolder
    {
        internal static void Call(UIApplication application, RevitCommandId commandId) => application.PostCommand(commandId);
    }
}
