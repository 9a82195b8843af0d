/*
 * Stores a string in the static ApplicationBase.Value241839 field.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Manifest
    {
        internal static void Invoke(string value) => ApplicationBase.Value241839 = value;
    }
}
