/*
 * Subclasses PropertiesPanelControlBase, supplying it a configured integer read through
 * ResourceData.
 */
#nullable disable
using System.Runtime.CompilerServices;
using alleBex.Core.Revit.Infrastructure;

#nullable enable
namespace alleBex.Core.Revit.Utilities;

internal sealed class PropertiesPanel1Control : PropertiesPanelControlBase
{
    /// <summary>Initializes a new instance of the PropertiesPanel1Control class.</summary>
    public PropertiesPanel1Control()
    {
    }

    /// <summary>
    /// Expression-bodied, so ResourceData.ReadInt32 runs again on every access; no value is cached.
    /// </summary>
    private protected override int ConfiguredValue => ResourceData.ReadInt32(24432);
}
