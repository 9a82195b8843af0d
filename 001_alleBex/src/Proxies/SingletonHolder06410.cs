/*
 * Returns Task.CompletedTask, a task that has already finished successfully.
 */
using System.Threading.Tasks;

namespace alleBex
{
    internal static class SingletonHolder06410
    {
        internal static Task Invoke() => Task.CompletedTask;
    }
}
