/*
 * Returns the Revit element held by an element key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder07211
    {
        internal static Element Invoke(ElementKey key) => key.Element;
    }
}
