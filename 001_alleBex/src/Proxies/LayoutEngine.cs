/*
 * Sets PartsWithoutRulesConfirmed on a RenumberCommandButton, where null is also allowed.
 */
namespace alleBex
{
    internal static class LayoutEngine
    {
        internal static void Invoke(RenumberCommandButton button, bool? value) => button.PartsWithoutRulesConfirmed = value;
    }
}
