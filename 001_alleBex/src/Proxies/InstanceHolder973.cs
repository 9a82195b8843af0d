/*
 * Returns the BindingCustomDataFormat text from the project resources, read on each call.
 */
namespace alleBex
{
    internal static class InstanceHolder973
    {
        internal static string Get() => Properties.Resources.BindingCustomDataFormat;
    }
}
