/*
 * Returns the Priority held in a branch route builder's FailureReason property.
 */
namespace alleBex
{
    internal static class RunnerStatusReader
    {
        internal static Priority Invoke(BranchRouteBuilder runner) => runner.FailureReason;
    }
}
