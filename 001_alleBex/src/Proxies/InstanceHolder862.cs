/*
 * Returns the task scheduler stored in the execution options, as stored.
 */
using System.Threading.Tasks;

namespace alleBex
{
    internal static class InstanceHolder862
    {
        internal static TaskScheduler Call(ExecutionOptions options) => options.TaskScheduler;
    }
}
