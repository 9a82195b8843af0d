/*
 * Stores the given string in ApplicationBase.Value240757, overwriting any earlier value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder0876
    {
        internal static void Invoke(string value) => ApplicationBase.Value240757 = value;
    }
}
