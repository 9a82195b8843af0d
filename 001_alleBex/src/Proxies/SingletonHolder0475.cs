/*
 * Reports whether the spooling configuration has AutoRenumberSpools turned on.
 */
using alleBex.Core.Revit.Spooling;

namespace alleBex
{
    internal static class SingletonHolder0475
    {
        internal static bool Invoke(SpoolingConfigurationDataBase configuration) => configuration.AutoRenumberSpools;
    }
}
