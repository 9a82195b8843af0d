/*
 * Reads the array of plan view specs from an annotation builder.
 */
namespace alleBex
{
    internal static class PlanSpecSource
    {
        internal static PlanSpec[] Call(AnnotationBuilderBase builder) => builder.PlanViews;
    }
}
