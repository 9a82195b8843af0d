/*
 * Returns the resource string Properties.Resources.SleeveCreatedMessage, read again on each call.
 */
namespace alleBex
{
    internal static class ThetaVault
    {
        internal static string Invoke() => Properties.Resources.SleeveCreatedMessage;
    }
}
