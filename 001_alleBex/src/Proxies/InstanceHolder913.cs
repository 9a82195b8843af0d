/*
 * Returns the id of an element's type through two methods with identical bodies, Invoke and Call.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder913
    {
        internal static ElementId Invoke(Element element) => element.GetTypeId();

        internal static ElementId Call(Element element) => element.GetTypeId();
    }
}
