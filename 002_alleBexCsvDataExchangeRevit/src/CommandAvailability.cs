using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex.CsvDataExchange.Revit
{
    /// <summary>
    /// Revit calls this to enable commands; they stay disabled unless a document is open, including
    /// when application is null.
    /// </summary>
    internal class CommandAvailability : IExternalCommandAvailability
    {
        // Some command buttons will be active thanks to this class.
        public bool IsCommandAvailable(UIApplication application, CategorySet selectedCategories) => application?.ActiveUIDocument != null;
    }
}
