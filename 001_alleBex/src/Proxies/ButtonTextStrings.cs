/*
 * Returns the SpoolManagerButtonText text from the project resources.
 */
namespace alleBex
{
    internal static class ButtonTextStrings
    {
        internal static string Invoke() => Properties.Resources.SpoolManagerButtonText;
    }
}
