/*
 * Returns the AssignLevelButtonText string from the project's resources.
 */
namespace alleBex
{
    internal static class Holder0022
    {
        internal static string Get() => Properties.Resources.AssignLevelButtonText;
    }
}
