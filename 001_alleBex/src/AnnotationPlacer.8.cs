/*
 * Helpers inside AnnotationPlacer that pair Revit connectors and planar faces with computed
 * values, filter them, and walk a chain of curves to yield points along each one.
 * ConnectorLocation compares connectors by their StaticHolder1144 key and builds an offset point
 * scaled by the connector's profile size. The closure classes keep their inputs in public fields,
 * and their methods read only those fields, so a caller must fill the fields before calling the
 * methods. CurvePointEnumerator is a resumable state machine. It yields each curve's start point,
 * its interior points and its end point, and skips endpoints that coincide with the previous
 * curve's endpoints.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace alleBex
{
    using Autodesk.Revit.DB.Structure;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Plumbing;
    using Autodesk.Revit.DB.Mechanical;
    using Autodesk.Revit.DB.Electrical;
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.UI;
    using Autodesk.Revit.UI.Selection;
    using System.Diagnostics;

    internal sealed partial class AnnotationPlacer
    {
        private sealed partial class ConnectorLocation
        {
            /// <summary>
            /// Two tuples match when StaticHolder1144 gives the same value for the tuple's
            /// connector and for PortConnector. The distance in Item2 plays no part in the test.
            /// </summary>
            internal bool MatchesConnector(ValueTuple<Connector, double> item) => StaticHolder1144.Call(item.Item1) == StaticHolder1144.Call(PortConnector);

            /// <summary>
            /// This is the same comparison as MatchesConnector, so a change to one of them should
            /// be made to both or the two will disagree.
            /// </summary>
            internal bool MatchesConnector2(ValueTuple<Connector, double> item) => StaticHolder1144.Call(item.Item1) == StaticHolder1144.Call(PortConnector);

            /// <summary>
            /// Passes Location through SingletonHolder12713 with the connector's Slot0202 value and
            /// rescales the result's X and Y by the connector's size. It then replaces Z with a
            /// stored value and passes the point back through SingletonHolder12713, this time with
            /// SingletonHolder058 of that same Slot0202 value.
            /// </summary>
            internal XYZ GetOffsetPoint(Connector connector)
            {
                // Profiles whose InstanceHolder00510 value equals the stored integer get
                // HolderWhiskeyTwo's point and skip all the scaling below.
                if ((int)InstanceHolder00510.Call(connector) == ResourceData.ReadInt32(110580))
                {
                    return HolderWhiskeyTwo.Invoke();
                }
                XYZ val = SingletonHolder12713.Call(Slot0202.Call(connector), Location);
                if (InstanceHolder00510.Call(connector) == ConnectorProfileType.Round)
                {
                    // Round profiles scale X and Y by a single SentinelHolder23 value. For
                    // example, with 0.5 and the point (2, 4, z), the result is (1, 2) with the
                    // stored Z.
                    double num2 = SentinelHolder23.Call(connector);
                    val = SingletonHolder0774.Invoke(CoordinateX.Call(val) * num2, InstanceHolder10414.Call(val) * num2, ResourceData.ReadDouble(110584));
                    return SingletonHolder12713.Call(SingletonHolder058.Call(Slot0202.Call(connector)), val);
                }
                // Other profiles scale X by WidthHolder and Y by HolderLima, each divided by its
                // own stored divisor, so the two axes can stretch differently.
                val = SingletonHolder0774.Invoke(CoordinateX.Call(val) * WidthHolder.Call(connector) / ResourceData.ReadDouble(110592), InstanceHolder10414.Call(val) * HolderLima.Call(connector) / ResourceData.ReadDouble(110600), ResourceData.ReadDouble(110608));
                return SingletonHolder12713.Call(SingletonHolder058.Call(Slot0202.Call(connector)), val);
            }
        }

        /// <summary>
        /// Point must be assigned before WithDistance runs, because each distance is measured
        /// against it.
        /// </summary>
        private sealed class ConnectorDistanceClosure
        {
            public XYZ Point;
            /// <summary>
            /// Pairs the connector with HolderWhiskeyFour of its SelfHolder422 value and Point.
            /// This produces the tuple shape that the ConnectorLocation match methods take.
            /// </summary>
            internal ValueTuple<Connector, double> WithDistance(Connector connector) => new ValueTuple<Connector, double>(connector, HolderWhiskeyFour.Call(SelfHolder422.Call(connector), Point));
        }

        private sealed class FacePointClosure
        {
            public ElementGeometry Geometry;
            /// <summary>
            /// Maps the face's SingletonHolder07311 point through Geometry.TransformPoint, so
            /// Geometry must be set first.
            /// </summary>
            internal ValueTuple<PlanarFace, XYZ> WithPoint(PlanarFace face) => new ValueTuple<PlanarFace, XYZ>(face, Geometry.TransformPoint(SingletonHolder07311.Call(face)));
        }

        /// <summary>
        /// Shares the connectors, the face arrays and a FacePointClosure among four methods. Each
        /// array must be filled, and must hold entries at the stored indexes, before those methods
        /// run.
        /// </summary>
        private sealed class FaceFilterClosure
        {
            public bool CheckNormal;
            public Connector[] Connectors;
            public ValueTuple<PlanarFace, double>[] WeightedFaces;
            public PlanarFace[] Faces;
            public AnnotationPlacer.FacePointClosure FacePoints;
            internal bool IsAlignedFace(PlanarFace face)
            {
                // With CheckNormal set, a face passes only when its NetworkProbe vector, taken
                // through TransformVector, is within a stored tolerance of Holder033 of one
                // connector's Slot0202 value. Without CheckNormal, every face gets the same stored
                // answer.
                if (CheckNormal)
                {
                    return RevitExtensions2.AreClose(FacePoints.Geometry.TransformVector(NetworkProbe.Call(face)), Holder033.Call(Slot0202.Call(Connectors[ResourceData.ReadInt32(110616)])), ResourceData.ReadDouble(110620));
                }
                return ResourceData.ReadInt32(110628) != 0;
            }
            /// <summary>
            /// The weight is HarborKeel of the distances from the transformed face point to two
            /// connectors, each chosen by a stored index.
            /// </summary>
            internal ValueTuple<PlanarFace, double> ToWeightedFace(ValueTuple<PlanarFace, XYZ> pair) => new ValueTuple<PlanarFace, double>(pair.Item1, HarborKeel.Invoke(InstanceHolder10214.Call(pair.Item2, SelfHolder422.Call(Connectors[ResourceData.ReadInt32(110632)])), InstanceHolder10214.Call(pair.Item2, SelfHolder422.Call(Connectors[ResourceData.ReadInt32(110636)]))));
            internal bool IsPositive(ValueTuple<PlanarFace, double> pair)
            {
                // When GetFaceWeightCount over WeightedFaces differs from the stored count, the
                // weight is reduced to 0 or 1 at a stored threshold and compared with a stored
                // flag. Otherwise, every pair gets the same stored result.
                if (PlanarFaceWeightMeasure.GetFaceWeightCount(WeightedFaces) != ResourceData.ReadInt32(110640))
                    return (pair.Item2 <= ResourceData.ReadDouble(110644) ? 0 : 1) == ResourceData.ReadInt32(110652);
                return ResourceData.ReadInt32(110656) != 0;
            }
            /// <summary>
            /// Uses GetVParameter of the pair's face at the SingletonHolder07311 point of the Faces
            /// entry at a stored index, so Faces must be assigned first.
            /// </summary>
            internal double DistanceToFirstFace(ValueTuple<PlanarFace, double> pair) => RevitExtensions2.GetVParameter(pair.Item1, SingletonHolder07311.Call(Faces[ResourceData.ReadInt32(110660)]));
        }

        private sealed class CurvePointEnumerator : IEnumerable<XYZ>, IEnumerable, IEnumerator<XYZ>, IDisposable, IEnumerator
        {
            private int state;

            private XYZ current;

            private int initialThreadId;

            /// <summary>
            /// MoveNext reads only divisions. divisionsParam is copied into it by GetEnumerator, so
            /// changing divisionsParam later does not affect a running enumeration.
            /// </summary>
            private int divisions;

            public int divisionsParam;

            /// <summary>
            /// This is the working copy filled from curvesParam when GetEnumerator is called.
            /// </summary>
            private Curve[] curves;

            public Curve[] curvesParam;

            private double step;

            /// <summary>
            /// Holds the previous curve's endpoints. The current curve's endpoints are tested
            /// against them so that a shared junction point is yielded only once.
            /// </summary>
            private XYZ previousStart;

            private XYZ previousEnd;

            private int index;

            private Curve curve;

            private XYZ start;

            private XYZ end;

            private int division;

            [System.Diagnostics.DebuggerHidden]
            public CurvePointEnumerator(int state)
            {
                this.state = state;
                // Records the creating thread so that GetEnumerator reuses this instance only on
                // that thread.
                initialThreadId = Document2.Invoke();
            }

            [System.Diagnostics.DebuggerHidden]
            void IDisposable.Dispose()
            {
                // Clears the per-curve fields and moves to a stored state, so the enumerator holds
                // no curve or points after disposal.
                previousStart = PointRegistry.NoPoint;
                previousEnd = PointRegistry.NoPoint;
                curve = CurveHolder.Segment;
                start = PointRegistry.NoPoint;
                end = PointRegistry.NoPoint;
                state = ResourceData.ReadInt32(110664);
            }

            /// <summary>
            /// Resumes from the state that was stored before the previous return. The two flags
            /// re-enter the loop either at the interior points or just after the end point.
            /// </summary>
            bool IEnumerator.MoveNext()
            {
                bool resumeDivisions = false;
                bool resumeAfterEnd = false;
                switch (state)
                {
                    case 0:
                        state = ResourceData.ReadInt32(110672);
                        // Spacing is a stored double divided by divisions plus a stored count, so
                        // a larger divisions value gives finer steps.
                        step = ResourceData.ReadDouble(110676) / (divisions + ResourceData.ReadInt32(110684));
                        previousStart = HolderWhiskeyTwo.Invoke();
                        previousEnd = HolderWhiskeyTwo.Invoke();
                        index = ResourceData.ReadInt32(110688);
                        break;
                    case 1:
                        state = ResourceData.ReadInt32(110720);
                        division = ResourceData.ReadInt32(110724);
                        resumeDivisions = true;
                        break;
                    case 2:
                        state = ResourceData.ReadInt32(110740);
                        division = division + ResourceData.ReadInt32(110744);
                        resumeDivisions = true;
                        break;
                    case 3:
                        state = ResourceData.ReadInt32(110780);
                        resumeAfterEnd = true;
                        break;
                    default:
                        return ResourceData.ReadInt32(110668) != 0;
                }
                while (true)
                {
                    if (!resumeDivisions && !resumeAfterEnd)
                    {
                        // Once every curve has been visited, the enumeration ends with a stored
                        // flag.
                        if (!(index < CurveArrayLength.GetLength(curves)))
                        {
                            return ResourceData.ReadInt32(110788) != 0;
                        }
                        curve = curves[index];
                        start = HolderAX.Call(curve, ResourceData.ReadInt32(110692));
                        // The first curve always yields its start point. A later curve yields its
                        // start only when that point lies beyond stored distances from both the
                        // previous start and the previous end.
                        if (index == 0 || (InstanceHolder10214.Call(start, previousStart) > ResourceData.ReadDouble(110696) && InstanceHolder10214.Call(start, previousEnd) > ResourceData.ReadDouble(110704)))
                        {
                            current = start;
                            state = ResourceData.ReadInt32(110712);
                            return ResourceData.ReadInt32(110716) != 0;
                        }
                        division = ResourceData.ReadInt32(110724);
                        resumeDivisions = true;
                    }
                    if (resumeDivisions)
                    {
                        if (division < divisions + ResourceData.ReadInt32(110748))
                        {
                            // Interior points are taken at division * step along the curve, with a
                            // stored flag passed to InstanceHolder10013.
                            current = InstanceHolder10013.Call(curve, division * step, ResourceData.ReadInt32(110728) != 0);
                            state = ResourceData.ReadInt32(110732);
                            return ResourceData.ReadInt32(110736) != 0;
                        }
                        end = HolderAX.Call(curve, ResourceData.ReadInt32(110752));
                        resumeDivisions = false;
                        // The end point gets the same junction test as the start, so it is skipped
                        // when it coincides with either of the previous curve's endpoints.
                        if (index == 0 || (InstanceHolder10214.Call(end, previousStart) > ResourceData.ReadDouble(110756) && InstanceHolder10214.Call(end, previousEnd) > ResourceData.ReadDouble(110764)))
                        {
                            current = end;
                            state = ResourceData.ReadInt32(110772);
                            return ResourceData.ReadInt32(110776) != 0;
                        }
                    }
                    // The current endpoints become the previous pair, and the index advances even
                    // when neither endpoint was yielded.
                    resumeAfterEnd = false;
                    previousStart = start;
                    previousEnd = end;
                    curve = CurveHolder.Segment;
                    start = PointRegistry.NoPoint;
                    end = PointRegistry.NoPoint;
                    index = index + ResourceData.ReadInt32(110784);
                }
            }

            XYZ IEnumerator<XYZ>.Current
            {
                [System.Diagnostics.DebuggerHidden]
                get
                {
                    return current;
                }
            }

            [System.Diagnostics.DebuggerHidden]
            void IEnumerator.Reset()
            {
                // Reset is not supported and always throws the exception from Slot1182.
                throw Slot1182.Invoke();
            }

            object IEnumerator.Current
            {
                [System.Diagnostics.DebuggerHidden]
                get
                {
                    return current;
                }
            }

            [System.Diagnostics.DebuggerHidden]
            IEnumerator<XYZ> IEnumerable<XYZ>.GetEnumerator()
            {
                CurvePointEnumerator enumerator;
                // Reuses this instance only on its creating thread and in the stored state.
                // Otherwise, a new enumerator is made so that concurrent enumerations do not share
                // state.
                if (state == ResourceData.ReadInt32(110792) && initialThreadId == Document2.Invoke())
                {
                    state = ResourceData.ReadInt32(110796);
                    enumerator = this;
                }
                else
                {
                    enumerator = new CurvePointEnumerator(ResourceData.ReadInt32(110800));
                }
                // Parameters are copied at this point, so each enumerator works from the values
                // set before GetEnumerator was called.
                enumerator.curves = curvesParam;
                enumerator.divisions = divisionsParam;
                return enumerator;
            }

            [System.Diagnostics.DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<XYZ>)this).GetEnumerator();
            }
        }
    }
}
