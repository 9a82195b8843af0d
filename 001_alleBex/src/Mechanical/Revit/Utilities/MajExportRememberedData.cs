/*
 * Serializable remembered export settings that keep unrecognized XML elements, so they are written
 * back on the next save.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace alleBex.Mechanical.Revit.Utilities
{
    [Serializable]
    public class MajExportRememberedData
    {
        public MajExportRememberedData()
        {
        }

        [XmlAnyElement]
        public XmlElement[] UnmappedElements { get; set; }
        /// <summary>
        /// The default is read from a table integer, and any nonzero value means true.
        /// </summary>
        public bool IncludeDynamicHoles { get; set; } = DimensionTable.GetInteger(48656) != 0;
        public string StatusName { get; set; }
    }
}
