/*
 * Reports, through CanBePrinted, whether a Revit view can be printed.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0264
    {
        internal static bool Invoke(View view) => view.CanBePrinted;
    }
}
