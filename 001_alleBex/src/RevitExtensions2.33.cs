/*
 * Small helper objects that each carry captured state for a single Revit operation: matching
 * parameters, schedule fields, faces or connectors; resolving a viewport's view; and hiding,
 * overriding or collecting elements in a view. Callers fill the public fields first and then pass
 * a method such as Matches, ApplyOverride or CollectElements as a predicate, selector or action,
 * so the fields must be set before that delegate runs. RevealState builds an OverrideApplier that
 * points back to it, so both write to the same TargetView. Two classes are both the sequence and
 * its enumerator: ElementSegmentIterator casts a ray through a 3D view and yields hits, and
 * FabricationButtonEnumerator yields fabrication service buttons as integer pairs with a button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        private sealed partial class ParameterValueContext
        {
            internal void ApplyParameterValue()
            {
                // Writes the display name of the built-in parameter held in ParameterId into the
                // shared Context object, replacing any earlier name there.
                Context.name = GetBuiltInParameterName(ParameterId);
            }
        }

        private sealed class NameMatchContext
        {
            public string ParameterName;

            public NameMatchContext()
            {
            }

            /// <summary>
            /// Uses ordinal, case-sensitive string equality, so names that differ only in case or
            /// spacing do not match, and a null ParameterName matches only a null name.
            /// </summary>
            internal bool Matches(ParameterElement parameterElement)
            {
                return parameterElement.Name == ParameterName;
            }
        }

        private sealed class RevealState
        {
            public View TargetView;
            public bool ShouldHide;
            public List<ElementId> ElementIds2;
            public bool ApplyOverrides;

            public RevealState()
            {
            }

            /// <summary>
            /// The temporary view mode is an enum value read from ResourceData, so the mode is
            /// decided by that stored integer and not by this class.
            /// </summary>
            internal void EnableTemporaryViewMode()
            {
                TargetView.EnableTemporaryViewMode((TemporaryViewMode)ResourceData.ReadInt32(112396));
            }

            /// <summary>
            /// Returns whether Revit allows the element to be hidden in TargetView.
            /// </summary>
            internal bool IsInView(Element element)
            {
                return element.CanBeHidden(TargetView);
            }

            /// <summary>
            /// Hiding runs before overrides, and each step has its own flag, so a caller can hide,
            /// override, do both or do neither. ElementIds2 must be non-null whenever either flag
            /// is set.
            /// </summary>
            internal void Apply()
            {
                if (ShouldHide)
                {
                    TargetView.HideElements(ElementIds2);
                }
                if (ApplyOverrides)
                {
                    // The applier keeps a reference back to this state object and reads TargetView
                    // from it at call time, so it always writes to the view held here.
                    OverrideApplier applier = new OverrideApplier();
                    applier.Owner = this;
                    // The halftone flag and the transparency level both come from ResourceData,
                    // and every element in the list gets the same settings object.
                    applier.Overrides = new OverrideGraphicSettings()
                        .SetHalftone(ResourceData.ReadInt32(112400) != 0)
                        .SetSurfaceTransparency(ResourceData.ReadInt32(112404));
                    ElementIds2.ForEach(new Action<ElementId>(applier.ApplyOverride));
                }
            }
        }

        private sealed class OverrideApplier
        {
            public OverrideGraphicSettings Overrides;
            public RevealState Owner;

            public OverrideApplier()
            {
            }

            internal void ApplyOverride(ElementId elementId)
            {
                Owner.TargetView.SetElementOverrides(elementId, Overrides);
            }
        }

        private sealed class OverrideContext
        {
            public View TargetView;
            public OverrideGraphicSettings GraphicOverrides;
            public Action<ElementId> ElementAction;

            public OverrideContext()
            {
            }

            /// <summary>
            /// Sets the given element's graphic overrides in TargetView to GraphicOverrides.
            /// ElementAction is not read here.
            /// </summary>
            internal void ApplyOverrideToElement(ElementId elementId)
            {
                TargetView.SetElementOverrides(elementId, GraphicOverrides);
            }
        }

        private sealed class HideContext
        {
            public bool IncludeLinked;

            public HideContext()
            {
            }

            /// <summary>
            /// Without IncludeLinked the element comes back as a one-item sequence. Otherwise
            /// GetNestedElements expands it, using two flags read from ResourceData.
            /// </summary>
            internal IEnumerable<Element> CollectElements(Element element)
            {
                if (!IncludeLinked)
                {
                    return EnumerableExtensions.ToSingleItemEnumerable<Element>(element);
                }
                IEnumerable<Element> elements = GetNestedElements(element, ResourceData.ReadInt32(112408) != 0, ResourceData.ReadInt32(112412) != 0);
                return elements;
            }
        }

        private sealed class FieldIdMatcher
        {
            public ElementId FieldId;

            public FieldIdMatcher()
            {
            }

            /// <summary>
            /// A field matches when its ParameterId equals FieldId under the ElementId equality
            /// operator.
            /// </summary>
            internal bool MatchesFieldId(ScheduleField field)
            {
                return field.ParameterId == FieldId;
            }
        }

        private sealed class CopyContext2
        {
            public Dictionary<ScheduleFieldId, ScheduleFieldId> FieldIdMap;
            public Func<ScheduleSortGroupField, bool> SortGroupFilter;

            public CopyContext2()
            {
            }

            /// <summary>
            /// A sort or group field is kept only when its FieldId is a key in FieldIdMap.
            /// SortGroupFilter is not read here.
            /// </summary>
            internal bool MatchesSortGroup(ScheduleSortGroupField field)
            {
                return FieldIdMap.ContainsKey(field.FieldId);
            }
        }

        private sealed class SheetViewLookup
        {
            public ViewSheet Sheet;

            public SheetViewLookup()
            {
            }

            /// <summary>
            /// The id is resolved in the sheet's own document and cast to Viewport. An id that
            /// resolves to another element type throws an InvalidCastException, and a null result
            /// throws a NullReferenceException.
            /// </summary>
            internal ElementId ResolveElementId(ElementId viewportId)
            {
                return ((Viewport)Sheet.Document.GetElement(viewportId)).ViewId;
            }
        }

        private sealed class PlanarFaceNormalMatcher
        {
            public XYZ FaceNormal;

            public PlanarFaceNormalMatcher()
            {
            }

            internal bool IsFacingNormal(PlanarFace face)
            {
                // The tolerance passed to AngleWithin is a double read from ResourceData.
                return AngleWithin(face.FaceNormal, FaceNormal, ResourceData.ReadDouble(112416));
            }
        }

        private sealed class ConnectorFilter2
        {
            public Connector TargetConnector;

            public ConnectorFilter2()
            {
            }

            /// <summary>
            /// Compares owning elements, not the connectors themselves, so any two connectors on
            /// the same element count as the same.
            /// </summary>
            internal bool IsSameConnector(Connector connector)
            {
                return TargetConnector.Owner.Id == connector.Owner.Id;
            }
        }

        /// <summary>
        /// Serves as both the sequence and its enumerator. Callers set the public fields, and
        /// GetEnumerator copies them into the private working fields, so changing a public field
        /// afterwards does not affect an enumeration already started.
        /// </summary>
        private sealed class ElementSegmentIterator : IEnumerable<ReferenceHit>, IEnumerable, IEnumerator<ReferenceHit>, IDisposable, IEnumerator
        {
            private int state;
            private ReferenceHit current;
            private int threadId;
            private View3D sourceView3D;
            public View3D SourceView;
            private Document sourceDocument;
            public Document SourceDocument;
            private bool excludeHidden;
            public bool ExcludeHidden;
            private ElementFilter exclusionFilter;
            public ElementFilter ExclusionFilter;
            private XYZ currentPosition;
            public XYZ StartPosition;
            private XYZ direction;
            public XYZ Direction;
            private double stepLength;
            public double StepLength;
            private IEnumerator<ReferenceWithContext> referenceEnumerator;

            [System.Diagnostics.DebuggerHidden]
            public ElementSegmentIterator(int state)
            {
                this.state = state;
                // The creating thread is recorded so GetEnumerator can reuse this instance only on
                // that same thread.
                threadId = Environment.CurrentManagedThreadId;
            }

            [System.Diagnostics.DebuggerHidden]
            void IDisposable.Dispose()
            {
                int currentState = state;
                // The inner reference enumerator is disposed only when state is one of two values
                // read from ResourceData. In every case the enumerator reference is cleared and
                // state is moved to a final value.
                if (currentState == ResourceData.ReadInt32(112424) || currentState == ResourceData.ReadInt32(112428))
                {
                    try
                    {
                    }
                    finally
                    {
                        DisposeEnumerator();
                    }
                }
                referenceEnumerator = null;
                state = ResourceData.ReadInt32(112432);
            }

            bool IEnumerator.MoveNext()
            {
                try
                {
                    // State 0 is the first call. It builds the ray query and then falls through to
                    // read the first hit. The state read from 112436 resumes reading, and any
                    // other state returns a stored result.
                    if (state == 0)
                    {
                        state = ResourceData.ReadInt32(112444);
                        View3D view = sourceView3D;
                        if (view == null)
                        {
                            // With no 3D view supplied, FindView3D searches the source document
                            // for one.
                            view = FindView3D(sourceDocument, null, ResourceData.ReadInt32(112448) != 0);
                        }
                        ReferenceIntersector intersector = new ReferenceIntersector(view);
                        intersector.TargetType = (FindReferenceTarget)ResourceData.ReadInt32(112452);
                        // Whether hits inside Revit links are reported follows the excludeHidden
                        // field as it stands.
                        intersector.FindReferencesInRevitLinks = excludeHidden;
                        if (exclusionFilter != null)
                        {
                            intersector.SetFilter(exclusionFilter);
                        }
                        // The ray origin is pulled back by stepLength along direction, so geometry
                        // just behind the start point is also hit. With a unit direction (1,0,0),
                        // start at the origin and stepLength 1, the ray starts at (-1,0,0).
                        currentPosition = currentPosition - direction * stepLength;
                        referenceEnumerator = intersector.Find(currentPosition, direction).GetEnumerator();
                        state = ResourceData.ReadInt32(112456);
                    }
                    else if (state == ResourceData.ReadInt32(112436))
                    {
                        state = ResourceData.ReadInt32(112468);
                    }
                    else
                    {
                        return ResourceData.ReadInt32(112440) != 0;
                    }

                    if (referenceEnumerator.MoveNext())
                    {
                        ReferenceWithContext referenceWithContext = referenceEnumerator.Current;
                        Reference reference = referenceWithContext.GetReference();
                        Element element = sourceDocument.GetElement(referenceWithContext.GetReference().ElementId);
                        double proximity = referenceWithContext.Proximity;
                        // Proximity is measured from the pulled-back origin, so stepLength is
                        // subtracted to measure it from the requested start. In the example above,
                        // a hit at x=2 has proximity 3 and is reported as 2, and a hit behind the
                        // start comes out negative.
                        current = new ReferenceHit(reference, element, proximity - stepLength);
                        state = ResourceData.ReadInt32(112460);
                        return ResourceData.ReadInt32(112464) != 0;
                    }

                    // When no hits remain, the inner enumerator is disposed and cleared before the
                    // end result is returned.
                    DisposeEnumerator();
                    referenceEnumerator = null;
                    return ResourceData.ReadInt32(112472) != 0;
                }
                catch
                {
                    ((IDisposable)this).Dispose();
                    // Any exception first disposes this enumerator, which releases the inner
                    // enumerator, and is then rethrown unchanged.
                    throw;
                }
            }

            private void DisposeEnumerator()
            {
                state = ResourceData.ReadInt32(112476);
                if (referenceEnumerator != null)
                {
                    referenceEnumerator.Dispose();
                }
            }

            ReferenceHit IEnumerator<ReferenceHit>.Current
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
                // Rewinding is not supported. To enumerate again, call GetEnumerator.
                throw new NotSupportedException();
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
            IEnumerator<ReferenceHit> IEnumerable<ReferenceHit>.GetEnumerator()
            {
                ElementSegmentIterator iterator;
                // This instance is reused only if it has not been enumerated yet and the caller is
                // on the creating thread. Otherwise a fresh instance gets the same parameters, so
                // enumerations never share a cursor.
                if (state == ResourceData.ReadInt32(112480) && threadId == Environment.CurrentManagedThreadId)
                {
                    state = ResourceData.ReadInt32(112484);
                    iterator = this;
                }
                else
                {
                    iterator = new ElementSegmentIterator(ResourceData.ReadInt32(112488));
                }
                iterator.sourceDocument = SourceDocument;
                iterator.currentPosition = StartPosition;
                iterator.direction = Direction;
                iterator.sourceView3D = SourceView;
                iterator.exclusionFilter = ExclusionFilter;
                iterator.excludeHidden = ExcludeHidden;
                iterator.stepLength = StepLength;
                return iterator;
            }

            [System.Diagnostics.DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<ReferenceHit>)this).GetEnumerator();
            }
        }

        private sealed partial class FabricationButtonEnumerator : IEnumerable<ValueTuple<int, int, FabricationServiceButton>>, IEnumerable, IEnumerator<ValueTuple<int, int, FabricationServiceButton>>, IDisposable, IEnumerator
        {
            /// <summary>
            /// Enumerates tuples of two integers and a FabricationServiceButton. The public
            /// Configuration and ServiceIndex fields are inputs, while the private fields hold
            /// progress: the current service, a count, and service and button indices.
            /// </summary>
            private int state;
            private ValueTuple<int, int, FabricationServiceButton> current;
            private int initialThreadId;
            private int serviceId;
            public int ServiceIndex;
            private FabricationConfiguration configuration;
            public FabricationConfiguration Configuration;
            private IEnumerator<FabricationService> serviceEnumerator;
            private FabricationService currentService;
            private int serviceCount;
            private int serviceIndex;
            private int buttonIndex;

            [System.Diagnostics.DebuggerHidden]
            public FabricationButtonEnumerator(int state)
            {
                this.state = state;
                // As with ElementSegmentIterator, the creating thread id is kept to decide later
                // whether this instance may be reused.
                initialThreadId = Environment.CurrentManagedThreadId;
            }

            [System.Diagnostics.DebuggerHidden]
            void IDisposable.Dispose()
            {
                int currentState = state;
                // ReleaseEnumerator runs only in two states read from ResourceData. After that,
                // the service enumerator and current service are always cleared so no Revit
                // objects stay referenced.
                if (currentState == ResourceData.ReadInt32(112492) || currentState == ResourceData.ReadInt32(112496))
                {
                    try
                    {
                    }
                    finally
                    {
                        ReleaseEnumerator();
                    }
                }
                serviceEnumerator = null;
                currentService = null;
                state = ResourceData.ReadInt32(112500);
            }
        }
    }
}
