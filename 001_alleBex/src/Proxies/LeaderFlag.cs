/*
 * Returns the ShowLeader flag of an annotation specification.
 */
using alleBex.Mechanical.Revit.Annotation;

namespace alleBex
{
    internal static class LeaderFlag
    {
        internal static bool Invoke(AnnotationSpecificationBase settings) => settings.ShowLeader;
    }
}
