/*
 * Returns the UpdatingCustomDataTitle string from the project's resources.
 */
namespace alleBex
{
    internal static class Host027
    {
        internal static string Get() => Properties.Resources.UpdatingCustomDataTitle;
    }
}
