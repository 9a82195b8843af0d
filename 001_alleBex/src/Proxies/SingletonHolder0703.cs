/*
 * Creates a new SelectionConfigurationData and returns it typed as SelectionConfigurationDataBase.
 */
using alleBex.Core.Revit.Settings;
using alleBex.Mechanical.Revit.Settings;

namespace alleBex
{
    internal static class SingletonHolder0703
    {
        internal static SelectionConfigurationDataBase Invoke() => new SelectionConfigurationData();
    }
}
