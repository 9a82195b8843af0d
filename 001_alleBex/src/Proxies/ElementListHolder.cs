/*
 * Holds a static read-only element list with no initializer, so it stays null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementListHolder
    {
        internal static readonly List<Element> ElementList;
    }
}
