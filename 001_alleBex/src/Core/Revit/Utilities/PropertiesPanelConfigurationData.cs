using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// The properties panel's settings kept in the document: for each data profile, whether the
    /// panel shows it, under which text, in which order and how its values are filtered.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class PropertiesPanelConfigurationData : ConfigurationDataBase
    {
        /// <summary>
        /// The panel's entries, one a data profile; none by default.
        /// </summary>
        public PropertiesPanelProfileData[] Profiles { get; set; } = Array.Empty<PropertiesPanelProfileData>();

        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal override Guid RevitStorageSchemaGuid => new Guid("974d94e8-aed6-4890-824d-0846d6853893");

        internal override string RevitFieldName => nameof(PropertiesPanelConfigurationData);

        internal override string DefaultConfigurationData => LibraryDataFactory.Serialize<object>(new PropertiesPanelConfigurationData());

        /// <summary>
        /// No form of the first commit edits these settings, so the plain properties form does.
        /// </summary>
        internal override ICommandInfo GetCommandInfo() => new UI.ConfigurationPropertiesForm<PropertiesPanelConfigurationData>(new PropertiesPanelConfigCommand());
    }
}
