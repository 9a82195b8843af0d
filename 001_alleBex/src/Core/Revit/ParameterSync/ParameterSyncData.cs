using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.ParameterSync.Forms;

namespace alleBex.Core.Revit.ParameterSync
{
    /// <summary>
    /// The parameter sync configuration stored in a document: its rules, which the colour, macro
    /// and workset configurations share by deriving from it with their own storage keys.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
    public class ParameterSyncData : ConfigurationDataBase
    {
        /// <summary>
        /// Starts empty rather than null so the rules can be enumerated before any are loaded.
        /// </summary>
        public ParameterSyncDataRule[] Rules { get; set; } = Array.Empty<ParameterSyncDataRule>();

        /// <summary>
        /// The storage id of this build's parameter sync configuration; the derived configurations
        /// use their own.
        /// </summary>
        internal override Guid RevitStorageSchemaGuid => new Guid("6D1E2A54-3B8C-4F0E-9A71-2C5D8E4B9F13");

        internal override string RevitFieldName => nameof(ParameterSyncData);

        /// <summary>
        /// The configuration form of the rules; each derived configuration gives its own.
        /// </summary>
        internal override ICommandInfo GetCommandInfo() => new ParameterSyncConfiguration(new ParameterSyncCommand());

        /// <summary>
        /// The defaults of a rule configuration hold no rules.
        /// </summary>
        internal override string DefaultConfigurationData => new DefaultConfigurationText(new ParameterSyncData()).Content;

        /// <summary>
        /// The kind of rule this configuration holds.
        /// </summary>
        internal virtual ParameterSyncDataRule.RuleTypes ContainedRuleType => ParameterSyncDataRule.RuleTypes.ParameterSync;
    }
}
