/*
 * Returns a Revit link instance's total transform, which maps coordinates in the linked model into
 * the host model.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1013
    {
        internal static Transform Invoke(RevitLinkInstance linkInstance) => linkInstance.GetTotalTransform();
    }
}
