/*
 * Returns the RevitFieldName string of the given ConfigurationDataBase, read on each call.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class StorageKeyAccessor
    {
        internal static string Invoke(ConfigurationDataBase configuration) => configuration.RevitFieldName;
    }
}
