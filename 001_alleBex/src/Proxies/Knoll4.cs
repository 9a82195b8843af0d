/*
 * Reads the PlacementPosition of an annotation specification; Get and Invoke return the same
 * value.
 */
using alleBex.Mechanical.Revit.Annotation;

namespace alleBex
{
    internal static class Knoll4
    {
        internal static PlacementPositions Get(AnnotationSpecificationBase settings) => settings.PlacementPosition;

        internal static PlacementPositions Invoke(AnnotationSpecificationBase settings) => settings.PlacementPosition;
    }
}
