/*
 * Stores the given string as ApplicationBase's VendorId.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Holder805
    {
        internal static void Invoke(string value) => ApplicationBase.VendorId = value;
    }
}
