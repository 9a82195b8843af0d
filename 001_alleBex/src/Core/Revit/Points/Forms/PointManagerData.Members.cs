using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Points.Forms
{
    /// <summary>
    /// The row state the point manager reads and sets beside the point's own values: its checks,
    /// the export and edit flags, and the host the point sits on.
    /// </summary>
    internal sealed partial class PointManagerData
    {
        private bool? lastActive;

        /// <summary>
        /// The checks of the row; each gives a message when the row fails it, null otherwise.
        /// </summary>
        internal List<Func<string>> Validators { get; } = new List<Func<string>>();

        /// <summary>
        /// The message of the first check the row fails, or null.
        /// </summary>
        internal string Validate() =>
            Validators.Select(validator => validator()).FirstOrDefault(message => !string.IsNullOrEmpty(message));

        /// <summary>
        /// A cell of the row holds a value that fails its checks.
        /// </summary>
        internal bool IsInvalidDataCell => !string.IsNullOrEmpty(Validate());

        /// <summary>
        /// The row is checked for the next export.
        /// </summary>
        internal bool? Active { get; set; }

        /// <summary>
        /// True when the row's check changed since the last call, false when it did not, null on
        /// the first call.
        /// </summary>
        internal bool? CheckUncheckOperation()
        {
            bool? changed = lastActive.HasValue || Active.HasValue ? lastActive != Active : (bool?)null;
            lastActive = Active;
            return changed;
        }

        /// <summary>
        /// The row changed since it was last written to a point file.
        /// </summary>
        internal bool ActualChange { get; set; }

        /// <summary>
        /// The row is shown by the grid's filter.
        /// </summary>
        internal bool IsVisible { get; set; } = true;

        /// <summary>
        /// The row has a host whose parameters can give its name and description.
        /// </summary>
        internal bool IsReady => PointElement != null;

        /// <summary>
        /// The id of the element the point sits on; invalid for a point without one.
        /// </summary>
        internal ElementId Host => PointElement?.Id ?? ElementId.InvalidElementId;

        /// <summary>
        /// A row the grid adds for its own use (the new-item row) rather than a point.
        /// </summary>
        internal bool IsStdRow { get; set; }

        /// <summary>
        /// The row's handle in the grid; negative while the grid does not show it.
        /// </summary>
        internal int GridHandle { get; set; }

        public string Level { get; set; }

        /// <summary>
        /// The value chosen when the point was added.
        /// </summary>
        internal string CoordinateSystemName { get; set; }

        /// <summary>
        /// Linked and computed points are shown but not edited.
        /// </summary>
        internal bool IsReadOnly => IsLinkedPoint || ComputedPointSource != null;

        internal bool IsEnabled => !IsReadOnly;

        internal bool IsModified => StatusInfo != null && StatusInfo.State == ChangeTrackerState.Modified;

        /// <summary>
        /// The point is written with its elevation.
        /// </summary>
        internal bool WithElevation { get; set; }

        /// <summary>
        /// The model holds the row's values: set once the save wrote them.
        /// </summary>
        internal bool IsExternalDataUpToDate { get; set; }
    }
}
