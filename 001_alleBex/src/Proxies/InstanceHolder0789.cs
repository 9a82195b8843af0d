/*
 * Returns the CarryOverPropertyEvent builder for ParameterCopyTask from ParameterUpdaterApp.
 */
namespace alleBex
{
    internal static class InstanceHolder0789
    {
        internal static TypedEventBuilder<ParameterCopyTask> Get() => ParameterUpdaterApp.CarryOverPropertyEvent;
    }
}
