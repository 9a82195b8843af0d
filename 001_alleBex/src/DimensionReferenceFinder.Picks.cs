using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal abstract partial class DimensionReferenceFinder
    {
        /// <summary>
        /// A pick made on an element of a linked model (its reference leads to a link instance).
        /// </summary>
        private bool HasLinkInstance(ConnectorPickInfo pick)
        {
            return pick != null && pick.PointReference != null && Document.GetElement(pick.PointReference.ElementId) is RevitLinkInstance;
        }

        /// <summary>
        /// A pick that can anchor a dimension: it has both a point and a reference.
        /// </summary>
        private static bool IsDimensionable(ConnectorPickInfo pick)
        {
            return pick != null && pick.Point != null && pick.PointReference != null;
        }

        /// <summary>
        /// A geometry line can be dimensioned in this view when it has a reference and lies across
        /// the view direction, so the view shows it as a line.
        /// </summary>
        private bool IsSuitableLine(Line line)
        {
            return line != null && line.Reference != null && Math.Abs(line.Direction.Normalize().DotProduct(ViewDirection.Normalize())) < DirectionTolerance;
        }
    }
}
