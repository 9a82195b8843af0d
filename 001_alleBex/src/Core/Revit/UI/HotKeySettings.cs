/*
 * Serializable settings for the key-listening prompt: listen times in milliseconds, a flag that
 * hides the prompt, and a catch-all for unrecognised XML elements.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.UI
{
    [Serializable]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public class HotKeySettings
    {
        public int FirstKeyListenTime { get; set; } = 700;

        public int SubsequentKeyListenTime { get; set; } = 300;

        [XmlAnyElement]
        public XmlElement[] UnmappedElements { get; set; }

        public bool SuppressDialog { get; set; }
    }
}
