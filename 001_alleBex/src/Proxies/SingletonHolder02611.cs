/*
 * Stores the given string in ApplicationBase.Value243486, replacing its previous value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder02611
    {
        internal static void Invoke(string value) => ApplicationBase.Value243486 = value;
    }
}
