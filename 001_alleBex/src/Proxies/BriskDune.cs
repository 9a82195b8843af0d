/*
 * Assigns the given string to ApplicationBase.Value242582.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class BriskDune
    {
        internal static void Invoke(string value) => ApplicationBase.Value242582 = value;
    }
}
