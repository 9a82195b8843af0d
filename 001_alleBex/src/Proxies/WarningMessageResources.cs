/*
 * Returns the NoClashesFoundMessage resource string; Invoke and Get give the same text.
 */
namespace alleBex
{
    internal static class WarningMessageResources
    {
        internal static string Invoke() => Properties.Resources.NoClashesFoundMessage;

        internal static string Get() => Properties.Resources.NoClashesFoundMessage;
    }
}
