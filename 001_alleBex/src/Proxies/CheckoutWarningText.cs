/*
 * Returns the SpoolElementsCheckedOutMessage text from the project resources.
 */
namespace alleBex
{
    internal static class CheckoutWarningText
    {
        internal static string Invoke() => Properties.Resources.SpoolElementsCheckedOutMessage;
    }
}
