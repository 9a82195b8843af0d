/*
 * XML-serializable settings for the compare-data feature. The defaults for grouping, distinct
 * values and the element limit are read from resource data when an instance is constructed.
 * XmlAnyElement keeps unrecognized XML elements so they survive a load-and-save round trip.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.Utilities
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class CompareDataRememberedData
    {
        public CompareDataRememberedData()
        {
        }

        [XmlAnyElement]
        public XmlElement[] UnmappedElements { get; set; }
        public bool GroupParameters { get; set; } = ResourceData.ReadInt32(23628) != 0;
        public bool ShowDistinctValues { get; set; } = ResourceData.ReadInt32(23632) != 0;
        public bool ShowDifferencesOnly { get; set; }
        public bool FitColumnsToGrid { get; set; }
        public bool UseEnhancedSelectionDetectionMethod { get; set; }
        public int ElementLimit { get; set; } = ResourceData.ReadInt32(23636);
    }
}
