/*
 * Both methods return a hanger families configuration's ClashColor as an int, so either name gives
 * the same value.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class Exporter
    {
        internal static int Invoke(HangerFamiliesConfigurationDataBase configuration) => configuration.ClashColor;

        internal static int Apply(HangerFamiliesConfigurationDataBase configuration) => configuration.ClashColor;
    }
}
