/*
 * Yields insulation geometry for a single element, one value for each step of an enumeration. The
 * ConnectorEnumerator runs a state machine in MoveNext, and keeps its progress in fields between
 * calls. A fabricated or accessory element gives one line between two of its connectors. Any other
 * element gives one line for each connector and distance pair that a selector returns.
 * GetEnumerator either hands back this same instance or a new copy, and binds the element from
 * SourceElement. ElementArrayIterator holds per-run fields that Dispose resets.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

#pragma warning disable CS8618
#nullable enable annotations
namespace alleBex
{
    sealed partial class BranchRouteBuilder
    {
        sealed partial class ConnectorEnumerator
        {
            /// <summary>
            /// MoveNext switches on the state field; each yielded item is returned from inside the
            /// try, and on return the finally block checks the finished flag.
            /// </summary>
            bool global::System.Collections.IEnumerator.MoveNext()
            {
                // Stays false only when an exception leaves the try, so the finally block disposes
                // the enumerator just in that case.
                bool finished = false;
                try
                {
                    // Set when execution should go on to pull the next connector and distance pair
                    // after the switch.
                    bool iterate = false;
                    switch (state)
                    {
                        case 0:
                        {
                            state = ResourceData.ReadInt32(104956);
                            BranchRouteBuilder builder = Owner;
                            // The connector array comes from the element's route segment; later
                            // steps index into it with stored indices, so it must be long enough
                            // for them.
                            ConnectorGroups segment = builder.GetRouteSegment(element);
                            Connector[] connectors = InstanceHolder0184.GetConnectors(segment);
                            // Stored in a field because every geometry this enumerator yields, in
                            // either branch, carries the same rangeStart.
                            rangeStart = RevitExtensions2.GetSizeValue(element);
                            // In this branch exactly one geometry is produced, a straight line
                            // between two connectors with the computed width and height, and no
                            // distances are consulted.
                            if (RevitExtensions2.IsFabricatedOrAccessory(element))
                            {
                                // Width and height are each a size value divided by a stored
                                // double; a divisor of zero gives infinity or NaN under IEEE rules
                                // rather than an exception.
                                double width = RevitExtensions2.GetSizeValue(element, ResourceData.ReadInt32(104960) != 0, ResourceData.ReadInt32(104964) != 0, ResourceData.ReadDouble(104968), ResourceData.ReadInt32(104976) != 0) / ResourceData.ReadDouble(104980);
                                double height = RevitExtensions2.GetSizeValueWithFallback(element, ResourceData.ReadInt32(104988) != 0, ResourceData.ReadInt32(104992) != 0, ResourceData.ReadDouble(104996), ResourceData.ReadInt32(105004) != 0) / ResourceData.ReadDouble(105008);
                                XYZ start = SelfHolder422.GetOrigin(connectors[ResourceData.ReadInt32(105016)]);
                                XYZ end = SelfHolder422.GetOrigin(connectors[ResourceData.ReadInt32(105020)]);
                                Line line = SingletonHolder1296.CreateLine(start, end);
                                current = new InsulationGeometry(element, line, width, height, rangeStart);
                                state = ResourceData.ReadInt32(105024);
                                finished = true;
                                return ResourceData.ReadInt32(105028) != 0;
                            }
                            // When no selector is supplied, a shared fallback sequence is used;
                            // otherwise the selector is called with the element and its
                            // connectors.
                            Func<Element, IEnumerable<Connector>, IEnumerable<ValueTuple<Connector, double>>> selector = SingletonHolder0916.GetDistanceSelector();
                            IEnumerable<ValueTuple<Connector, double>> distances;
                            if (selector == null)
                            {
                                distances = ConnectorDistancesHolder.ConnectorDistances;
                            }
                            else
                            {
                                distances = InstanceHolder422.Invoke(selector, element, connectors);
                            }
                            // If the distance sequence is null, iterate stays false and control
                            // reaches the final return without yielding any connector lines.
                            if (distances != null)
                            {
                                // endValue and midValue are computed once and kept in fields, so
                                // every later geometry from the pairs reuses them without querying
                                // the element again.
                                endValue = RevitExtensions2.GetSizeValue(element, ResourceData.ReadInt32(105036) != 0, ResourceData.ReadInt32(105040) != 0, ResourceData.ReadDouble(105044), ResourceData.ReadInt32(105052) != 0) / ResourceData.ReadDouble(105056);
                                midValue = RevitExtensions2.GetSizeValueWithFallback(element, ResourceData.ReadInt32(105064) != 0, ResourceData.ReadInt32(105068) != 0, ResourceData.ReadDouble(105072), ResourceData.ReadInt32(105080) != 0) / ResourceData.ReadDouble(105084);
                                // Kept in a field so that a later call, through case 2, resumes
                                // the same enumeration where it stopped.
                                connectorEnumerator = KestrelCompass.GetEnumerator(distances);
                                state = ResourceData.ReadInt32(105092);
                                iterate = true;
                            }
                            break;
                        }
                        // Only updates state; with iterate false it falls through to the closing
                        // return.
                        case 1:
                            state = ResourceData.ReadInt32(105032);
                            break;
                        // Resumes the stored pair enumerator, picking up after the last geometry
                        // that was yielded.
                        case 2:
                            state = ResourceData.ReadInt32(105104);
                            iterate = true;
                            break;
                        default:
                            finished = true;
                            return ResourceData.ReadInt32(104952) != 0;
                    }

                    if (iterate)
                    {
                        if (ViewFilter.MoveNext(connectorEnumerator))
                        {
                            // Each pair yields one geometry: Item1 is the connector and Item2 is
                            // how far the line reaches from it.
                            ValueTuple<Connector, double> entry = StaticHolder562.GetCurrent(connectorEnumerator);
                            Connector connector = entry.Item1;
                            double distance = entry.Item2;
                            ValueTuple<XYZ, XYZ, XYZ, XYZ> frame = RevitExtensions2.GetCoordinateFrame(connector);
                            XYZ direction = InstanceHolder01311.GetDirection(frame.Item4);
                            XYZ origin = SelfHolder422.GetOrigin(connector);
                            // The end is origin plus direction times distance; for example, origin
                            // (0,0,0), direction (1,0,0) and distance 2 give end (2,0,0).
                            XYZ end = SingletonHolder0319.Add(origin, SingletonHolder0877.Multiply(direction, distance));
                            Line line = SingletonHolder1296.CreateLine(origin, end);
                            current = new InsulationGeometry(element, line, endValue, midValue, rangeStart);
                            state = ResourceData.ReadInt32(105096);
                            finished = true;
                            return ResourceData.ReadInt32(105100) != 0;
                        }

                        // Once the pairs are exhausted, the enumerator is disposed and the field
                        // is replaced, so a later release does not touch the spent one.
                        ReleaseConnectors();
                        connectorEnumerator = ConnectorDistanceEnumeratorHolder.Enumerator;
                    }
                    finished = true;
                    return ResourceData.ReadInt32(105108) != 0;
                }
                finally
                {
                    if (!finished)
                    {
                        ((global::System.IDisposable)this).Dispose();
                    }
                }
            }

            /// <summary>
            /// Sets state and disposes the pair enumerator if one is held; it runs when iteration
            /// reaches the end of the pairs.
            /// </summary>
            private void ReleaseConnectors()
            {
                state = ResourceData.ReadInt32(105112);
                if (connectorEnumerator != null)
                {
                    InstanceHolder0177.DisposeEnumerator(connectorEnumerator);
                }
            }

            /// <summary>
            /// Returns whatever MoveNext last stored; before the first successful MoveNext this is
            /// the field's default.
            /// </summary>
            InsulationGeometry global::System.Collections.Generic.IEnumerator<InsulationGeometry>.Current
            {
                [global::System.Diagnostics.DebuggerHidden]
                get
                {
                    return current;
                }
            }

            [global::System.Diagnostics.DebuggerHidden]
            void global::System.Collections.IEnumerator.Reset()
            {
                // Reset is not supported and always throws.
                throw Slot1182.Create();
            }

            object global::System.Collections.IEnumerator.Current
            {
                [global::System.Diagnostics.DebuggerHidden]
                get
                {
                    return current;
                }
            }

            /// <summary>
            /// Reuses this instance only when state matches a stored value and the call comes from
            /// the thread that built it; otherwise a new instance is created with Owner copied. In
            /// both cases element is taken from SourceElement.
            /// </summary>
            [global::System.Diagnostics.DebuggerHidden]
            global::System.Collections.Generic.IEnumerator<InsulationGeometry> global::System.Collections.Generic.IEnumerable<InsulationGeometry>.GetEnumerator()
            {
                global::alleBex.BranchRouteBuilder.ConnectorEnumerator b;
                if (state == ResourceData.ReadInt32(105116) && initialThreadId == Document2.GetCurrentThreadId())
                {
                    state = ResourceData.ReadInt32(105120);
                    b = this;
                }
                else
                {
                    b = new global::alleBex.BranchRouteBuilder.ConnectorEnumerator(ResourceData.ReadInt32(105124));
                    b.Owner = Owner;
                }
                b.element = SourceElement;
                return b;
            }

            [global::System.Diagnostics.DebuggerHidden]
            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                return ((global::System.Collections.Generic.IEnumerable<InsulationGeometry>)this).GetEnumerator();
            }
        }

        sealed partial class ElementArrayIterator : global::System.Collections.Generic.IEnumerable<Element[]>, global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerator<Element[]>, global::System.IDisposable, global::System.Collections.IEnumerator
        {
            private int state;

            private Element[] current;

            /// <summary>
            /// Captured in the constructor from the current thread.
            /// </summary>
            private int initialThreadId;

            public BranchRouteBuilder Owner;

            private Element element;

            /// <summary>
            /// Public, so the caller assigns it from outside; no code here reads it.
            /// </summary>
            public Element Root;

            private BatchState batch;

            private Element[] elements;

            /// <summary>
            /// Dispose does not reset this position, unlike batch, elements and currentElement.
            /// </summary>
            private int index;

            private Element currentElement;

            private bool isDisposed;

            [global::System.Diagnostics.DebuggerHidden]
            public ElementArrayIterator(int state)
            {
                this.state = state;
                initialThreadId = Document2.GetCurrentThreadId();
            }

            [global::System.Diagnostics.DebuggerHidden]
            void global::System.IDisposable.Dispose()
            {
                // Clears the batch to its default and replaces the element buffer and current
                // element with shared holder values, then overwrites state; current and index are
                // left unchanged.
                batch = default(BatchState);
                elements = ElementBufferHolder.ElementBuffer;
                currentElement = ElementHolder.CurrentElement;
                state = ResourceData.ReadInt32(105128);
            }
        }
    }
}
