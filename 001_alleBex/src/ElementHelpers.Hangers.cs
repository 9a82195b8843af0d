using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    // The member of ElementHelpers that the seismic support placement uses but no other piece
    // defines.
    internal static partial class ElementHelpers
    {
        /// <summary>
        /// Casts a ray from a point of an instance in a direction and hands every element it meets
        /// between the start distance and the search distance to the caller, nearest first, with
        /// its linked element (for a hit in a linked model) and its distance. The instance itself
        /// and the excluded instances are passed over; with stopAtFirstAccepted set the search
        /// ends at the first element the caller accepts.
        /// </summary>
        internal static void FindObstructionDistance(
            FamilyInstance instance,
            XYZ origin,
            bool searchLinks,
            double startDistance,
            double searchDistance,
            Func<Element, ElementId, double, bool, bool> accept,
            bool stopAtFirstAccepted,
            IEnumerable<FamilyInstance> excluded,
            XYZ direction,
            View3D view)
        {
            if (view == null || origin == null || direction == null || direction.IsZeroLength())
            {
                return;
            }

            HashSet<ElementId> skipped = new HashSet<ElementId>((excluded ?? Enumerable.Empty<FamilyInstance>()).Where(item => item != null).Select(item => item.Id));
            skipped.Add(instance.Id);
            ReferenceIntersector intersector = new ReferenceIntersector(view) { FindReferencesInRevitLinks = searchLinks };
            foreach (ReferenceWithContext hit in intersector.Find(origin, direction.Normalize()).OrderBy(hit => hit.Proximity))
            {
                if (hit.Proximity < startDistance || hit.Proximity > searchDistance)
                {
                    continue;
                }

                Reference reference = hit.GetReference();
                if (skipped.Contains(reference.ElementId))
                {
                    continue;
                }

                Element element = instance.Document.GetElement(reference.ElementId);
                if (element != null && accept(element, reference.LinkedElementId, hit.Proximity, false) && stopAtFirstAccepted)
                {
                    return;
                }
            }
        }
    }
}
