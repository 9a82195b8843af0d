/*
 * Serializable hanger-family profile that pairs an overridden hanger content selection with a
 * service type, a hanger name and a single-service flag.
 */
using alleBex.Core.Revit.HangerPlacement;
using System;
using System.ComponentModel;

namespace alleBex.Mechanical.Revit.HangerPlacement;

[EditorBrowsable(EditorBrowsableState.Never)]
[Serializable]
public class HangerFamiliesConfigurationProfile : HangerFamiliesConfigurationProfileBase
{
    public override HangerContentSelection HangerContent { get; set; }

    public string ServiceType { get; set; }

    public string HangerName { get; set; }

    public bool HonorSingleService { get; set; }
}
