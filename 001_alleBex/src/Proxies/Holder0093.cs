/*
 * Builds a DefaultConfigurationText around a new ColorizerData on every call.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class Holder0093
    {
        internal static DefaultConfigurationText Invoke() => new DefaultConfigurationText(new ColorizerData());
    }
}
