/*
 * Returns the ViewNotFoundConfirmFormat string from Properties.Resources as a plain string.
 */
namespace alleBex
{
    internal static class InstanceHolder08213
    {
        internal static string Call() => Properties.Resources.ViewNotFoundConfirmFormat;
    }
}
