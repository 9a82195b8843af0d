/*
 * Stores the given ParameterCopier2 as the task's ParameterCopyData, replacing any earlier one.
 */
namespace alleBex
{
    internal static class TaskCopierAssigner
    {
        internal static void Invoke(ParameterCopyTask task, ParameterCopier2 copier) => task.ParameterCopyData = copier;
    }
}
