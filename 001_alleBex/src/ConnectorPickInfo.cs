/*
 * Holds a mutable bundle of Revit values (a point and its Reference, a second opposite point and
 * its Reference, an element id and a Connector) with plain get and set and no other logic.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal sealed class ConnectorPickInfo
    {
        /// <summary>
        /// Each point and its Reference are separate fields, so nothing keeps them matched; they
        /// change only when each is assigned.
        /// </summary>
        private XYZ point;
        private Reference pointReference;
        private XYZ oppositePoint;
        private Reference oppositePointReference;
        private ElementId partId;
        private Connector onConnector;

        /// <summary>
        /// Sets nothing, so every property reads null until it is assigned.
        /// </summary>
        public ConnectorPickInfo()
        {
        }

        public XYZ Point
        {
            get => point;
            set => point = value;
        }

        public Reference PointReference
        {
            get => pointReference;
            set => pointReference = value;
        }

        public XYZ OppositePoint
        {
            get => oppositePoint;
            set => oppositePoint = value;
        }

        public Reference OppositePointReference
        {
            get => oppositePointReference;
            set => oppositePointReference = value;
        }

        public ElementId PartId
        {
            get => partId;
            set => partId = value;
        }

        /// <summary>
        /// Accepts any Connector, including null, with no check that it belongs to the element in
        /// PartId.
        /// </summary>
        public Connector OnConnector
        {
            get => onConnector;
            set => onConnector = value;
        }
    }
}
