/*
 * Returns the RenumberResources string PickPathStartPrompt as stored, with no formatting.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class StaticHolder344
    {
        internal static string Invoke() => RenumberResources.PickPathStartPrompt;
    }
}
