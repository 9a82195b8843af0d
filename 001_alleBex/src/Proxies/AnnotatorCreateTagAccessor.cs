/*
 * Returns the RenumberCommandButton.AnnotatorCreateTag setting, a callback that takes an
 * annotator, an element and a view.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AnnotatorCreateTagAccessor
    {
        internal static Setting<Action<object, Element, View>> Invoke() => RenumberCommandButton.AnnotatorCreateTag;
    }
}
