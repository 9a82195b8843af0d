/*
 * Gives the RenumberCommandButton.CreateAnnotator setting, which holds a function from a document
 * to an object.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CreateAnnotatorAccessor
    {
        internal static Setting<Func<Document, object>> Invoke() => RenumberCommandButton.CreateAnnotator;
    }
}
