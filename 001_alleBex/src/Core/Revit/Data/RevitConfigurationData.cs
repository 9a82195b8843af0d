using System;

using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Data
{
    /// <summary>
    /// The configuration of the forms that keep none of their own: it holds nothing and has no
    /// configuration form. The dialog buttons of such forms are handled under it
    /// (ConfigurationFormAction.SetupDialogButtons).
    /// </summary>
    [Serializable]
    public sealed class RevitConfigurationData : ConfigurationDataBase
    {
        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal override Guid RevitStorageSchemaGuid => new Guid("1862d03a-53b2-4539-a160-8a2fc09e9e3a");

        internal override string RevitFieldName => nameof(RevitConfigurationData);

        internal override string DefaultConfigurationData => LibraryDataFactory.Serialize(new RevitConfigurationData());

        internal override ICommandInfo GetCommandInfo() => null;
    }
}
