/*
 * Creates a new, empty dictionary that maps each element id to an element paired with an element
 * array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0027
    {
        internal static Dictionary<ElementId, (Element, Element[])> Invoke() => new Dictionary<ElementId, (Element, Element[])>();
    }
}
