/*
 * Mirrors one element about a plane through ElementTransformUtils; as a model change, this needs
 * an open transaction.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0135
    {
        internal static void Invoke(Document document, ElementId elementId, Plane plane) => ElementTransformUtils.MirrorElement(document, elementId, plane);
    }
}
