/*
 * Stores the given string in ApplicationBase.Value244051, overwriting any earlier value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder0637
    {
        internal static void Invoke(string value) => ApplicationBase.Value244051 = value;
    }
}
