/*
 * Holds the persisted spool-generation settings: the next spool and prefab package names and the
 * last chosen title block and its type. The overrides give the base class its storage schema GUID,
 * field name, user-specific flag and default data, which come from resources or the shared
 * defaults.
 */
using System;
using System.ComponentModel;

using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Spooling
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SpoolGenerationData : ConfigurationDataBase
    {
        #region Constructors

        public SpoolGenerationData()
        {
        }

        #endregion

        #region Properties

        public string NextSpoolName { get; set; }

        public string LastSelectedTitleBlock { get; set; }

        public string LastSelectedTitleBlockType { get; set; }

        public string NextPreFabPackageName { get; set; }

        /// <summary>
        /// The GUID is rebuilt from a resource string on each read, and new Guid throws if that
        /// string is not in GUID format.
        /// </summary>
        internal override Guid RevitStorageSchemaGuid
        {
            get { return new Guid(StringResource.ReadString(207765)); }
        }

        internal override string RevitFieldName
        {
            get { return StringResource.ReadString(207838); }
        }

        internal override bool IsUserSpecific
        {
            // Any non-zero stored value marks this data as user-specific.
            get { return ResourceData.ReadInt32(45828) != 0; }
        }

        internal override string DefaultConfigurationData
        {
            get { return DefaultConfigurations.Instance.SpoolGenerationData; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// No command is linked to this data, so callers get null.
        /// </summary>
        internal override ICommandInfo GetCommandInfo()
        {
            return null;
        }

        #endregion
    }
}
