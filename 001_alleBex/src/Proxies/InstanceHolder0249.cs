using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0249
    {
        /// <summary>
        /// Both methods read the same numeric ServiceId.
        /// </summary>
        internal static int Invoke(FabricationService service) => service.ServiceId;

        internal static int Get(FabricationService service) => service.ServiceId;
    }
}
