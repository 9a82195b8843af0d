/*
 * Reports a command as available in every context Revit asks about.
 */
#region Namespaces
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
#endregion

namespace alleBex
{
    internal sealed class DefaultCommandAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication uiApp, CategorySet selectedCategories)
        {
            // Both arguments are ignored, so selection never matters.
            return true;
        }
    }
}
