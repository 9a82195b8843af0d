/*
 * Returns the NoLevelForSpoolingMessage resource string from Properties.Resources.
 */
namespace alleBex
{
    internal static class Holder108
    {
        internal static string Invoke() => Properties.Resources.NoLevelForSpoolingMessage;
    }
}
