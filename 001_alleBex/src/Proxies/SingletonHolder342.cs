/*
 * Assigns the string to the static ApplicationBase.Value240305, replacing whatever value it held
 * before.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder342
    {
        internal static void Invoke(string value) => ApplicationBase.Value240305 = value;
    }
}
