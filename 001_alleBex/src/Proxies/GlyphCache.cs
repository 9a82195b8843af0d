/*
 * Stores the string in the static API.FabricationPartStatusParameter member.
 */
namespace alleBex
{
    internal static class GlyphCache
    {
        internal static void Invoke(string value) => alleBex.Core.Revit.Utilities.API.FabricationPartStatusParameter = value;
    }
}
