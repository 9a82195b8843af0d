/*
 * Both methods create default Revit geometry options on each call.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder316
    {
        internal static Options Call() => new Options();

        internal static Options Invoke() => new Options();
    }
}
