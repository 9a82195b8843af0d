/*
 * Turns a Revit reference into a stable string for the document; ToStableKey and GetKey match, and
 * Reference.ParseFromStableRepresentation with the same document turns the string back into a
 * reference, so the key can be stored and resolved later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ReferenceKeys
    {
        internal static string ToStableKey(Document document, Reference reference) => reference.ConvertToStableRepresentation(document);

        internal static string GetKey(Document document, Reference reference) => reference.ConvertToStableRepresentation(document);
    }
}
