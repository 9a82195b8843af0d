/*
 * Returns the resource text AssignLocationPickPrompt on each call.
 */
namespace alleBex
{
    internal static class PickLocationsPrompt
    {
        internal static string Invoke() => Properties.Resources.AssignLocationPickPrompt;
    }
}
