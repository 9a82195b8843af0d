/*
 * Produces sequences of points that outline a sleeve. A frame is built for the sleeve: four
 * corners, two planes and a number. The corners and their normalized copies are scaled, and a line
 * from the sleeve center through each scaled point is intersected with the frame's planes. Each
 * iterator keeps its step in an integer state field and keeps its frame, inner enumerator and
 * current line in fields, so every MoveNext call resumes from what the previous call stored.
 * ConnectorFilter and PointScaler carry a sleeve, tolerance or factor into the delegates and
 * pairing steps that use them.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace alleBex
{
    internal sealed partial class SleeveBuilder
    {
        private sealed partial class PointCollectionContext
        {
            private sealed partial class SleevePointIterator : IEnumerable<XYZ>, IEnumerator<XYZ>
            {
                /// <summary>
                /// Each call runs one step chosen by state and reports whether a point is available
                /// in current. The next state is stored before returning, so the following call
                /// picks up at the matching case.
                /// </summary>
                bool IEnumerator.MoveNext()
                {
                    bool completed = false;
                    try
                    {
                        switch (state)
                        {
                            case 0:
                                {
                                    // First call: state leaves its start value before any work is
                                    // done. Then the frame is built once for this enumeration and
                                    // kept in geometry for the later steps.
                                    state = ResourceData.ReadInt32(123156);
                                    PointScaler scaler = new PointScaler();
                                    geometry = owner.BuildSleeveFrame(sleeve);
                                    // Division binds first, so the factor is (Size / divisor) +
                                    // Item7, not Size / (divisor + Item7).
                                    scaler.scale = sleeve.Size / ResourceData.ReadDouble(123160) + geometry.Item7;
                                    // The array length and the slots for the four corners all come
                                    // from resource data.
                                    XYZ[] corners = XYZArrayFactory.CreateArray(ResourceData.ReadInt32(123168));
                                    corners[ResourceData.ReadInt32(123172)] = geometry.Item1;
                                    corners[ResourceData.ReadInt32(123176)] = geometry.Item2;
                                    corners[ResourceData.ReadInt32(123180)] = geometry.Item3;
                                    corners[ResourceData.ReadInt32(123184)] = geometry.Item4;
                                    // The normalize delegate is stored in a static field the first
                                    // time it is needed, so every later enumeration reuses that
                                    // one instance.
                                    Func<XYZ, XYZ> normalize = DelegateCache.NormalizePoint ?? (DelegateCache.NormalizePoint = DelegateCache.Instance.NormalizePoint2);
                                    // The scale delegate is cached on this scaler only and
                                    // captures the factor computed above.
                                    Func<XYZ, XYZ> scale = scaler.scaleDelegate ?? (scaler.scaleDelegate = scaler.Scale);
                                    // The sequence is the corners followed by each corner
                                    // normalized, and scale is applied to every item of both.
                                    // Nothing is evaluated until the inner enumerator is advanced
                                    // below.
                                    pointEnumerator = corners.Concat(corners.Select(normalize)).Select(scale).GetEnumerator();
                                    state = ResourceData.ReadInt32(123188);
                                    break;
                                }
                            case 1:
                                state = ResourceData.ReadInt32(123200);
                                // currentLine still holds the line from the previous step, which
                                // met the first plane; the same line is now intersected with the
                                // frame's other plane, Item6.
                                current = RevitExtensions2.IntersectWithLine(geometry.Item6, currentLine);
                                state = ResourceData.ReadInt32(123204);
                                completed = true;
                                return ResourceData.ReadInt32(123208) != 0;
                            case 2:
                                state = ResourceData.ReadInt32(123212);
                                // Drops the stored line, then leaves the switch to advance to the
                                // next scaled point.
                                currentLine = LineSlot.CachedLine;
                                break;
                            default:
                                // Any other state means the sequence has ended, so no more points
                                // are produced.
                                completed = true;
                                return ResourceData.ReadInt32(123152) != 0;
                        }

                        // For each scaled point, a line is drawn from the sleeve center toward it
                        // and normalized. Its hit on the first plane, Item5, becomes current, and
                        // the line is kept for the second-plane step.
                        if (pointEnumerator.MoveNext())
                        {
                            XYZ point = pointEnumerator.Current;
                            currentLine = RevitExtensions2.GetNormalizedLine(RevitExtensions2.CreateLine(sleeve.Center, point));
                            current = RevitExtensions2.IntersectWithLine(geometry.Item5, currentLine);
                            state = ResourceData.ReadInt32(123192);
                            completed = true;
                            return ResourceData.ReadInt32(123196) != 0;
                        }

                        // The points are used up: the inner enumerator is disposed and replaced by
                        // the shared holder value.
                        ReleaseEnumerator();
                        pointEnumerator = XyzEnumeratorHolder.Enumerator;
                        completed = true;
                        return ResourceData.ReadInt32(123216) != 0;
                    }
                    finally
                    {
                        // completed is set before every return, so this branch runs only when a
                        // step throws. The iterator then disposes itself.
                        if (!completed)
                        {
                            ((IDisposable)this).Dispose();
                        }
                    }
                }

                private void ReleaseEnumerator()
                {
                    // State changes first, then the point enumerator is disposed. A null
                    // enumerator means setup never ran, and nothing is disposed.
                    state = ResourceData.ReadInt32(123220);
                    if (pointEnumerator != null)
                    {
                        pointEnumerator.Dispose();
                    }
                }

                XYZ IEnumerator<XYZ>.Current
                {
                    [DebuggerHidden]
                    get { return current; }
                }

                [DebuggerHidden]
                void IEnumerator.Reset()
                {
                    // Restarting is not supported; calling GetEnumerator again gives a new pass.
                    throw new NotSupportedException();
                }

                object IEnumerator.Current
                {
                    [DebuggerHidden]
                    get { return current; }
                }

                [DebuggerHidden]
                IEnumerator<XYZ> IEnumerable<XYZ>.GetEnumerator()
                {
                    SleevePointIterator iterator;
                    // The object serves as its own enumerator only while state holds the expected
                    // starting value and the call is on the creating thread. Otherwise a new
                    // iterator with the same owner is made, so repeated or cross-thread
                    // enumerations keep separate state.
                    if (state == ResourceData.ReadInt32(123224) && initialThreadId == Environment.CurrentManagedThreadId)
                    {
                        state = ResourceData.ReadInt32(123228);
                        iterator = this;
                    }
                    else
                    {
                        iterator = new SleevePointIterator(ResourceData.ReadInt32(123232));
                        iterator.owner = owner;
                    }
                    // The working sleeve is copied from sourceSleeve on every call, so each pass
                    // starts from the value the caller supplied.
                    iterator.sleeve = sourceSleeve;
                    return iterator;
                }

                [DebuggerHidden]
                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<XYZ>)this).GetEnumerator();
                }
            }

            private sealed partial class SleeveLineIterator : IEnumerable<XYZ>, IEnumerator<XYZ>
            {
                private int state;
                private XYZ current;
                private int initialThreadId;
                public PointCollectionContext owner;
                private LineSegment sleeve;
                /// <summary>
                /// Holds the caller's sleeve; the private sleeve field is the per-enumeration copy
                /// taken from it.
                /// </summary>
                public LineSegment sourceSleeve;
                /// <summary>
                /// Frame tuple: four corner points, two planes and a number.
                /// </summary>
                private (XYZ, XYZ, XYZ, XYZ, Plane, Plane, double) geometry;
                private IEnumerator<Line> lineEnumerator;
                private Line currentLine;

                [DebuggerHidden]
                public SleeveLineIterator(int state)
                {
                    this.state = state;
                    // The creating thread is recorded so that GetEnumerator reuses this instance
                    // only on that thread.
                    initialThreadId = Environment.CurrentManagedThreadId;
                }

                [DebuggerHidden]
                void IDisposable.Dispose()
                {
                    int currentState = state;
                    int rangeStart = ResourceData.ReadInt32(123240);
                    // rangeStart is subtracted first, so any state from rangeStart up to
                    // rangeStart plus the limit, inclusive, or the single value checked first,
                    // releases the line enumerator.
                    if (currentState == ResourceData.ReadInt32(123236) || (currentState >= rangeStart && currentState - rangeStart <= ResourceData.ReadInt32(123244)))
                    {
                        ReleaseEnumerator();
                    }
                    // Whatever the state, the frame, enumerator and line are then reset to shared
                    // holder values and a final state is stored.
                    CornerPlaneTupleResetter.ResetCornerPlaneTuple(ref geometry);
                    lineEnumerator = LineEnumeratorHolder.Lines;
                    currentLine = LineSlot.CachedLine;
                    state = ResourceData.ReadInt32(123248);
                }

                private void ReleaseEnumerator()
                {
                    // State changes first; the line enumerator is disposed only when one exists.
                    state = ResourceData.ReadInt32(123328);
                    if (lineEnumerator != null)
                    {
                        lineEnumerator.Dispose();
                    }
                }

                XYZ IEnumerator<XYZ>.Current
                {
                    [DebuggerHidden]
                    get { return current; }
                }

                [DebuggerHidden]
                void IEnumerator.Reset()
                {
                    throw new NotSupportedException();
                }

                object IEnumerator.Current
                {
                    [DebuggerHidden]
                    get { return current; }
                }

                [DebuggerHidden]
                IEnumerator<XYZ> IEnumerable<XYZ>.GetEnumerator()
                {
                    SleeveLineIterator iterator;
                    // Same reuse rule as the point iterator: this instance is returned only in its
                    // starting state on the creating thread, and any other call gets a new
                    // iterator.
                    if (state == ResourceData.ReadInt32(123332) && initialThreadId == Environment.CurrentManagedThreadId)
                    {
                        state = ResourceData.ReadInt32(123336);
                        iterator = this;
                    }
                    else
                    {
                        iterator = new SleeveLineIterator(ResourceData.ReadInt32(123340));
                        iterator.owner = owner;
                    }
                    iterator.sleeve = sourceSleeve;
                    return iterator;
                }

                [DebuggerHidden]
                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<XYZ>)this).GetEnumerator();
                }
            }
        }

        private sealed class ConnectorFilter
        {
            public LineSegment sleeve;
            public double tolerance;

            /// <summary>
            /// True when the value derived from the connector through Slot0202 and Holder033 is
            /// within a tolerance, read from resource data, of sleeve.Location.
            /// </summary>
            internal bool MatchesSleeve(Connector connector)
            {
                return RevitExtensions2.AreClose(Holder033.Invoke(Slot0202.Invoke(connector)), sleeve.Location, ResourceData.ReadDouble(98308));
            }

            internal (PlanarFace, Plane) PairFaceWithPlane(PlanarFace targetFace, XYZ point)
            {
                // With a null face the normal is null, and the offset helper below receives null
                // as well.
                XYZ normal = targetFace == null ? null : NetworkProbe.Invoke(targetFace);
                XYZ offset = SingletonHolder0877.Invoke(targetFace != null ? NetworkProbe.Invoke(targetFace) : null, tolerance);
                // The face is returned unchanged, paired with a plane built from its normal and
                // from the point combined with the tolerance-based offset.
                return (targetFace, InstanceHolder756.Invoke(normal, SingletonHolder0319.Invoke(point, offset)));
            }
        }

        private sealed class PointScaler
        {
            /// <summary>
            /// The factor is set once per enumeration, before the scale delegate is first used.
            /// </summary>
            public double scale;
            public Func<XYZ, XYZ> scaleDelegate;

            internal XYZ Scale(XYZ point)
            {
                // Uses the same helper that face pairing applies to a normal and a tolerance, here
                // with the point and the stored factor.
                return SingletonHolder0877.Invoke(point, scale);
            }
        }

        private sealed partial class SleeveIterator : IEnumerable<LineSegment>, IEnumerator<LineSegment>
        {
            private int state;
            private LineSegment current;
            private int initialThreadId;
            private Element currentElement;
            public Element SourceElement;
            public SleeveBuilder owner;
            private SleevesConfigurationData configData;
            public SleevesConfigurationData Configuration;
            private bool checkOpenings;
            public bool CheckOpenings;
            private SleeveContext context;
            private ElementWrapper[] faceArray;
            public ElementWrapper[] Faces;
            private OpaqueCollection collector;
            private List<(PlanarFace, XYZ)> facePlanePairs;
            private ElementWrapper[] facesToScan;
            private int faceIndex;

            [DebuggerHidden]
            public SleeveIterator(int state)
            {
                this.state = state;
                // The creating thread is recorded, as in the other iterators, for reuse checks in
                // GetEnumerator.
                initialThreadId = Environment.CurrentManagedThreadId;
            }

            [DebuggerHidden]
            void IDisposable.Dispose()
            {
                // Unlike the line iterator, there is no state check here: the context is dropped
                // and the collections are swapped back to shared holder values unconditionally.
                context = null;
                collector = OpaqueCollectionHolder.Collection;
                facePlanePairs = FacePointsHolder.FacePoints;
                facesToScan = ItemGroupRegistry.ItemGroups;
                state = ResourceData.ReadInt32(98316);
            }
        }
    }
}
