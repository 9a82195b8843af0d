/*
 * Serializable mechanical hanger-family configuration that gives its base class a fixed schema
 * GUID and holds an array of profiles. GetProfiles does not return Profiles directly; it passes
 * the whole object to a helper and returns that helper's result.
 */
using alleBex.Core.Revit.HangerPlacement;
using System;
using System.ComponentModel;

namespace alleBex.Mechanical.Revit.HangerPlacement;

[EditorBrowsable(EditorBrowsableState.Never)]
[Serializable]
public class HangerFamiliesConfigurationData : HangerFamiliesConfigurationDataBase
{
    internal override Guid RevitStorageSchemaGuid =>
        new Guid("e2391a0a-6183-446d-986f-7dd2cbea5ba8");

    /// <summary>
    /// Starts as an empty array rather than null, so a new instance has zero profiles.
    /// </summary>
    public HangerFamiliesConfigurationProfile[] Profiles { get; set; } = Array.Empty<HangerFamiliesConfigurationProfile>();

    internal override ICommandInfo GetCommandInfo()
    {
        return SchemaFactory.Create();
    }

    internal override HangerFamiliesConfigurationProfileBase[] GetProfiles()
    {
        var profiles = SelfHolder0092.GetMechanicalProfiles(
            this
        );
        return profiles;
    }
}
