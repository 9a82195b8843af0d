/*
 * Returns the ParameterValueFromFormat2 string from the ExtensionResources class.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder852
    {
        internal static string Invoke() => ExtensionResources.ParameterValueFromFormat2;
    }
}
