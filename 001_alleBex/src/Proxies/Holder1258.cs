/*
 * Returns ParameterUpdaterApp.ParameterUpdateEvent, a typed event builder over ParameterTask.
 */
namespace alleBex
{
    internal static class Holder1258
    {
        internal static TypedEventBuilder<ParameterTask> Get() => ParameterUpdaterApp.ParameterUpdateEvent;
    }
}
