// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using System;

namespace Autodesk.Revit.UI
{
    /// <summary>The ids of panes the host has of its own.</summary>
    public static class DockablePanes
    {
        /// <summary>
        /// The host's own panes. The host's real ids are not known here: each id is a Guid fixed for
        /// this stand-in, the same in every run.
        /// </summary>
        public static class BuiltInDockablePanes
        {
            public static DockablePaneId ProjectBrowser { get; } = new DockablePaneId(new Guid("d7603b0c-cf3c-4381-b422-ae56796bd1b3"));

            /// <summary>The properties palette (the id is this stand-in's own).</summary>
            public static DockablePaneId PropertiesPalette { get; } = new DockablePaneId(new Guid("88be6b2a-3ecc-42ed-bd17-9115f407c2b8"));
        }
    }
}
