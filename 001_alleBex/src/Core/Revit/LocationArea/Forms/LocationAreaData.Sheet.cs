using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    internal sealed partial class LocationAreaData
    {
        /// <summary>
        /// The row stands for a location element that still exists and has a name.
        /// </summary>
        public bool IsValidLocation => LocationData.Instance.IsValidObject && !string.IsNullOrEmpty(LocationName);

        /// <summary>
        /// The number of the location's sheet; null while it has none.
        /// </summary>
        public string SheetNumber => ViewSheet?.SheetNumber;

        /// <summary>
        /// The sheet generated for the location becomes its sheet.
        /// </summary>
        internal void ApplyTo(ViewSheet sheet) => ViewSheet = sheet;

        /// <summary>
        /// Runs the row's own checks once, so a row that starts out invalid (its scope box is
        /// gone) shows so as soon as it is listed.
        /// </summary>
        private void Parent<T>() => StatusInfo.Validate();
    }
}
