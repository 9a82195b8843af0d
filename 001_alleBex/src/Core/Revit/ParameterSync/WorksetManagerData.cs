using System;
using System.ComponentModel;
using alleBex.Core.Revit.ParameterSync.Forms;

namespace alleBex.Core.Revit.ParameterSync
{
    /// <summary>
    /// Holds the workset rules. It uses a schema guid and field name of its own so that it does not
    /// overwrite the other rule configurations.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
    public class WorksetManagerData : ParameterSyncData
    {
        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal override Guid RevitStorageSchemaGuid => new Guid("0B7C4E91-5A2D-4C63-8E1F-7D9A3B6C2E45");

        internal override string RevitFieldName => nameof(WorksetManagerData);

        internal override ICommandInfo GetCommandInfo() => new ParameterSyncConfiguration(new WorksetManagerCommand());

        internal override string DefaultConfigurationData => new DefaultConfigurationText(new WorksetManagerData()).Content;

        internal override ParameterSyncDataRule.RuleTypes ContainedRuleType => ParameterSyncDataRule.RuleTypes.Workset;
    }
}
