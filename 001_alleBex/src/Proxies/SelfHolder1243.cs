/*
 * Looks up the Element that a Reference points to with Document.GetElement; Call and Invoke are
 * identical forwards to that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder1243
    {
        internal static Element Call(Document document, Reference reference) => document.GetElement(reference);

        internal static Element Invoke(Document document, Reference reference) => document.GetElement(reference);
    }
}
