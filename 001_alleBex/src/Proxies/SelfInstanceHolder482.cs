/*
 * Returns the SignInButtonText string from the project's Properties.Resources class.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder482
    {
        internal static string Invoke() => Properties.Resources.SignInButtonText;
    }
}
