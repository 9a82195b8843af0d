/*
 * Serializable rod-embed settings that give their base class a fixed schema GUID, the field name
 * "Data", a per-user switch and default data read from an embedded resource. The rest are plain
 * settings plus an array that maps rod sizes to rod-embed data names.
 */
using alleBex.Core.Revit.Framework;
using System;
using System.ComponentModel;

namespace alleBex.Mechanical.Revit.HangerPlacement;

[EditorBrowsable(EditorBrowsableState.Never)]
[Serializable]
public class RodEmbedConfigurationData : ConfigurationDataBase
{
    internal override Guid RevitStorageSchemaGuid =>
        new Guid("bb690f10-a133-46e6-9ec9-746364e6b621");

    internal override string RevitFieldName => "Data";

    /// <summary>
    /// True only when UserSpecificAsInt is exactly 1, so 0, 2 or any negative value all mean not
    /// user-specific.
    /// </summary>
    internal override bool IsUserSpecific => UserSpecificAsInt == 1;

    public ExtendRodOptions ExtendRodOption { get; set; } = ExtendRodOptions.Structure;

    internal override ICommandInfo GetCommandInfo()
    {
        return InstanceHolder12910.Create();
    }

    /// <summary>
    /// Evaluated on every access: it opens an embedded resource in the IconResourceNames assembly
    /// under a name looked up by number, then reads the whole resource as text.
    /// </summary>
    internal override string DefaultConfigurationData =>
        ReflectionExtensions.ReadText(ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.GetAssembly(), StringResource.ReadString(282340)));

    public string SelectedReferencePlaneId { get; set; }

    public double ManualAdjustLength { get; set; }

    public bool UseEmbedDepth { get; set; }

    public bool UseRounding { get; set; }

    public bool UseUpperAttachment { get; set; }

    /// <summary>
    /// Defaults to an empty array, so a new instance can be enumerated without a null check.
    /// </summary>
    public RodEmbedStructureInsertMapping[] RodEmbedStructureInsertMappings { get; set; } = Array.Empty<RodEmbedStructureInsertMapping>();

    /// <summary>
    /// Stored as a number; 1 keeps the configuration per user.
    /// </summary>
    public int UserSpecificAsInt { get; set; }

    /// <summary>
    /// Each placed rod embed is dimensioned in the section views.
    /// </summary>
    public bool CreateDimensions { get; set; }
}
