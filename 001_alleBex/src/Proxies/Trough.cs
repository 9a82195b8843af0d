/*
 * Stores the given string in the static ApplicationBase.Value242255, replacing its earlier value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Trough
    {
        internal static void Invoke(string value) => ApplicationBase.Value242255 = value;
    }
}
