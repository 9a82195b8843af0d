/*
 * Builds a DefaultConfigurationText from a newly created MacroExecutionData on each call.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class SingletonHolder0903
    {
        internal static DefaultConfigurationText Invoke() => new DefaultConfigurationText(new MacroExecutionData());
    }
}
