/*
 * Returns the SpoolHangerTransactionFormat format string from Properties.Resources.
 */
namespace alleBex
{
    internal static class Holder0865
    {
        internal static string Invoke() => Properties.Resources.SpoolHangerTransactionFormat;
    }
}
