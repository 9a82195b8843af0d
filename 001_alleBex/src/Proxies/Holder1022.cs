/*
 * Reads the name configured for the clash 3D view from the hanger configuration.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class Holder1022
    {
        internal static string Invoke(HangerFamiliesConfigurationDataBase configuration) => configuration.ClashView3dName;
    }
}
