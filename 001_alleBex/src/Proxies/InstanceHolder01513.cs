/*
 * Returns the AssignLocationButtonText string from the project resources.
 */
namespace alleBex
{
    internal static class InstanceHolder01513
    {
        internal static string Invoke() => Properties.Resources.AssignLocationButtonText;
    }
}
