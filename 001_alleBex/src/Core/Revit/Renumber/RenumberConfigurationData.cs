namespace alleBex.Core.Revit.Renumber;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using alleBex.Core.Revit.Framework;

/// <summary>
/// Represents a set of rules and settings for a renumbering operation
/// </summary>
[Serializable]
[EditorBrowsable(EditorBrowsableState.Never)]
public sealed class RenumberConfigurationData : ConfigurationDataBase
{
    /// <summary>
    /// The separator used in formatting numbers
    /// </summary>
    public string Separator { get; set; } = CommonConfigurationConstants.Renumber.SeparatorDefault;

    /// <summary>
    /// The configuration rules to apply
    /// </summary>
    public RenumberConfigurationRulesData[] RenumberRules { get; set; } = Array.Empty<RenumberConfigurationRulesData>();

    /// <summary>
    /// Returns the configuration rules ordered for processing
    /// </summary>
    public IEnumerable<RenumberConfigurationRulesData> ProcessingRules => RenumberRules.OrderBy(r => r.Rank).ThenBy(r => r.Name ?? "");

    #region Internal methods

    /// <summary>
    /// The schema GUID identifies where this configuration is stored in the model; changing it
    /// leaves previously saved settings unreachable under the new schema.
    /// </summary>
    internal override Guid RevitStorageSchemaGuid => new("{A17DEEA3-E31D-4A0E-8BC0-10944C257A11}");
    /// <summary>
    /// Field name inside that schema; renaming it likewise stops existing stored data from being
    /// read back.
    /// </summary>
    internal override string RevitFieldName => "evArg_RenumberConfig";
    internal override bool IsUserSpecific => CommonConfigurationConstants.Renumber.IsUserSpecific;

    internal override ICommandInfo GetCommandInfo() => InstanceHolder00413.GetInstance();

    /// <summary>
    /// Default settings are read from an embedded resource in this assembly, so the resource name
    /// must match an embedded file.
    /// </summary>
    internal override string DefaultConfigurationData => ReflectionExtensions.ReadText(ReflectionExtensions.OpenEmbeddedResource(typeof(RenumberConfigurationData).Assembly, CommonConfigurationConstants.Renumber.DefaultConfigurationResource));

    #endregion
}
