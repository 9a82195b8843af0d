/*
 * Returns the PickPathEndPrompt text from the renumber resources.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class SingletonHolder0265
    {
        internal static string Invoke() => RenumberResources.PickPathEndPrompt;
    }
}
