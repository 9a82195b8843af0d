/*
 * Sets which element ids a Revit failure message names as failing, so that they are reported with
 * it.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class FailingElementsSetter
    {
        internal static void Invoke(FailureMessage message, ICollection<ElementId> failingElements) => message.SetFailingElements(failingElements);
    }
}
