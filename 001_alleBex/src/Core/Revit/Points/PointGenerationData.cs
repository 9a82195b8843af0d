/*
 * Holds the settings for generating points: a next point number, a point family type, a layer and
 * a description. It is a serializable ConfigurationDataBase record, and its overrides fix its
 * storage identity, mark it as not user-specific and name its default data source.
 */
using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Points
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class PointGenerationData : ConfigurationDataBase
    {
        /// <summary>
        /// Kept as text, not as a number, with "1000" as its initial value.
        /// </summary>
        public string NextPointNumber { get; set; } = "1000";

        public string PointFamilyType { get; set; } = "Box Shape";

        #region Overrides of ConfigurationDataBase

        /// <summary>
        /// A new Guid is built on each read, but always from the same literal, so the identity
        /// never changes.
        /// </summary>
        internal override Guid RevitStorageSchemaGuid => new Guid("3FE69766-2604-4C17-A720-A224D75B33BE");

        internal override string RevitFieldName => "PointGenerationSettings";

        internal override bool IsUserSpecific => false;

        internal override ICommandInfo GetCommandInfo()
        {
            return null;
        }
        /// <summary>
        /// Default data comes from the shared properties file, which fits IsUserSpecific being
        /// false.
        /// </summary>
        internal override string DefaultConfigurationData => ConfigurationBackupRestore.SharedPropertiesConfigFile;

        #endregion
        /// <summary>
        /// Layer and Description have no initializer and stay null until they are set.
        /// </summary>
        public string Layer { get; set; }
        public string Description { get; set; }
    }
}
