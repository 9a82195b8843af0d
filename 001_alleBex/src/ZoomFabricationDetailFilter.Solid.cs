using Autodesk.Revit.DB;

namespace alleBex
{
    internal abstract partial class ReferenceSelector
    {
        /// <summary>
        /// Resolves the picked reference to its element (through a link when the pick came
        /// through one) and keeps what the face and edge searches compare against: the document
        /// the element lives in, the reference's own token and the element's geometry. Valid only
        /// when that geometry holds a solid with faces; the element is returned either way, so a
        /// caller can still tell what was picked (a level, say).
        /// </summary>
        protected (bool valid, Element element) GetSolidElement(Reference pickedRef)
        {
            if (pickedRef == null)
            {
                return (false, null);
            }

            (Element element, Document document) = ResolveElementAndDocument(pickedRef, HostDocument);
            ReferenceDocument = document;
            ReferenceId = GetLastReferenceToken(pickedRef, document);
            if (element == null)
            {
                SimpleGeometry = null;
                return (false, null);
            }

            // The view belongs to the host document; a linked element is read without one.
            SimpleGeometry = new ElementGeometry(element, document == HostDocument ? View : null, false);
            return (SimpleGeometry.Status == null && SimpleGeometry.Solid != null, element);
        }
    }

    internal sealed partial class EdgeSelector
    {
        /// <summary>
        /// An edge can be picked when it is straight and lies across the view direction (so it
        /// shows as a line in the view). With an expected point, that point is compared with the
        /// edge's direction, in either sense, so it acts as an expected direction.
        /// </summary>
        public override bool IsValidPick(Reference pickedRef, XYZ expectedPoint)
        {
            XYZ direction = GetClosestEdgePoint(pickedRef);
            if (direction == null || direction.IsZeroLength())
            {
                return false;
            }

            double toleranceAngle = Tolerance * System.Math.PI / 180.0;
            direction = direction.Normalize();
            if (System.Math.Abs(direction.AngleTo(View.ViewDirection) - System.Math.PI / 2.0) > toleranceAngle)
            {
                return false;
            }

            if (expectedPoint == null)
            {
                return true;
            }

            if (expectedPoint.IsZeroLength())
            {
                return false;
            }

            double angle = direction.AngleTo(expectedPoint.Normalize());
            return angle <= toleranceAngle || System.Math.PI - angle <= toleranceAngle;
        }
    }
}
