/*
 * Holds saved window layout as XML-serializable data: a UserFormConfigurations root carries a Data
 * array with one entry per form, each storing position, size, a maximized flag and splitter
 * positions for named split containers. Each class collects unrecognized XML elements in
 * UnmappedElements rather than discarding them.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.Framework
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class UserFormConfigurations
    {
        /// <summary>
        /// XmlSerializer requires a public parameterless constructor.
        /// </summary>
        public UserFormConfigurations()
        {
        }

        [XmlAnyElement]
        public XmlElement[] UnmappedElements { get; set; }

        /// <summary>
        /// Starts as an empty array so Data can be enumerated without a null check when nothing is
        /// assigned.
        /// </summary>
        public UserFormConfigurationData[] Data { get; set; } = Array.Empty<UserFormConfigurationData>();
    }

    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class UserFormConfigurationData
    {
        public UserFormConfigurationData()
        {
        }

        [XmlAnyElement]
        public XmlElement[] UnmappedElements { get; set; }

        public string Name { get; set; }

        public int LocationX { get; set; }

        public int LocationY { get; set; }

        public bool SizeIsMaximized { get; set; }

        public int SizeHeight { get; set; }

        public int SizeWidth { get; set; }

        public SplitContainerControlData[] SplitContainers { get; set; } = Array.Empty<SplitContainerControlData>();
    }

    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SplitContainerControlData
    {
        public SplitContainerControlData()
        {
        }

        [XmlAnyElement]
        public XmlElement[] UnmappedElements { get; set; }

        public string Name { get; set; }

        public int SplitterPosition { get; set; }
    }
}
