/*
 * Reads the array of project parameter data from the mechanical project parameters configuration,
 * as the configuration holds it.
 */
using alleBex.Core.Revit.Settings;
using alleBex.Mechanical.Revit.Settings;

namespace alleBex
{
    internal static class ProjectParametersHolder
    {
        internal static ProjectParameterData[] Invoke(MechanicalProjectParametersConfigurationData data) => data.ParameterData;
    }
}
