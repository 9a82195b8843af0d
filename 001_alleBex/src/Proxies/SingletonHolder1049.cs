/*
 * Writes the given string into ApplicationBase.Value239255, replacing any earlier value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder1049
    {
        internal static void Invoke(string value) => ApplicationBase.Value239255 = value;
    }
}
