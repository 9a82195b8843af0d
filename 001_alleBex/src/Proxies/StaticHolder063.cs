/*
 * Sets the ServiceId on multi-run configuration data to the given integer.
 */
namespace alleBex
{
    internal static class StaticHolder063
    {
        internal static void Invoke(MultiRunConfigData options, int serviceId) => options.ServiceId = serviceId;
    }
}
