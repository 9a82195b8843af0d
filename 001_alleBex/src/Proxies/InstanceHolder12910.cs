/*
 * Creates a fresh rod embed configuration and returns it as command info.
 */
using alleBex.Mechanical.Revit.HangerPlacement.Forms;

namespace alleBex
{
    internal static class InstanceHolder12910
    {
        internal static ICommandInfo Create() => new RodEmbedConfiguration();
    }
}
