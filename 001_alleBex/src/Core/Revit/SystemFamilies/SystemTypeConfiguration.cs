using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.SystemFamilies
{
    /// <summary>
    /// The system family configuration: the reference project the types are copied from, and the
    /// types of each system family that are listed and placed. Kept as an XML file.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SystemTypeConfiguration
    {
        private static SystemTypeConfiguration current;

        /// <summary>
        /// The configuration in use: the one loaded last, else the one in the file the settings
        /// name, else an empty one.
        /// </summary>
        [XmlIgnore]
        internal static SystemTypeConfiguration Current
        {
            get
            {
                if (current == null)
                {
                    string path = new SystemFamilySettings().ConfigurationFilePath;
                    if (string.IsNullOrEmpty(path) || !SystemFamilyConfigurationLoader.Load(path, false))
                    {
                        current = new SystemTypeConfiguration();
                    }
                }

                return current;
            }
            set => current = value;
        }

        /// <summary>
        /// The project file the types are copied from when they are placed.
        /// </summary>
        public string ReferenceProject { get; set; }

        /// <summary>
        /// Kept from the file the configuration was read from; the configuration dialog does not
        /// change it.
        /// </summary>
        public string ConfigurationFormAction { get; set; }

        public SystemTypeDataEntry[] ConduitTypes { get; set; } = Array.Empty<SystemTypeDataEntry>();

        public SystemTypeDataEntry[] CableTrayTypes { get; set; } = Array.Empty<SystemTypeDataEntry>();

        public SystemTypeDataEntry[] BuswayTypes { get; set; } = Array.Empty<SystemTypeDataEntry>();

        public SystemTypeDataEntry[] MCCableTypes { get; set; } = Array.Empty<SystemTypeDataEntry>();

        public SystemTypeDataEntry[] FlexConduitTypes { get; set; } = Array.Empty<SystemTypeDataEntry>();

        public SystemTypeDataEntry[] PathwayTypes { get; set; } = Array.Empty<SystemTypeDataEntry>();

        public SystemTypeDataEntry[] DuctTypes { get; set; } = Array.Empty<SystemTypeDataEntry>();

        public SystemTypeDataEntry[] FlexDuctTypes { get; set; } = Array.Empty<SystemTypeDataEntry>();

        public SystemTypeDataEntry[] PipeTypes { get; set; } = Array.Empty<SystemTypeDataEntry>();

        public SystemTypeDataEntry[] FlexPipeTypes { get; set; } = Array.Empty<SystemTypeDataEntry>();
    }
}
