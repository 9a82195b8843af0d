/*
 * Writes a new Name onto a UserFormConfigurationData object.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder0134
    {
        internal static void SetName(UserFormConfigurationData configuration, string name) => configuration.Name = name;
    }
}
