using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder0355
    {
        /// <summary>
        /// Overwrites the stored vertical form position.
        /// </summary>
        internal static void SetLocationY(UserFormConfigurationData configuration, int y) => configuration.LocationY = y;
    }
}
