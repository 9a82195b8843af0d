/*
 * Returns the options' MaxDegreeOfParallelism, which may be null.
 */
namespace alleBex
{
    internal static class Slot1302
    {
        internal static int? Call(ExecutionOptions options) => options.MaxDegreeOfParallelism;
    }
}
