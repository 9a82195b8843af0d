/*
 * Extension helpers for Revit elements. Two of them build a SecondValueDefinition from an element
 * and a distance, then read its indices in steps of four: one collects origin and length pairs,
 * the other queries nearby elements at each index. A local routine lays out UV probe points around
 * a centre, with more points as the radius grows. Another reads a fabrication part's host id, and
 * the last merges ClashElement entries that share a DistinctId. The methods share no state.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static partial class ElementHelpers
    {
        public static (List<(XYZ, double)> samples, double angleSpacing) SampleCurvePoints(
        this Element e,
        double maxError)
        {
            var sampler = new SecondValueDefinition(e, maxError);

            // Only every fourth index below this count is read, so a count of 10 visits 0, 4 and
            // 8.
            int sampleCount = sampler.GetRodType();
            var samples = new List<(XYZ, double)>();

            for (int i = 0; i < sampleCount; i += 4)
            {
                samples.Add((
                    sampler.GetRodOrigin(i),
                    sampler.GetRodLength(i)
                ));
            }

            // The second tuple value comes from the sampler rather than from the samples list, so
            // it is produced even when the list is empty.
            return (samples, sampler.GetHardwareClearance(ResourceData.ReadDouble(39000)));
        }

        internal static IEnumerable<Element> EnumerateElements(
    this Element thisElement,
    double radius,
    bool includeHidden,
    Func<Element, ElementId, double, bool, bool> filterModelCategories = null)
        {
            // The body is deferred: the sampler is built only when the caller starts enumerating.
            // Results are not deduplicated, so an element near several sample points is yielded
            // once per point.
            var sampler = new SecondValueDefinition(thisElement, radius);

            int sampleCount = sampler.GetRodType();
            // Computed once and reused for every sample point in the loop.
            double clearance = sampler.GetHardwareClearance(ResourceData.ReadDouble(106312));

            for (int i = 0; i < sampleCount; i += 4)
            {
                var candidateElements = FindElementsAroundPoint(
                    thisElement,
                    sampler.GetRodOrigin(i),
                    sampleCount == ResourceData.ReadInt32(106324),
                    sampler.GetRodLength(i),
                    clearance,
                    filterModelCategories,
                    includeHidden,
                    null,
                    null,
                    null);

                foreach (var candidateElement in candidateElements)
                {
                    yield return candidateElement;
                }
            }
        }

        private static Autodesk.Revit.DB.UV[] PercentageToUV(Autodesk.Revit.DB.UV point, double radius)
        {
            var points = new List<Autodesk.Revit.DB.UV>();
            // A twelfth of the radius sets all spacings. Radius 60 gives 5, so only the centre and
            // four cross points are added, for 5 points. Radius 120 gives 10, which is above 8, so
            // four diagonals at ±10 and a cross at a span read from resources are added, for 13
            // points. Radius 180 gives 15, which is above 12, so both blocks run with
            // eighthSpacing 7.5, for 25 points.
            var scaleFactor = radius / 12;
            var half = scaleFactor / 2;
            // With rad as s·sin60 and half as s/2, the eight points in the doHalf block lie on a
            // circle of radius scaleFactor, at 30° and 60° off each axis.
            var rad = Math.Sin(Math.PI / 3) * scaleFactor;
            bool doHalf = false;
            bool doEighth = false;
            double eighthSpacing = rad;
            if (scaleFactor > 12)
            {
                doHalf = true;
                doEighth = true;
                eighthSpacing = half;
            }
            else if (scaleFactor > 8)
            {
                doEighth = true;
                eighthSpacing = scaleFactor;
            }
            points.Add(point);
            points.AddRange(CrossPoints(scaleFactor));
            if (doHalf)
            {
                points.Add(new UV(point.U + rad, point.V + half));
                points.Add(new UV(point.U + half, point.V + rad));
                points.Add(new UV(point.U - rad, point.V + half));
                points.Add(new UV(point.U - half, point.V + rad));
                points.Add(new UV(point.U - rad, point.V - half));
                points.Add(new UV(point.U - half, point.V - rad));
                points.Add(new UV(point.U + rad, point.V - half));
                points.Add(new UV(point.U + half, point.V - rad));
                points.AddRange(CrossPoints(eighthSpacing));
            }
            if (doEighth)
            {
                points.Add(new UV(point.U + eighthSpacing, point.V + eighthSpacing));
                points.Add(new UV(point.U - eighthSpacing, point.V + eighthSpacing));
                points.Add(new UV(point.U - eighthSpacing, point.V - eighthSpacing));
                points.Add(new UV(point.U + eighthSpacing, point.V - eighthSpacing));
                points.AddRange(CrossPoints(ResourceData.ReadDouble(39108)));
            }
            return points.ToArray();

            // The local function captures point, so every cross is centred on it. A span of 0
            // would repeat the centre four times.
            Autodesk.Revit.DB.UV[] CrossPoints(double span)
            {
                Autodesk.Revit.DB.UV[] pointArray = new Autodesk.Revit.DB.UV[4];
                pointArray[0] = new UV(point.U + span, point.V);
                pointArray[1] = new UV(point.U, point.V + span);
                pointArray[2] = new UV(point.U - span, point.V);
                pointArray[3] = new UV(point.U, point.V - span);
                return pointArray;
            }
        }

        public static ElementId GetFabricationHostId(
      this Element thisElement)
        {
            var fabricationPart = thisElement as FabricationPart;
            // A non-fabrication element gives InvalidElementId, but a fabrication part with no
            // hosted info gives null, so callers must handle both results.
            if (fabricationPart == null)
                return ElementId.InvalidElementId;
            var hostedInfo = fabricationPart.GetHostedInfo();
            if (hostedInfo == null)
                return null;
            return hostedInfo.HostId;
        }

        internal static IEnumerable<ClashElement> DeduplicateByName(IEnumerable<ClashElement> items)
        {
            var result = new List<ClashElement>();
            foreach (var item in items)
            {
                // The linear search makes this quadratic in the number of items. string.Equals
                // compares ordinally and treats two null ids as equal.
                int index = result.FindIndex(existing => string.Equals(existing.DistinctId, item.DistinctId));
                if (index >= 0)
                {
                    // The first item with a given id stays in place and is changed to carry the
                    // smallest DistanceToOrigin seen; for example, distances 5, 3 and 4 leave 3.
                    // Later items with that id are dropped.
                    if (result[index].DistanceToOrigin > item.DistanceToOrigin)
                    {
                        result[index].DistanceToOrigin = item.DistanceToOrigin;
                    }
                }
                else
                {
                    result.Add(item);
                }
            }
            return result;
        }
    }
}
