// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>Casts rays against the boxes of the elements seen in a 3D view.</summary>
    public class ReferenceIntersector
    {
        private ElementFilter filter;

        public ReferenceIntersector(View3D view3d)
        {
            ViewId = view3d.Id;
            Document = view3d.Document;
        }

        public ReferenceIntersector(ElementFilter filter, FindReferenceTarget targetType, View3D view3d)
            : this(view3d)
        {
            this.filter = filter;
            TargetType = targetType;
        }

        public ElementId ViewId { get; set; }

        public FindReferenceTarget TargetType { get; set; } = FindReferenceTarget.Element;

        public bool FindReferencesInRevitLinks { get; set; }

        internal Document Document { get; }

        public void SetFilter(ElementFilter filter) => this.filter = filter;

        public ElementFilter GetFilter() => filter;

        /// <summary>The elements the ray from origin along direction enters, nearest first, with the distance to where it enters.</summary>
        public IList<ReferenceWithContext> Find(XYZ origin, XYZ direction)
        {
            XYZ d = direction.Normalize();
            var hits = new List<ReferenceWithContext>();
            // TargetType and FindReferencesInRevitLinks are ignored, so linked documents are never
            // searched and each hit is a whole element, whereas Revit can return face or edge
            // references and references in links.
            foreach (Element element in new FilteredElementCollector(Document, ViewId).WhereElementIsNotElementType())
            {
                if (filter != null && !filter.PassesFilter(element))
                {
                    continue;
                }

                BoundingBoxXYZ box = element.get_BoundingBox(null);
                if (box != null && Entry(origin, d, box.Min, box.Max, out double distance))
                {
                    hits.Add(new ReferenceWithContext(new Reference(element) { GlobalPoint = origin.Add(d.Multiply(distance)) }, distance));
                }
            }

            return hits.OrderBy(h => h.Proximity).ToList();
        }

        public ReferenceWithContext FindNearest(XYZ origin, XYZ direction) => Find(origin, direction).FirstOrDefault();

        /// <summary>Slab test: where a ray starting at origin first meets an axis-aligned box (0 when it starts inside).</summary>
        private static bool Entry(XYZ origin, XYZ direction, XYZ min, XYZ max, out double distance)
        {
            double near = 0.0;
            double far = double.PositiveInfinity;
            for (int axis = 0; axis < 3; axis++)
            {
                double o = origin[axis];
                double v = direction[axis];
                if (Math.Abs(v) <= XYZ.Tolerance)
                {
                    if (o < min[axis] || o > max[axis])
                    {
                        distance = 0;
                        return false;
                    }

                    continue;
                }

                double t1 = (min[axis] - o) / v;
                double t2 = (max[axis] - o) / v;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }

            distance = near;
            return near <= far;
        }
    }

    public class ReferenceWithContext
    {
        private readonly Reference reference;

        internal ReferenceWithContext(Reference reference, double proximity)
        {
            this.reference = reference;
            Proximity = proximity;
        }

        public double Proximity { get; }

        public Reference GetReference() => reference;
    }

    public enum FindReferenceTarget
    {
        Element = 0,
    }
}
