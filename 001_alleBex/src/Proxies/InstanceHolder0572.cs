/*
 * Reads the NotificationInfo held by a GlobalUserSettingsDataBase instance and returns it to the
 * caller.
 */
using alleBex.Core.Revit;
using alleBex.Core.Revit.ProductInfo;

namespace alleBex
{
    internal static class InstanceHolder0572
    {
        internal static NotificationInfo Call(GlobalUserSettingsDataBase settings) => settings.NotificationInfo;
    }
}
