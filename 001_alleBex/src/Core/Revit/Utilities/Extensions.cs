using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Utilities
{
    internal static class Extensions
    {
        /// <summary>
        /// The internal (not model) categories whose elements the selection tools still offer:
        /// the containers, assemblies and model groups, whose members a selection filter can
        /// collect in their place.
        /// </summary>
        internal static IEnumerable<BuiltInCategory> AllowedInternalCategories => alleBex.Core.Revit.SelectionFilter.SelectionFilter.AssemblyGroupCategories;
    }
}
