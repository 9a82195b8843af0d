/*
 * Returns the ViewNameInUseFormat string from the project's Properties.Resources class.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder54
    {
        internal static string Invoke() => Properties.Resources.ViewNameInUseFormat;
    }
}
