/*
 * Finds where the lines of two duct elements meet and stores that point with both ElementInfo
 * values. FindIntersection first tries a direct line intersection. When no intersection passes its
 * checks, it accepts nearly collinear elements whose cross projections stay within limits, and
 * places the point on the line joining them. Angle and IsNearlyParallel compare the two element
 * directions.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class ElementIntersection
    {
        private readonly ElementInfo localElementInfo;

        private readonly ElementInfo otherElementInfo;

        private readonly XYZ intersection;

        /// <summary>
        /// The constructor is private, so instances come only from FindIntersection, which returns
        /// null instead of an object when no point is accepted.
        /// </summary>
        private ElementIntersection(ElementInfo local, ElementInfo other, XYZ point)
        {
            localElementInfo = local;
            otherElementInfo = other;
            intersection = point;
        }

        public static ElementIntersection FindIntersection(ElementInfo local, ElementInfo other)
        {
            Line line = Holder0795.Call(local);
            Line line2 = Holder0795.Call(other);
            (SetComparisonResult, IntersectionResult) tuple = RevitExtensions2.IntersectFirst(line, line2);
            IntersectionResult intersectionResult = tuple.Item2;
            if (intersectionResult != null)
            {
                // Each line is checked against the intersection point with its own stored limit.
                // Both must pass, or the search falls through to the collinear case.
                if (SingletonHolder042.Call(SingletonHolder0749.Call(line, StaticHolder182.Call(intersectionResult))) >= ResourceData.ReadDouble(32184) && SingletonHolder042.Call(SingletonHolder0749.Call(line2, StaticHolder182.Call(intersectionResult))) >= ResourceData.ReadDouble(32192))
                {
                    return new ElementIntersection(local, other, StaticHolder182.Call(intersectionResult));
                }
            }
            // Reaching here means no direct intersection was accepted. Directions that are not
            // close within the tolerance end the search with null.
            if (!RevitExtensions2.AreClose(InstanceHolder05510.Call(line), InstanceHolder01311.Invoke(InstanceHolder05510.Call(line2)), ResourceData.ReadDouble(32200)))
            {
                return null;
            }
            IntersectionResult intersectionResult2 = SingletonHolder0749.Call(line2, SelfHolder422.Call(InstanceHolder133.Call(local)));
            IntersectionResult intersectionResult3 = SingletonHolder0749.Call(line, SelfHolder422.Call(InstanceHolder133.Call(other)));
            // A missing projection takes a stored fallback value, so either side can still reject
            // the pair at the limit check below.
            double num = ((intersectionResult2 == null) ? ResourceData.ReadDouble(32208) : InstanceHolder0392.Invoke(intersectionResult2));
            if (num > ResourceData.ReadDouble(32216) || ((intersectionResult3 != null) ? InstanceHolder0392.Invoke(intersectionResult3) : ResourceData.ReadDouble(32224)) > ResourceData.ReadDouble(32232))
            {
                return null;
            }
            Line line3 = SingletonHolder1296.CreateLine(SelfHolder422.Call(InstanceHolder133.Call(local)), SelfHolder422.Call(InstanceHolder133.Call(other)));
            // The result point is evaluated on the line joining both elements' points, using a
            // stored parameter and flag.
            return new ElementIntersection(local, other, InstanceHolder10013.Call(line3, ResourceData.ReadDouble(32240), ResourceData.ReadInt32(32248) != 0));
        }

        public ElementInfo LocalElementInfo => localElementInfo;

        public ElementInfo OtherElementInfo => otherElementInfo;

        public XYZ Intersection => intersection;

        public double LocalDistance => InstanceHolder10214.Call(SingletonHolder0899.Invoke(this), SelfHolder422.Call(InstanceHolder133.Call(HolderOrchid.Invoke(this))));

        public double Angle => AngleHolder.Call(HolderOrchid.Invoke(this).Direction, FormBuilder.Invoke(this).Direction);

        public bool IsNearlyParallel
        {
            get
            {
                double num = Angle;
                double threshold = ResourceData.ReadDouble(32252);
                double? nullable = default;
                // The nullable tolerance is reset before the comparison, so IsAlmostEqual receives
                // whatever that helper leaves in it.
                NullableDoubleResetter.ResetNullableDouble(ref nullable);
                bool value = NumericExtensions.IsAlmostEqual(num, threshold, nullable);
                return value;
            }
        }
    }
}
