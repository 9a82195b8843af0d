/*
 * Returns the creator typed as a ViewportPlacement through an implicit conversion.
 */
namespace alleBex
{
    internal static class TableRowCaster
    {
        internal static ViewportPlacement CastToTableRow(ScheduleCreatorBase creator) => creator;
    }
}
