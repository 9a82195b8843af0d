/*
 * Stores an array of elements as the ProcessedElements of an ElementEventArgs; Call and Invoke
 * make the identical assignment.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0023
    {
        internal static void Call(ElementEventArgs e, Element[] elements) => e.ProcessedElements = elements;

        internal static void Invoke(ElementEventArgs e, Element[] elements) => e.ProcessedElements = elements;
    }
}
