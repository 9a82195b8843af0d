using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder025
    {
        /// <summary>
        /// Decides which getter is valid: AsDouble, AsInteger, AsString or AsElementId.
        /// </summary>
        internal static StorageType Invoke(Parameter parameter) => parameter.StorageType;
    }
}
