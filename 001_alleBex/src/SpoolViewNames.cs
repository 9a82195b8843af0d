namespace alleBex
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Resources;
    using Autodesk.Revit.DB;

    /// <summary>
    /// The names of the views made for spool sheets, and the texts of spool sheet generation, read from the add-in's resources (SpoolViewNames.resx); a name
    /// that is not there reads as empty.
    /// </summary>
    internal static class SpoolViewNames
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.SpoolViewNames", typeof(SpoolViewNames).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture) ?? string.Empty;
        }

        internal static string InvalidScheduleFormat => GetString("InvalidScheduleFormat");

        internal static string SheetTitle => GetString("SheetTitle");

        internal static string Ortho3dFormat => GetString("Ortho3dFormat");

        internal static string PlanFormat => GetString("PlanFormat");

        internal static string SectionFormat => GetString("SectionFormat");

        internal static string ElevationFormat => GetString("ElevationFormat");

        /// <summary>
        /// The detail view orientations that spool sheets show, each with the name of its group of
        /// view definitions; orientations without a name are not shown.
        /// </summary>
        internal static IEnumerable<KeyValuePair<AssemblyDetailViewOrientation, string>> DetailOrientations =>
            Enum.GetValues(typeof(AssemblyDetailViewOrientation))
                .Cast<AssemblyDetailViewOrientation>()
                .Select(orientation => new KeyValuePair<AssemblyDetailViewOrientation, string>(orientation, GetString("DetailOrientation" + orientation)))
                .Where(entry => !string.IsNullOrEmpty(entry.Value))
                .ToArray();
    }
}
