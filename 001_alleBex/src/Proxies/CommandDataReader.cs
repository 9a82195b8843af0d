/*
 * Gets the view that Revit passed in the data of an external command.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class CommandDataReader
    {
        internal static View Invoke(ExternalCommandData commandData) => commandData.View;
    }
}
