/*
 * Returns the SpoolAction that the spool-changed event arguments carry in their Action.
 */
namespace alleBex
{
    internal static class Tarn
    {
        internal static SpoolManagerBase.SpoolAction Invoke(SpoolManagerBase.SpoolChangedEventArgs args) => args.Action;
    }
}
