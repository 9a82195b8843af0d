/*
 * Calls an annotator factory with a document and returns the object it builds.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AnnotatorFactoryInvoker
    {
        internal static object Call(Func<Document, object> factory, Document document) => factory(document);
    }
}
