/*
 * Calls a create-tag callback with the annotator, the element and the view, in that argument
 * order.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AnnotatorTagInvoker
    {
        internal static void Call(Action<object, Element, View> createTag, object annotator, Element element, View view) => createTag(annotator, element, view);
    }
}
