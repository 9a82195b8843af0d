/*
 * Stores the given string in ApplicationBase.Value242808, replacing its previous value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder0294
    {
        internal static void Invoke(string value) => ApplicationBase.Value242808 = value;
    }
}
