/*
 * Stores a string in the static ApplicationBase.Value243599.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Holder0454
    {
        internal static void Invoke(string value) => ApplicationBase.Value243599 = value;
    }
}
