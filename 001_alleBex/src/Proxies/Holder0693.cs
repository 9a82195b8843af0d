/*
 * Returns GridStateManager.AutoFitColumns and creates independent tags.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0693
    {
        internal static Setting<bool> Get() => GridStateManager.AutoFitColumns;

        /// <summary>
        /// Passes every argument to IndependentTag.Create, which changes the model and so needs an
        /// open transaction.
        /// </summary>
        internal static IndependentTag Call(Document document, ElementId tagTypeId, ElementId ownerViewId, Reference reference, bool addLeader, TagOrientation orientation, XYZ point) => IndependentTag.Create(document, tagTypeId, ownerViewId, reference, addLeader, orientation, point);
    }
}
