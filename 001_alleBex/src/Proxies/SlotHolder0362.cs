/*
 * Switches the static ParameterUpdaterApp.Enabled flag on or off to the given value.
 */
namespace alleBex
{
    internal static class SlotHolder0362
    {
        internal static void Invoke(bool value) => ParameterUpdaterApp.Enabled = value;
    }
}
