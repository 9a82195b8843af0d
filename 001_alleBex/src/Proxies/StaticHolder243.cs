/*
 * Reads the FileName string held by a configuration data object and returns it as is.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class StaticHolder243
    {
        internal static string Invoke(ConfigurationDataBase configuration) => configuration.FileName;
    }
}
