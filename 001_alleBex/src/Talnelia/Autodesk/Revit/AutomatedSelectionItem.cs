/*
 * Plain serializable data holder pairing an identifier with an array of step strings and a
 * completion message; it has no behavior of its own.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.ComponentModel;

namespace Talnelia.Autodesk.Revit {
    [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
    public class AutomatedSelectionItem {
        public AutomatedSelectionItem() {
        }

        public string Id { get; set; }
        /// <summary>
        /// Defaults to an empty array rather than null, so it can be looped over until a caller
        /// assigns something else.
        /// </summary>
        public string[] Steps { get; set; } = new string[] { };
        public string MessageOnCompletion { get; set; }
    }
}
