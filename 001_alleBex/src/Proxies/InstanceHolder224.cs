/*
 * Writes a string into a static field on the application base class.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder224
    {
        internal static void Invoke(string value) => ApplicationBase.Value241726 = value;
    }
}
