/*
 * Reads the error dialog caption from the project resources.
 */
namespace alleBex
{
    internal static class InstanceHolder1005
    {
        internal static string Get() => Properties.Resources.ErrorCaption;
    }
}
