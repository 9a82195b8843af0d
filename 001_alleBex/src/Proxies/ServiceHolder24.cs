/*
 * Returns the DefaultConfigurationData string of the given configuration object.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ServiceHolder24
    {
        internal static string Invoke(ConfigurationDataBase configuration) => configuration.DefaultConfigurationData;
    }
}
