/*
 * Marks a command as always available to Revit.
 */
#region Namespaces
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
#endregion

namespace alleBex
{
    internal sealed class FlagCommandAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication application, CategorySet
        b)
        {
            // Neither argument is read, so selection never disables it.
            return true;
        }
    }
}
