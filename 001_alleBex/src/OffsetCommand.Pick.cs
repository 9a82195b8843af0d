using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using alleBex.Core.Revit.QuickTools;

namespace alleBex
{
    internal sealed partial class OffsetCommand
    {
        /// <summary>
        /// Picks the straight MEP curve to offset and the section of it that moves: the point
        /// where the curve is picked starts the section, and a second point picked on it ends it
        /// (with the offset settings' isolated view, the curve is shown alone for that pick).
        /// Cancelling the second pick leaves the edge null, so the section runs to the curve's end
        /// nearer the first point. The work plane is the plane through the first point, square to
        /// the view direction; sideways offsets are made in it. Null when the first pick is
        /// cancelled, which ends the command's picking.
        /// </summary>
        private Element[] PickMEPCurve(out XYZ iPoint, out XYZ edge, out Plane workPlane)
        {
            iPoint = null;
            edge = null;
            workPlane = null;
            UIDocument uiDocument = DocumentProvider.ActiveUIDocument;
            Document document = uiDocument.Document;

            ElementSelectionFilter filter = new ElementSelectionFilter(element => element is MEPCurve curve && curve.Location is LocationCurve location && location.Curve is Line);
            if (!ElementPicker.TryPickReference(filter, uiDocument, ObjectType.Element, RoutingResources.OffsetPickCurvePrompt, out Reference reference, false))
            {
                return null;
            }

            MEPCurve picked = document.GetElement(reference) as MEPCurve;
            Line line = (picked?.Location as LocationCurve)?.Curve as Line;
            if (line == null)
            {
                return null;
            }

            XYZ clicked = reference.GlobalPoint ?? line.Evaluate(0.5, true);
            iPoint = line.Project(clicked).XYZPoint;
            workPlane = Plane.CreateByNormalAndOrigin(View.ViewDirection, iPoint);

            // The point pick needs a work plane in the view; the curve is isolated in the same
            // transaction when the settings ask for it (Execute ends the isolation after the pick).
            bool isolate = document.LoadConfiguration<OffsetConfigurationData>().PlaceInIsolatedView;
            using (Transaction transaction = new Transaction(document, CommandName))
            {
                transaction.Start();
                View.SketchPlane = SketchPlane.Create(document, workPlane);
                if (isolate)
                {
                    View.IsolateElementsTemporary(new List<ElementId> { picked.Id });
                }

                transaction.Commit();
            }

            XYZ second = SelectionHelpers.PickPoint(uiDocument.Selection, ObjectSnapTypes.Nearest | ObjectSnapTypes.Endpoints, RoutingResources.OffsetPickSectionEndPrompt, false, true);
            if (second != null)
            {
                edge = line.Project(second).XYZPoint;
            }

            return new Element[] { picked };
        }
    }
}
