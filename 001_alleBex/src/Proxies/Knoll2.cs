/*
 * Returns the AllowByService setting that RenumberCommandButton exposes.
 */
namespace alleBex
{
    internal static class Knoll2
    {
        internal static Setting<bool> Invoke() => RenumberCommandButton.AllowByService;
    }
}
