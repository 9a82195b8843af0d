/*
 * Turns a sequence of wrappers into their elements by reading each wrapper's LinkedElement lazily,
 * as the result is enumerated.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;


namespace alleBex
{
    internal static class LinkedElementExtensions
    {
        public static IEnumerable<Element> ToElements(this IEnumerable<LinkedElementWrapper> wrappers)
        {
            return wrappers.Select((LinkedElementWrapper wrapper) => wrapper.LinkedElement);
        }
    }
}
