/*
 * Serializable spooling settings: a flag for opening sheets on creation, plus any XML elements the
 * serializer cannot map, so they survive a round trip.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.Spooling
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SpoolingRememberedData
    {
        public SpoolingRememberedData()
        {
        }

        /// <summary>Contains unknown or unmapped elements.</summary>
        [XmlAnyElement]
        public XmlElement[] UnmappedElements { get; set; }

        public bool OpenSheetsOnCreation { get; set; }
    }
}
