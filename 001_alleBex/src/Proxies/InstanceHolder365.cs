using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder365
    {
        // Nothing around the two calls names the value; both write it to a parameter through
        // Parameter.Set before the element is reshaped, so it is taken as the cleared id.
        internal static ElementId Invoke() => ElementId.InvalidElementId;
    }
}
