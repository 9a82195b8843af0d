/*
 * Returns the array of schedule creators held in the builder's ScheduleViews property.
 */
namespace alleBex
{
    internal static class ScheduleSpecSource
    {
        internal static ScheduleCreatorBase[] Call(AnnotationBuilderBase builder) => builder.ScheduleViews;
    }
}
