/*
 * Two identical methods each wrap a document in a new UIDocument, so every call yields a distinct
 * wrapper object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class GildedDune
    {
        internal static UIDocument Apply(Document document) => new UIDocument(document);

        internal static UIDocument Get(Document document) => new UIDocument(document);
    }
}
