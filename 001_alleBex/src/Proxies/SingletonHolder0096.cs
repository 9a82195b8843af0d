/*
 * Returns the ParameterCopyData held by the given parameter copy task.
 */
namespace alleBex
{
    internal static class SingletonHolder0096
    {
        internal static ParameterCopier2 Invoke(ParameterCopyTask task) => task.ParameterCopyData;
    }
}
