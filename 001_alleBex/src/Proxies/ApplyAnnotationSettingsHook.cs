/*
 * Returns the RenumberCommandButton.AnnotatorCreateTag setting. The alias makes View mean Revit's
 * DB view in the signature.
 */
using System;
using Autodesk.Revit.DB;
using View = Autodesk.Revit.DB.View;

namespace alleBex
{
    internal static class ApplyAnnotationSettingsHook
    {
        internal static Setting<Action<object, Element, View>> Invoke() => RenumberCommandButton.AnnotatorCreateTag;
    }
}
