/*
 * Reads the EulaButtonText caption from the project resources.
 */
namespace alleBex
{
    internal static class InstanceHolder0988
    {
        internal static string Invoke() => Properties.Resources.EulaButtonText;
    }
}
