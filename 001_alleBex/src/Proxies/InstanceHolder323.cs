/*
 * Builds a parameter sync configuration around a newly created colorizer command.
 */
using alleBex.Core.Revit.ParameterSync.Forms;

namespace alleBex
{
    internal static class InstanceHolder323
    {
        internal static ParameterSyncConfiguration Invoke() => new ParameterSyncConfiguration(new ColorizerCommand());
    }
}
