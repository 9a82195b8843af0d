/*
 * Returns the ElementCollectionConfirmFormat string from the project's Properties.Resources.
 */
namespace alleBex
{
    internal static class SelfHolder16
    {
        internal static string Get() => Properties.Resources.ElementCollectionConfirmFormat;
    }
}
