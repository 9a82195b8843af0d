/*
 * Returns the RenumberCommandButton.CreateAnnotator setting, a factory that builds an annotator
 * object from a document.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AnnotationSettingsHook
    {
        internal static Setting<Func<Document, object>> Invoke() => RenumberCommandButton.CreateAnnotator;
    }
}
