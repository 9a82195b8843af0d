/*
 * Reads the PartCutTypeName2 name from the Revit name resources.
 */
namespace alleBex
{
    internal static class InstanceHolder1103
    {
        internal static string Get() => RevitNameResources.PartCutTypeName2;
    }
}
