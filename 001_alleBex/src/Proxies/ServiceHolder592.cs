/*
 * Both methods return the same ExtensionResources.LayoutFileErrorDetail string, so they are
 * interchangeable.
 */
namespace alleBex
{
    internal static class ServiceHolder592
    {
        internal static string Get() => ExtensionResources.LayoutFileErrorDetail;

        internal static string Call() => ExtensionResources.LayoutFileErrorDetail;
    }
}
