/*
 * Hands out TaskScheduler.Default, the thread-pool scheduler, to callers that queue tasks.
 */
using System.Threading.Tasks;

namespace alleBex
{
    internal static class SlotHolder021
    {
        internal static TaskScheduler Invoke() => TaskScheduler.Default;
    }
}
