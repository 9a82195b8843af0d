using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    // The members of RevitExtensions2 that the hanger placement uses but no other piece defines.
    internal static partial class RevitExtensions2
    {
        /// <summary>
        /// The point dropped onto the plane Z = 0, so distances and directions between flattened
        /// points are horizontal.
        /// </summary>
        internal static XYZ Flatten(XYZ point) => new XYZ(point.X, point.Y, 0.0);

        /// <summary>
        /// The line dropped onto the plane Z = 0; null for a vertical line, which drops to a point.
        /// </summary>
        internal static Line FlattenLine(Line line)
        {
            XYZ start = Flatten(line.GetEndPoint(0));
            XYZ end = Flatten(line.GetEndPoint(1));
            return start.IsAlmostEqualTo(end) ? null : Line.CreateBound(start, end);
        }

        /// <summary>
        /// The point halfway between two points.
        /// </summary>
        internal static XYZ Midpoint(XYZ first, XYZ second) => (first + second) / 2.0;

        /// <summary>
        /// The length (in feet) of an element along its centerline: a fabrication part's
        /// centerline length, or the length of a curve-based element's curve; 0 for anything else.
        /// </summary>
        internal static double GetCenterlineLength(Element element, View view)
        {
            switch (element)
            {
                case null:
                    return 0.0;
                case FabricationPart part:
                    return part.CenterlineLength;
                default:
                    return element.Location is LocationCurve location && location.Curve != null ? location.Curve.Length : 0.0;
            }
        }

        /// <summary>
        /// The point two connectors share: their origin when both lie at the same place, else null.
        /// </summary>
        internal static XYZ GetSharedPoint(XYZ first, XYZ second) =>
            first != null && second != null && first.IsAlmostEqualTo(second) ? first : null;

        /// <summary>
        /// An elevation rounded to an increment, up or down, when rounding is asked for and the
        /// increment is positive; the elevation as it is otherwise.
        /// </summary>
        internal static double RoundElevation(double elevation, bool outer, bool round, double increment, bool roundUp)
        {
            if (!round || increment <= 0.0)
            {
                return elevation;
            }
            double steps = elevation / increment;
            return (roundUp ? Math.Ceiling(steps) : Math.Floor(steps)) * increment;
        }

        /// <summary>
        /// Whether a vector points the same way as a direction, within a tolerance.
        /// </summary>
        internal static bool MatchesDirection(XYZ vector, XYZ direction, double tolerance) =>
            !vector.IsZeroLength() && vector.Normalize().IsAlmostEqualTo(direction.Normalize(), tolerance);

        /// <summary>
        /// The element with the family instances it is made of (its sub-components) and, when
        /// asked, the instance it is part of: every element that can host what is attached to it.
        /// </summary>
        internal static IEnumerable<Element> GetHostElements(Element element, bool includeSubComponents, bool includeSuperComponent)
        {
            yield return element;
            if (!(element is FamilyInstance instance))
            {
                yield break;
            }
            if (includeSubComponents)
            {
                foreach (Element subComponent in instance.GetSubComponentIds().Select(instance.Document.GetElement).Where(sub => sub != null))
                {
                    yield return subComponent;
                }
            }
            if (includeSuperComponent && instance.SuperComponent != null)
            {
                yield return instance.SuperComponent;
            }
        }

        /// <summary>
        /// The family instance a nested instance is part of; null for an instance of its own.
        /// </summary>
        internal static FamilyInstance GetSuperComponent(FamilyInstance instance) => instance.SuperComponent as FamilyInstance;
    }
}
