/*
 * Helpers nested in SleeveBuilder that support sleeve placement. They cover a view visibility test
 * comparing a context line with the sleeve's own line, line checks against a transform, a callback
 * wrapper, type-name matching for placement definitions, level assignment, face intersection, and
 * a sleeve frame with lazily produced point sequences. Most helpers keep their inputs in public
 * fields, so the creator must fill those fields before calling the helper's method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal sealed partial class SleeveBuilder
    {
        private sealed partial class SleevePlacementContext2
        {
            /// <summary>
            /// The comparison runs only when lines for both the context and the instance exist in
            /// the view. A missing line or a failed comparison returns the fallback read at the end
            /// of the method.
            /// </summary>
            internal bool IsSleeveVisible(View view)
            {
                // Runs against Document before either line lookup.
                SentinelHolder122.Invoke(Document);
                Line contextLine = GetSleeveLine(Holder0395.Invoke(Context), view);
                if (contextLine != null)
                {
                    Line sleeveLine = GetSleeveLine(Instance, view);
                    if (sleeveLine != null)
                    {
                        try
                        {
                            // Both lines go through TooltipBuilder before the call. The empty
                            // catch swallows any exception from it, so a failure gives the
                            // fallback value below instead of reaching the caller.
                            SlotHolder014.Invoke(DefaultHolder110.Invoke(Document), view, TooltipBuilder.Invoke(contextLine), TooltipBuilder.Invoke(sleeveLine));
                            return ResourceData.ReadInt32(98236) != 0;
                        }
                        catch
                        {
                        }
                    }
                }

                return ResourceData.ReadInt32(98240) != 0;
            }
        }

        /// <summary>
        /// Transform, Geometry and Owner must be set before either method is called. Owner supplies
        /// the Context and Point that the methods read.
        /// </summary>
        private sealed class LineLookup
        {
            public Transform Transform;
            public ElementGeometry Geometry;
            public SleevePlacementContext2 Owner;

            internal bool IsLineWithinBounds(Line line)
            {
                // The line is moved by Transform first, so the parallel test compares it with the
                // owner's context in the same coordinates. The allowed deviation comes from
                // ResourceData.
                return RevitExtensions2.IsParallelWithin(InstanceHolder05510.Invoke(SleeveBuilder.TransformLine(Transform, line)), DefaultHolder93.Invoke(Owner.Context), ResourceData.ReadDouble(98244));
            }

            internal double GetProjectedLength(Line line)
            {
                // The owner's point is converted into Geometry's local coordinates before it is
                // combined with the line.
                return InstanceHolder0392.Invoke(SingletonHolder0749.Invoke(line, Geometry.ToLocalPoint(Owner.Point)));
            }
        }

        private sealed class PlacementCallbackContext
        {
            public Action<LineSegment> BeforeAction;
            public Action<LineSegment> AfterAction;

            internal void RaiseAction(LineSegment segment)
            {
                // The delegate is copied to a local before the null test, so a reassignment
                // between the test and the call cannot lead to invoking null. With no delegate,
                // nothing happens.
                Action<LineSegment> action = BeforeAction;
                if (action == null)
                    return;

                ActionProxy.Invoke(action, segment);
            }
        }

        private sealed class SleeveGroup
        {
            public string TargetTypeName;

            /// <summary>
            /// A definition with no type name gets a fixed answer. Otherwise the name is compared
            /// with TargetTypeName through StartsWithOrdinal.
            /// </summary>
            internal bool MatchesPlacementDefinition(BoxOutPlacementDefinition definition)
            {
                string typeName = ServiceHolder08.Invoke(definition);
                if (typeName == null)
                    return ResourceData.ReadInt32(98252) != 0;

                return StringExtensions.StartsWithOrdinal(typeName, TargetTypeName);
            }
        }

        private sealed class LevelAssigner
        {
            public FamilyInstance Sleeve;
            public SleeveBuilder Geometry;
            public SleevesConfigurationData Configuration;
            public XYZ Origin;
            public LineSegment[] Sources;

            internal void AssignLevelParameter()
            {
                Parameter levelParameter = ServiceHolder74.Invoke(Sleeve, (BuiltInParameter)ResourceData.ReadInt32(98256));
                // The level is looked up from the origin together with the source element of each
                // segment. Only the level (Item1) of the returned pair is used.
                Level level = Geometry.FindLevelAndOrigin(Configuration, Origin, Sources.Select<LineSegment, Element>(DelegateCache.Instance.GetSourceElement)).Item1;
                // When no level is found, ElementIdCache.Cache is written in its place, so the
                // parameter is always assigned.
                ElementId levelId = level == null ? ElementIdCache.Cache : SingletonHolder1314.Get(level);
                DuneSlot.Invoke(levelParameter, levelId);
            }
        }

        private sealed class FaceMeasureContext
        {
            public Face Face;

            internal XYZ GetFaceIntersection(XYZ point)
            {
                IntersectionResult result = SingletonHolder03710.Invoke(Face, point);
                // Callers must handle null when the point has no projection result on Face.
                if (result == null)
                    return null;

                return StaticHolder182.Get(result);
            }
        }

        private sealed partial class PointCollectionContext
        {
            public double Clearance;
            public bool UseHostParameter;

            /// <summary>
            /// The result is, in order: the face point, the face direction, two values from the
            /// connector transform, the plane, the opposite plane and the offset.
            /// </summary>
            internal (XYZ, XYZ, XYZ, XYZ, Plane, Plane, double) BuildSleeveFrame(LineSegment sleeve)
            {
                ConnectorFilter filter = new ConnectorFilter();
                filter.sleeve = sleeve;
                // The tolerance scales with Clearance, divided by a constant read from
                // ResourceData.
                filter.tolerance = Clearance / ResourceData.ReadDouble(98260);

                PlanarFace face;
                Plane plane;
                Plane oppositePlane;
                // With a host, both faces come from the segment. Without one, they come from the
                // element's connectors at fixed indexes, so the connector array must be long
                // enough for those indexes.
                if (InstanceHolder0125.Invoke(filter.sleeve) != null)
                {
                    (face, plane) = filter.PairFaceWithPlane(InstanceHolder1259.Invoke(filter.sleeve), StaticHolder051.Invoke(filter.sleeve));
                    oppositePlane = filter.PairFaceWithPlane(SingletonHolder0999.Invoke(filter.sleeve), Maple2.Invoke(filter.sleeve)).Item2;
                }
                else
                {
                    Connector[] connectors = RevitExtensions2.GetConnectors(SelfHolder1294.Invoke(filter.sleeve), Array.Empty<ConnectorType>()).ToArray();
                    (face, plane) = filter.PairFaceWithPlane(RevitExtensions2.GetOriginPlanarFace(connectors[ResourceData.ReadInt32(98268)]), SelfHolder422.Invoke(connectors[ResourceData.ReadInt32(98272)]));
                    oppositePlane = filter.PairFaceWithPlane(RevitExtensions2.GetOriginPlanarFace(connectors[ResourceData.ReadInt32(98276)]), SelfHolder422.Invoke(connectors[ResourceData.ReadInt32(98280)])).Item2;
                }

                // First throws InvalidOperationException if no connector passes the filter's
                // MatchesSleeve.
                Transform connectorTransform = Slot0202.Invoke(RevitExtensions2.GetConnectors(filter.sleeve.Element, Array.Empty<ConnectorType>()).First<Connector>(filter.MatchesSleeve));

                double offset;
                // With UseHostParameter off, or when there is no host, the offset is a constant.
                // Only a present host supplies its own value.
                if (!UseHostParameter)
                {
                    offset = ResourceData.ReadDouble(98284);
                }
                else
                {
                    OpaqueCollection host = InstanceHolder0125.Invoke(filter.sleeve);
                    offset = host == null ? ResourceData.ReadDouble(98292) : DualHolder16.Get(host);
                }

                // If there is no face, or the face gives no value, the point falls back to one
                // taken from the plane, and the direction falls back to the plane's normal.
                XYZ facePoint = (face != null ? InstanceHolder1112.Get(face) : null) ?? SelfHolder87.Invoke(plane);
                XYZ faceDirection = (face != null ? Slot0052.Get(face) : null) ?? plane.Normal;

                return (facePoint, faceDirection, Anchor2.Invoke(connectorTransform), SingletonHolder0612.Invoke(connectorTransform), plane, oppositePlane, offset);
            }

            internal IEnumerable<XYZ> GetOpeningPoints(LineSegment sleeve)
            {
                // This returns an unstarted iterator. No geometry is read until the caller
                // enumerates it.
                return new SleeveLineIterator(ResourceData.ReadInt32(98300)) { owner = this, sourceSleeve = sleeve };
            }

            internal IEnumerable<XYZ> GetOpeningOutline(LineSegment sleeve)
            {
                return new SleevePointIterator(ResourceData.ReadInt32(98304)) { owner = this, sourceSleeve = sleeve };
            }

            private sealed partial class SleevePointIterator : IEnumerable<XYZ>, IEnumerable, IEnumerator<XYZ>, IDisposable, IEnumerator
            {
                private int state;
                private XYZ current;
                private int initialThreadId;
                public PointCollectionContext owner;
                private LineSegment sleeve;
                public LineSegment sourceSleeve;
                private (XYZ, XYZ, XYZ, XYZ, Plane, Plane, double) geometry;
                private IEnumerator<XYZ> pointEnumerator;
                private Line currentLine;

                /// <summary>
                /// The starting state and the creating thread's id are stored for later
                /// enumeration.
                /// </summary>
                public SleevePointIterator(int state)
                {
                    this.state = state;
                    initialThreadId = Document2.Get();
                }

                void IDisposable.Dispose()
                {
                    // The inner point enumerator is released only when the state is one of the
                    // listed in-progress values.
                    int currentState = state;
                    if (currentState == ResourceData.ReadInt32(123136) || (uint)(currentState - ResourceData.ReadInt32(123140)) <= (uint)ResourceData.ReadInt32(123144))
                    {
                        ReleaseEnumerator();
                    }

                    // The cached frame, enumerator and line are reset, and the final state is set,
                    // so the iterator holds no geometry after disposal.
                    CornerPlaneTupleResetter.ResetCornerPlaneTuple(ref geometry);
                    pointEnumerator = XyzEnumeratorHolder.Enumerator;
                    currentLine = LineSlot.CachedLine;
                    state = ResourceData.ReadInt32(123148);
                }
            }
        }
    }
}
