/*
 * Returns the TaskName string of a DocumentTask.
 */
namespace alleBex
{
    internal static class SharedHolder1212
    {
        internal static string Invoke(DocumentTask task) => task.TaskName;
    }
}
