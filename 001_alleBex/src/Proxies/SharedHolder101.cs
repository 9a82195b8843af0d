/*
 * Returns the SignInButtonText string from Properties.Resources.
 */
namespace alleBex
{
    internal static class SharedHolder101
    {
        internal static string Call() => Properties.Resources.SignInButtonText;
    }
}
