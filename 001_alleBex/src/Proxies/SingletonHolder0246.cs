/*
 * Returns the Revit document that owns an element. Apply, Call, Get, GetDocument and Invoke all
 * read Element.Document the same way, so any of them can be used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0246
    {
        internal static Document Apply(Element element) => element.Document;

        internal static Document Call(Element element) => element.Document;

        internal static Document Get(Element element) => element.Document;

        internal static Document GetDocument(Element element) => element.Document;

        internal static Document Invoke(Element element) => element.Document;
    }
}
