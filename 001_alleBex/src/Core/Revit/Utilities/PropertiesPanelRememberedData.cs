/*
 * Serializable settings holding an element limit that defaults to 250 and a timeout that defaults
 * to 12 seconds.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.Utilities
{
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public class PropertiesPanelRememberedData
	{
		public int ElementLimit { get; set; } = 250;
		public int TimeoutSeconds { get; set; } = 12;

		/// <summary>
		/// XmlSerializer collects child elements that match no property here, so they are written
		/// out again when the object is saved.
		/// </summary>
		[XmlAnyElement]
		public XmlElement[] UnmappedElements { get; set; }

		public PropertiesPanelRememberedData()
		{
		}
	}
}
