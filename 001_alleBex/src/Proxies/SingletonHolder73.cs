/*
 * Reports whether the project parameter data is set to create its parameters automatically.
 */
using alleBex.Mechanical.Revit.PropertiesPanel;

namespace alleBex
{
    internal static class SingletonHolder73
    {
        internal static bool Invoke(ManageProjectParameterData data) => data.AutomaticallyCreateParameters;
    }
}
