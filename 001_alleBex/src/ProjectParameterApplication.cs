/*
 * Revit add-in lifecycle hook whose startup result depends on a stored resource integer; shutdown
 * does nothing.
 */
using System;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using alleBex.Core.Revit.Settings;

namespace alleBex
{
    internal sealed class ProjectParameterApplication : IAppLifecycle
    {
        public ProjectParameterApplication()
        {
        }

        /// <summary>
        /// Static and settable, so other code supplies the Document-to-parameter-data lookup;
        /// nothing in this class assigns it.
        /// </summary>
        internal static Func<Document, ProjectParameterData[]> GetProjectParameterData { get; set; }

        public bool OnStartup(UIControlledApplication aUiControllApplication)
        {
            return ResourceData.ReadInt32(9012) != 0;
        }

        public void OnShutdown(UIControlledApplication aUiControllApplication)
        {
        }
    }
}
