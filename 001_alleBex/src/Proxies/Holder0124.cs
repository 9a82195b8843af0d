/*
 * Returns the RenumberProgressFormat string from RenumberResources on each call.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class Holder0124
    {
        internal static string Invoke() => RenumberResources.RenumberProgressFormat;
    }
}
