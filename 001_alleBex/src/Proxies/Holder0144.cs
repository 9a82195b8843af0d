/*
 * Returns the SupportButtonText string from the project resources.
 */
namespace alleBex
{
    internal static class Holder0144
    {
        internal static string Invoke() => Properties.Resources.SupportButtonText;
    }
}
