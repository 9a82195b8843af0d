/*
 * Assigns the given string to a static field of the application base class.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder134
    {
        internal static void Invoke(string value) => ApplicationBase.Value242029 = value;
    }
}
