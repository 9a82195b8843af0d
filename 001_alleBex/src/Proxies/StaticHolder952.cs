/*
 * Returns the resource string Properties.Resources.SharedParametersFileCopyErrorFormat, read again
 * on each call.
 */
namespace alleBex
{
    internal static class StaticHolder952
    {
        internal static string Invoke() => Properties.Resources.SharedParametersFileCopyErrorFormat;
    }
}
