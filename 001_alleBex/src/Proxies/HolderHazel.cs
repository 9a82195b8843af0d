/*
 * Copies elements from a source view into a destination view with
 * ElementTransformUtils.CopyElements, applying the extra transform and paste options, and returns
 * the ids of the new copies; Revit requires an open transaction for this.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderHazel
    {
        internal static ICollection<ElementId> Invoke(View sourceView, ICollection<ElementId> elementIds, View destinationView, Transform additionalTransform, CopyPasteOptions options) => ElementTransformUtils.CopyElements(sourceView, elementIds, destinationView, additionalTransform, options);
    }
}
