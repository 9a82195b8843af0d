/*
 * Returns the Revit built-in category recorded on an annotation specification data object.
 */
using Autodesk.Revit.DB;
using alleBex.Mechanical.Revit.Annotation;

namespace alleBex
{
    internal static class Holder1013
    {
        internal static BuiltInCategory Invoke(AnnotationSpecificationData specification) => specification.RevitCategory;
    }
}
