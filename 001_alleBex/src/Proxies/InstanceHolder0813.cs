/*
 * Creates a Revit InstanceBinding for the given set of categories through the application creation
 * object.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0813
    {
        internal static InstanceBinding Invoke(Autodesk.Revit.Creation.Application creation, CategorySet categories) => creation.NewInstanceBinding(categories);
    }
}
