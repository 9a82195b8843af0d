/*
 * Returns the resource text RecordDisplayNameFormat on each call.
 */
namespace alleBex
{
    internal static class PrinterQueue
    {
        internal static string Invoke() => Properties.Resources.RecordDisplayNameFormat;
    }
}
