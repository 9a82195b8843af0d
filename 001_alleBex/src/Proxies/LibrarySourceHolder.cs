/*
 * Creates a new DataProfilesConfigurationData and returns it typed as ConfigurationDataBase.
 */
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class LibrarySourceHolder
    {
        internal static ConfigurationDataBase Call() => new DataProfilesConfigurationData();
    }
}
