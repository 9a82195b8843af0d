using System;
using System.ComponentModel;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Settings.Forms;

namespace alleBex.Mechanical.Revit.Settings
{
    /// <summary>
    /// The mechanical product's selection configuration: for each feature, the selection filter
    /// that decides which elements the feature's commands pick.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SelectionConfigurationData : SelectionConfigurationDataBase
    {
        // The id of the storage schema this configuration is kept under in documents; it must stay
        // unchanged, or configurations already stored can no longer be found.
        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal override Guid RevitStorageSchemaGuid => new Guid("12c310ec-4c00-4f12-9166-a10892224829");

        /// <summary>
        /// The defaults: no feature has a filter of its own, so each uses its default categories.
        /// </summary>
        internal override string DefaultConfigurationData => LibraryDataFactory.Serialize(new SelectionConfigurationData());

        internal override ICommandInfo GetCommandInfo() => new SelectionConfigurationDialog<SelectionConfigurationData>();
    }
}
