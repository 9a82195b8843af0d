/*
 * Stores the given string in a static field of the application base class.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder1332
    {
        internal static void Invoke(string value) => ApplicationBase.Value248186 = value;
    }
}
