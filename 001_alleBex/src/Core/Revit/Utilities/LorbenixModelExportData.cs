/*
 * Holds serializable export settings: a folder id, sheet and view name templates, and the QR
 * code's on/off flag, position, offsets and size.
 */
using System;
using alleBex.Core.Revit;

namespace alleBex.Core.Revit.Utilities
{
    [Serializable]
    public class LorbenixModelExportData
    {
        public string FolderId { get; set; }

        public string SheetIdTemplate { get; set; }

        public string SheetNameTemplate { get; set; }

        public string ViewNameTemplate { get; set; }
        
        public bool QRCodeEnabled { get; set; }

        public QRCodePositions QRCodePosition { get; set; }

        public double QRCodeVerticalOffset { get; set; }

        public double QRCodeHorizontalOffset { get; set; }

        public double QRCodeImageSize { get; set; }

        /// <summary>
        /// With the folder id and both sheet templates set, this compares a flag for an empty view
        /// template (1 if empty) with a table value; otherwise it tests another table value for
        /// nonzero.
        /// </summary>
        internal bool IsComplete()
        {
            if (!string.IsNullOrEmpty(this.FolderId)
                && !string.IsNullOrEmpty(this.SheetIdTemplate)
                && !string.IsNullOrEmpty(this.SheetNameTemplate))
            {
                return (string.IsNullOrEmpty(this.ViewNameTemplate) ? 1 : 0) == DimensionTable.Get(24872);
            }
            return DimensionTable.Get(24876) != 0;
        }
    }
}
