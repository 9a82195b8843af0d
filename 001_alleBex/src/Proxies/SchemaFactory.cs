/*
 * Creates a new HangerFamiliesConfiguration and hands it back typed as ICommandInfo.
 */
using alleBex.Mechanical.Revit.HangerPlacement.Forms;

namespace alleBex
{
    internal static class SchemaFactory
    {
        internal static ICommandInfo Create() => new HangerFamiliesConfiguration();
    }
}
