using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class LocationAreaViewCreator
    {
        /// <summary>
        /// A level a location's plan can be made on: one that still exists.
        /// </summary>
        private static bool IsSelectableLevel(Level level) => level != null && level.IsValidObject;
    }
}
