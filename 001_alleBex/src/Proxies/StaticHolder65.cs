/*
 * Returns the RevitNameResources string PartCutTypeName1 as stored, with no formatting.
 */
namespace alleBex
{
    internal static class StaticHolder65
    {
        internal static string Get() => RevitNameResources.PartCutTypeName1;
    }
}
