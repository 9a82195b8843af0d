/*
 * Reads the nullable PartsWithoutRulesConfirmed value from a renumber command button.
 */
namespace alleBex
{
    internal static class NuHolder
    {
        internal static bool? Invoke(RenumberCommandButton button) => button.PartsWithoutRulesConfirmed;
    }
}
