using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    /// <summary>
    /// The parts of the sleeve builder its other pieces call: the host categories, the manual
    /// placement of one sleeve, the box-out of a cluster of segments, the hosts a run is searched
    /// against, and the points of a rectangular opening.
    /// </summary>
    internal sealed partial class SleeveBuilder
    {
        /// <summary>
        /// Sleeves go through the hosts an <see cref="ElementWrapper"/> can measure: walls (face
        /// walls included), floors and wall foundations.
        /// </summary>
        static SleeveBuilder()
        {
            hostCategories = new[] { BuiltInCategory.OST_Walls, BuiltInCategory.OST_Floors, BuiltInCategory.OST_StructuralFoundation };
            hostElementFilter = new ElementMulticategoryFilter(hostCategories);
        }

        /// <summary>
        /// Places one sleeve by hand on the element at the point picked on it, inside the caller's
        /// transaction; null when no sleeve family type could be found.
        /// </summary>
        internal FamilyInstance PlaceSleeve(Document document, XYZ point, ElementId elementId, ManualSleeveParameters parameters, bool isManual)
        {
            ManualSleevePlacementContext context = new ManualSleevePlacementContext();
            context.Helpers = this;
            context.Document = document;
            context.Configuration = RevitConfigurationExtensions.LoadConfiguration<SleevesConfigurationData>(document);
            context.Element = document.GetElement(elementId);
            context.IsManual = isManual;
            context.ManualParameters = parameters;
            context.Point = point;
            context.Offset = point;
            context.PlacementState = ElementWrapper.Empty;
            context.PlaceSleeve();
            return context.Instance;
        }

        /// <summary>
        /// Makes one box-out around a cluster of segments of one host: the box-out rule's family
        /// type (or the manual one), placed at the centre of the cluster's opening points, aligned
        /// to the first segment's face, sized from the extents of the points and the rule's (or
        /// manual) increments, and put on the cluster's level. Every segment of the cluster gets
        /// the box-out as its sleeve. Null when no family type can be found.
        /// </summary>
        private FamilyInstance CreateSleeve(Document document, SleevesConfigurationData configuration, LineSegment[] segments, BoxOutPlacementDefinition boxOut, ManualSleeveParameters parameters)
        {
            if (segments == null || segments.Length == 0)
            {
                return null;
            }

            FamilySymbol symbol = boxOut?.FindFamilySymbol(document);
            if (symbol == null && parameters != null)
            {
                symbol = ResolveFamilySymbol(document, parameters.Family, parameters.Type, parameters.Symbol, out _, false);
            }
            if (symbol == null)
            {
                return null;
            }

            double width = boxOut != null ? boxOut.IncrementWidthValue : parameters.Width;
            double height = boxOut != null ? boxOut.IncrementHeightValue : parameters.Height;
            double length = boxOut != null ? boxOut.LengthExtensionValue : parameters.Length;
            bool evaluateInsulation = boxOut != null ? boxOut.EvaluateInsulation : parameters.EvaluateInsulation;

            LineSegment first = segments[0];
            (XYZ[] points, XYZ center) = CollectConnectorPoints(segments, length, evaluateInsulation);
            (Level level, XYZ origin) = FindLevelAndOrigin(configuration, center, segments.Select(segment => segment.Element));

            FamilyInstance instance = document.Create.NewFamilyInstance(origin, symbol, first.Element, level, StructuralType.NonStructural);
            AlignSleeveToFace(instance, first.StartFace, first.StartFace?.FaceNormal, first.Element);
            document.Regenerate();

            (double extentX, double extentY, double radius) = MeasureFaceExtents(instance.GetTransform(), first.StartFace, points);
            ApplySleeveParameters(instance, configuration, new SleeveGeometry(first, width, length, height, extentX, extentY, radius));

            LevelAssigner levelAssigner = new LevelAssigner();
            levelAssigner.Sleeve = instance;
            levelAssigner.Geometry = this;
            levelAssigner.Configuration = configuration;
            levelAssigner.Origin = center;
            levelAssigner.Sources = segments;
            levelAssigner.AssignLevelParameter();

            foreach (LineSegment segment in segments)
            {
                segment.Instance = instance;
            }
            return instance;
        }

        private sealed partial class SleeveContext
        {
            /// <summary>
            /// The hosts the run may pass through: the sleeve host elements whose bounding boxes
            /// meet the run's, taken from the run's document (unless the configuration leaves the
            /// primary model out) and from the linked models the configuration names, each wrapped
            /// and kept when it can be measured.
            /// </summary>
            internal IEnumerable<ElementWrapper> GetTargetFaces()
            {
                BoundingBoxXYZ runBox = HostElement?.get_BoundingBox(null);
                if (runBox == null)
                {
                    return Enumerable.Empty<ElementWrapper>();
                }

                List<Element> hosts = new List<Element>();
                if (Configuration == null || Configuration.IncludePrimaryModelAsSource)
                {
                    hosts.AddRange(FindHosts(HostElement.Document, runBox.Min, runBox.Max));
                }
                foreach ((RevitLinkInstance link, Document linkDocument) in Owner.LinkedDocuments.Values)
                {
                    if (link == null || linkDocument == null
                        || (Configuration != null && !(Configuration.LinkedModelPathNames ?? Array.Empty<string>()).Contains(linkDocument.PathName)))
                    {
                        continue;
                    }
                    Transform toLink = link.GetTotalTransform().Inverse;
                    XYZ a = toLink.OfPoint(runBox.Min);
                    XYZ b = toLink.OfPoint(runBox.Max);
                    hosts.AddRange(FindHosts(linkDocument, new XYZ(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Min(a.Z, b.Z)), new XYZ(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y), Math.Max(a.Z, b.Z))));
                }
                return hosts.Select(Owner.WrapElement).Where(wrapper => wrapper.IsValid).ToArray();
            }

            /// <summary>
            /// The sleeve host elements of the document whose bounding boxes meet the box.
            /// </summary>
            private static IEnumerable<Element> FindHosts(Document document, XYZ min, XYZ max)
            {
                return new FilteredElementCollector(document)
                    .WherePasses(SleeveHostFilter)
                    .WhereElementIsNotElementType()
                    .Where(host => Overlaps(host.get_BoundingBox(null), min, max));
            }

            private static bool Overlaps(BoundingBoxXYZ box, XYZ min, XYZ max)
            {
                return box != null
                    && box.Min.X <= max.X && box.Max.X >= min.X
                    && box.Min.Y <= max.Y && box.Max.Y >= min.Y
                    && box.Min.Z <= max.Z && box.Max.Z >= min.Z;
            }
        }

        private sealed partial class PointCollectionContext
        {
            private sealed partial class SleeveLineIterator : IEnumerable, IDisposable, IEnumerator
            {
                /// <summary>
                /// For each corner line of the opening, hands out where it meets the first plane,
                /// then where it meets the second: two points a line, eight in all.
                /// </summary>
                bool IEnumerator.MoveNext()
                {
                    bool completed = false;
                    try
                    {
                        switch (state)
                        {
                            case 0:
                                state = -1;
                                geometry = owner.BuildSleeveFrame(sleeve);
                                lineEnumerator = GetCornerLines().GetEnumerator();
                                state = -3;
                                break;
                            case 1:
                                state = -3;
                                current = RevitExtensions2.IntersectWithLine(geometry.Item6, currentLine);
                                state = 2;
                                completed = true;
                                return true;
                            case 2:
                                state = -3;
                                currentLine = LineSlot.CachedLine;
                                break;
                            default:
                                completed = true;
                                return false;
                        }

                        if (lineEnumerator.MoveNext())
                        {
                            currentLine = lineEnumerator.Current;
                            current = RevitExtensions2.IntersectWithLine(geometry.Item5, currentLine);
                            state = 1;
                            completed = true;
                            return true;
                        }

                        ReleaseEnumerator();
                        lineEnumerator = LineEnumeratorHolder.Lines;
                        state = -1;
                        completed = true;
                        return false;
                    }
                    finally
                    {
                        if (!completed)
                        {
                            ((IDisposable)this).Dispose();
                        }
                    }
                }

                /// <summary>
                /// Lines along the segment through the four corners of the run's outer profile,
                /// widened on each side by the frame's offset; none when the segment has no axis.
                /// </summary>
                private IEnumerable<Line> GetCornerLines()
                {
                    Line axis = sleeve.Line;
                    XYZ center = sleeve.Point;
                    if (axis == null || center == null)
                    {
                        yield break;
                    }
                    double halfWidth = (sleeve.Source != null ? sleeve.Source.FullWidth : sleeve.Size) / 2.0 + geometry.Item7;
                    double halfHeight = (sleeve.Source != null ? sleeve.Source.Height : sleeve.Size) / 2.0 + geometry.Item7;
                    foreach (double side in new[] { -1.0, 1.0 })
                    {
                        foreach (double level in new[] { -1.0, 1.0 })
                        {
                            XYZ corner = center + geometry.Item3.Multiply(side * halfWidth) + geometry.Item4.Multiply(level * halfHeight);
                            yield return Line.CreateUnbound(corner, axis.Direction);
                        }
                    }
                }
            }
        }
    }
}
