/*
 * Allocates an ExecutionFailureUpdater array of the given length; a negative length throws.
 */
namespace alleBex
{
    internal static class FilterRuleArrayFactory
    {
        internal static ExecutionFailureUpdater[] CreateArray(int length) => new ExecutionFailureUpdater[length];
    }
}
