/*
 * Stores the given string in ApplicationBase.Value242921, replacing its previous value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder0214
    {
        internal static void Invoke(string value) => ApplicationBase.Value242921 = value;
    }
}
