using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class AutoRenumberApplication
    {
        /// <summary>
        /// An element still in the model that belongs to a category (not a type): only such
        /// elements get numbers.
        /// </summary>
        private static bool IsRenumberableElement(Element element) =>
            element != null && element.IsValidObject && element.Category != null && !(element is ElementType);
    }
}
