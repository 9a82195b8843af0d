/*
 * Makes an element array of the given length with every entry null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementArrayFactory
    {
        internal static Element[] CreateArray(int length) => new Element[length];
    }
}
