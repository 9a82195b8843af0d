using System;
using System.ComponentModel;

namespace Talnelia.Autodesk.Revit {
    /// <summary>
    /// The test selections of developer mode: each item names a command run and the steps of its
    /// selection. Saved to and loaded from the selections file.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
    public class AutomatedSelections {
        public AutomatedSelectionItem[] Items { get; set; } = new AutomatedSelectionItem[] { };

        /// <summary>
        /// The selections loaded for the command being run.
        /// </summary>
        internal static AutomatedSelections Loaded { get; set; }
    }
}
