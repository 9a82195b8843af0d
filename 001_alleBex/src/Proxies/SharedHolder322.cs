/*
 * Returns the CreateSpoolTransactionFormat string from Properties.Resources.
 */
namespace alleBex
{
    internal static class SharedHolder322
    {
        internal static string Invoke() => Properties.Resources.CreateSpoolTransactionFormat;
    }
}
