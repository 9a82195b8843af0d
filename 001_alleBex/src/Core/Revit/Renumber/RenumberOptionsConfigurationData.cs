/*
 * Holds the renumber options shared by the document, namely how elements are collected and how
 * they are ordered. The data is stored under a fixed schema GUID in a field named "Data", and its
 * command info opens the renumber dialog.
 */
#nullable disable

using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Renumber
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class RenumberOptionsConfigurationData : ConfigurationDataBase
    {
        #region internal properties
        internal override Guid RevitStorageSchemaGuid => new Guid("036660a5-14e8-41cd-bdb6-2f31c3ed6556");
        internal override string RevitFieldName => "Data";

        #endregion

        /// <summary>
        /// Returns false, so these options are not user-specific.
        /// </summary>
        internal override bool IsUserSpecific => false;

        internal override ICommandInfo GetCommandInfo()
        {
            return new Forms.RenumberDialog();
        }

        #region public properties

        /// <summary>
        /// The default is the serialized form of a new instance, so CollectionMode starts as
        /// Normal.
        /// </summary>
        internal override string DefaultConfigurationData =>
              new RenumberOptionsConfigurationData().Serialize();

        public RenumberCollectionMode CollectionMode { get; set; } = RenumberCollectionMode.Normal;


        public RenumberOrderMode OrderMode { get; set; }

        #endregion
    }
}
