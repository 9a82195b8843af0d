/*
 * Returns whether the execution options have PreserveOrder set.
 */
namespace alleBex
{
    internal static class Holder392
    {
        internal static bool Call(ExecutionOptions options) => options.PreserveOrder;
    }
}
