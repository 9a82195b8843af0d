/*
 * Stores the given string in ApplicationBase.Value248372, overwriting the earlier value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ServiceHolder142
    {
        internal static void Invoke(string value) => ApplicationBase.Value248372 = value;
    }
}
