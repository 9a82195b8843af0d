using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0206
    {
        /// <summary>
        /// Returns the button together with its selected condition index.
        /// </summary>
        internal static (FabricationServiceButton Button, int Condition) Invoke(MultiRunConfigData options) => options.Button;
    }
}
