using Autodesk.Revit.DB;

namespace alleBex.Mechanical.Revit.PropertiesPanel
{
    /// <summary>
    /// The categories the properties panel shows: the fabrication parts.
    /// </summary>
    internal static class CategoryFilters
    {
        internal static BuiltInCategory[] FabricationCategories { get; } =
        {
            BuiltInCategory.OST_FabricationDuctwork,
            BuiltInCategory.OST_FabricationPipework,
            BuiltInCategory.OST_FabricationContainment,
            BuiltInCategory.OST_FabricationHangers
        };
    }
}
