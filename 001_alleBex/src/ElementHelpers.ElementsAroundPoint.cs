using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    // The member of ElementHelpers that its first-commit piece and the hanger placement use but
    // no piece defines.
    internal static partial class ElementHelpers
    {
        /// <summary>
        /// The elements a rod from origin meets within length along direction (up when none is
        /// given), nearest first and each once. With singlePoint unset the rod is widened to the
        /// hardware's clearance: rays are cast from points spread around origin over that radius
        /// (see PercentageToUV). The element itself and the excluded ones are passed over, and
        /// unless includeHidden is set so are elements hidden in the view. filter gets each element,
        /// its linked element (for a hit in a linked model), its distance and whether it was met
        /// from the centre point; only the elements it accepts are returned (all when it is null).
        /// The search runs in the given 3D view, or in the document's first 3D view that is no
        /// template; without a 3D view nothing is found.
        /// </summary>
        internal static IEnumerable<Element> FindElementsAroundPoint(
            Element element,
            XYZ origin,
            bool singlePoint,
            double length,
            double clearance,
            Func<Element, ElementId, double, bool, bool> filter,
            bool includeHidden,
            IEnumerable<Element> excluded,
            XYZ direction,
            View3D view)
        {
            Document document = element.Document;
            view = view ?? new FilteredElementCollector(document).OfClass(typeof(View3D)).Cast<View3D>().FirstOrDefault(candidate => !candidate.IsTemplate);
            direction = direction == null || direction.IsZeroLength() ? XYZ.BasisZ : direction.Normalize();
            if (view == null || origin == null)
            {
                return Enumerable.Empty<Element>();
            }

            HashSet<ElementId> skipped = new HashSet<ElementId>((excluded ?? Enumerable.Empty<Element>()).Where(item => item != null).Select(item => item.Id));
            skipped.Add(element.Id);

            // The rays start at origin and, for a widened rod, at points around it in the plane
            // across the direction.
            List<(XYZ start, bool centre)> starts = new List<(XYZ, bool)> { (origin, true) };
            if (!singlePoint && clearance > 0.0)
            {
                XYZ across = Math.Abs(direction.DotProduct(XYZ.BasisZ)) > 0.9 ? XYZ.BasisX : direction.CrossProduct(XYZ.BasisZ).Normalize();
                XYZ other = direction.CrossProduct(across).Normalize();
                starts.AddRange(PercentageToUV(new UV(0.0, 0.0), clearance)
                    .Where(offset => !offset.IsAlmostEqualTo(new UV(0.0, 0.0)))
                    .Select(offset => (origin + across * offset.U + other * offset.V, false)));
            }

            ReferenceIntersector intersector = new ReferenceIntersector(view) { FindReferencesInRevitLinks = true };
            List<(Element element, double distance)> found = new List<(Element, double)>();
            HashSet<ElementId> seen = new HashSet<ElementId>();
            foreach ((XYZ start, bool centre) in starts)
            {
                foreach (ReferenceWithContext hit in intersector.Find(start, direction).OrderBy(hit => hit.Proximity))
                {
                    if (hit.Proximity > length)
                    {
                        break;
                    }
                    Reference reference = hit.GetReference();
                    if (skipped.Contains(reference.ElementId) || seen.Contains(reference.ElementId))
                    {
                        continue;
                    }
                    Element candidate = document.GetElement(reference.ElementId);
                    if (candidate == null || (!includeHidden && candidate.IsHidden(view)))
                    {
                        continue;
                    }
                    if (filter == null || filter(candidate, reference.LinkedElementId, hit.Proximity, centre))
                    {
                        seen.Add(candidate.Id);
                        found.Add((candidate, hit.Proximity));
                    }
                }
            }
            return found.OrderBy(item => item.distance).Select(item => item.element).ToList();
        }
    }
}
