/*
 * Stores the given string into ApplicationBase's static Value246343, replacing its previous value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder0059
    {
        internal static void Invoke(string value) => ApplicationBase.Value246343 = value;
    }
}
