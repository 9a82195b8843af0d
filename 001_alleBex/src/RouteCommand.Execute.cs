using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
    internal sealed partial class RouteCommand
    {
        /// <summary>
        /// Swaps the places of two elements (the command is the selection configuration's Swap
        /// feature): the user picks them one after the other under the Swap selection filter,
        /// each pick also held by one of FilterCache's pinned checks; then, in one transaction, the
        /// first moves by the offset between their location points and the second by the reverse
        /// offset (ElementMove). A cancelled pick cancels the command; an element without a
        /// location point fails it.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uiDocument = commandData.Application.ActiveUIDocument;
            Document document = uiDocument.Document;

            if (!TryPick(uiDocument, FilterCache.PinnedFilter ?? (FilterCache.PinnedFilter = FilterCache.Instance.IsPinned), out Element first)
                || !TryPick(uiDocument, FilterCache.LockedFilter ?? (FilterCache.LockedFilter = FilterCache.Instance.IsLocked), out Element second))
            {
                return Result.Cancelled;
            }

            if (!(first.Location is LocationPoint firstPoint) || !(second.Location is LocationPoint secondPoint))
            {
                return Result.Failed;
            }

            ElementMove move = new ElementMove
            {
                MovedElement = first,
                Offset = secondPoint.Point - firstPoint.Point,
                PairedElement = second
            };
            RevitExtensions2.Transact(document, CommandName, move.ApplyMove);
            return Result.Succeeded;
        }

        /// <summary>
        /// One element picked under the Swap selection filter and the given check; false when the
        /// pick was cancelled.
        /// </summary>
        private bool TryPick(UIDocument uiDocument, System.Predicate<Element> check, out Element element)
        {
            element = null;
            ElementSelectionFilter filter = SharedHolder21.Invoke(HolderLichen.Get(), uiDocument.Document)
                .CreateSelectionFilter(SelectionConfigurationFeatures.Swap, out _);
            filter.AddFilter(check);
            if (!filter.TryPickReference(uiDocument, ObjectType.Element, CommandName, out Reference reference))
            {
                return false;
            }

            element = uiDocument.Document.GetElement(reference);
            return element != null;
        }
    }
}
