using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A schedulable field as one row of a grid look-up editor (ControlExtensions.CreateLookUpEditor).
    /// </summary>
    internal sealed class SchedulableFieldView
    {
        /// <summary>
        /// The field the row stands for.
        /// </summary>
        public SchedulableField Field { get; set; }
    }
}
