using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// The base of the add-in's configurations: each is stored as XML in the document (under its
    /// schema id and field name), in a settings file, and has built-in defaults; its configuration
    /// form is given by <see cref="GetCommandInfo"/>.
    /// </summary>
    public abstract class ConfigurationDataBase
    {
        private static readonly Dictionary<(string Document, Type Type), ConfigurationDataBase> cache = new Dictionary<(string Document, Type Type), ConfigurationDataBase>();

        /// <summary>
        /// The folder the user chose for the configurations' settings files; when empty they are
        /// kept in the user's data folder.
        /// </summary>
        internal static Setting<string> SettingsFolder { get; } = new Setting<string>(nameof(SettingsFolder));

        /// <summary>
        /// The id of the extensible-storage schema the configuration is stored under.
        /// </summary>
        internal abstract Guid RevitStorageSchemaGuid { get; }

        /// <summary>
        /// The name of the field that holds the configuration in the document.
        /// </summary>
        internal abstract string RevitFieldName { get; }

        /// <summary>
        /// The built-in default configuration, as XML.
        /// </summary>
        internal abstract string DefaultConfigurationData { get; }

        /// <summary>
        /// A user-specific configuration is stored per user: its storage key carries the user's name.
        /// </summary>
        internal virtual bool IsUserSpecific => false;

        /// <summary>
        /// A configuration that is not user-specific is one copy shared by every user of the
        /// document: in a workshared document a user must own its storage to change it.
        /// </summary>
        internal bool IsMultiUser => !IsUserSpecific;

        /// <summary>
        /// The configuration form of this configuration, or null when it has none.
        /// </summary>
        internal abstract ICommandInfo GetCommandInfo();

        /// <summary>
        /// The name of the configuration's settings file.
        /// </summary>
        internal virtual string FileName => string.Concat(GetType().Name, ".xml");

        /// <summary>
        /// The configuration as XML.
        /// </summary>
        internal string SerializedData => LibraryDataFactory.Serialize<object>(this);

        /// <summary>
        /// Keeps the configuration last loaded for a document, by its type.
        /// </summary>
        internal static void CacheConfiguration(Document document, ConfigurationDataBase configuration)
        {
            lock (cache)
            {
                cache[(document.PathName ?? "", configuration.GetType())] = configuration;
            }
        }

    }
}
