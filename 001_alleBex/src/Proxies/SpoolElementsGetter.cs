/*
 * Returns the array of elements carried by spool changed event arguments.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SpoolElementsGetter
    {
        internal static Element[] Invoke(SpoolManagerBase.SpoolChangedEventArgs args) => args.Elements;
    }
}
