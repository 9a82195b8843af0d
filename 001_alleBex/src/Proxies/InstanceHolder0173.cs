/*
 * Exposes the AllowFabAncillaryProcessing boolean setting from DataProfileFieldDefinition.
 */
namespace alleBex
{
    internal static class InstanceHolder0173
    {
        internal static Setting<bool> Invoke() => alleBex.Core.Revit.Integration.DataProfileFieldDefinition.AllowFabAncillaryProcessing;
    }
}
