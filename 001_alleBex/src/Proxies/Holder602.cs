/*
 * Returns LocationY from the user form configuration data.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Holder602
    {
        internal static int GetLocationY(UserFormConfigurationData configuration) => configuration.LocationY;
    }
}
