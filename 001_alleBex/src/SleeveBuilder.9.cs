/*
 * Places sleeves along a set of line segments while advancing a progress dialog, and holds small
 * state objects whose methods serve as filters and calculators during placement. PlaceSleeves can
 * run up to two phases: a batch call through Owner.Installer whose per-segment callback goes
 * through ProgressReporter, then a per-segment loop that records messages in Owner.Errors and ends
 * by processing three sections. FaceSearchState, LineDistanceFilter and LinkNameFilter each
 * capture one or two values in fields so that a single instance method can be passed as a
 * predicate. SleevePlacementContext2 turns a fabrication part's size text into a length and less
 * an offset, and picks one line from an element's visible geometry.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex
{
    internal sealed partial class SleeveBuilder
    {
        private sealed partial class SleeveCreationContext2
        {
            /// <summary>
            /// When both flags are set, the batch phase runs first, so anything its callback does
            /// to Elements has happened before the per-segment loop reads Elements.
            /// </summary>
            internal void PlaceSleeves(ProgressTrackerDialog progressDialog)
            {
                // The reporter carries this context and the dialog so the batch callback can both
                // advance the dialog and reach Elements.
                ProgressReporter reporter = new ProgressReporter();
                reporter.Owner = this;
                reporter.ProgressDialog = progressDialog;

                if (Owner.IncludeEnd)
                {
                    reporter.ProgressDialog.SetInfo(InstanceHolder02413.Invoke());
                    SentinelHolder122.Invoke(Owner.Document);
                    reporter.ProgressDialog.Increment();
                    // The null-coalescing assignment builds the AddError delegate once and stores
                    // it on Owner, so repeated runs reuse the same delegate.
                    Owner.Installer.PlaceSleeves(
                        Owner.Document,
                        ElementIdConverter.Invoke(Elements),
                        Owner.ManualParameters,
                        Owner.OnComplete ?? (Owner.OnComplete = new Action(Owner.AddError)),
                        new Action<LineSegment>(reporter.AddElement));
                }

                if (Owner.IncludeStart)
                {
                    reporter.ProgressDialog.SetInfo(SingletonHolder0927.Invoke());

                    // Every call receives the same three sections along with the segment.
                    foreach (LineSegment item in Elements)
                    {
                        try
                        {
                            (FamilyInstance sleeve, string message) = Owner.Installer.PlaceSleeve(
                                Owner.Document,
                                Owner.Configuration2,
                                item,
                                Owner.ManualParameters,
                                FirstSection,
                                SecondSection,
                                ThirdSection);

                            // The dialog advances only for a placed sleeve, so segments that fail
                            // leave the progress count short.
                            if (sleeve != null)
                            {
                                KeenAnchor.Invoke(Owner.Errors, ThetaVault.Invoke());
                                Holder0276.Invoke(item, sleeve);
                                reporter.ProgressDialog.Increment();
                            }

                            // A null message means nothing to record; a non-null message is added
                            // to Errors even when a sleeve was placed.
                            if (message == null)
                            {
                                continue;
                            }

                            KeenAnchor.Invoke(Owner.Errors, message);
                            // The loop stops early only when placement failed and the
                            // SingletonHolder09411 check passes; returning here also skips the
                            // section processing below.
                            if (sleeve == null && SingletonHolder09411.Invoke(Owner.ManualParameters, SleeveParametersHolder.SleeveParameters))
                            {
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            // On any exception the method returns, skipping the remaining segments
                            // and the section processing; if the dialog is still open, IsAutomatic
                            // is set from a resource value and the exception is reported under
                            // Owner.Title first.
                            if (reporter.ProgressDialog.IsCompleted)
                            {
                                return;
                            }
                            Owner.IsAutomatic = ResourceData.ReadInt32(98176) != 0;
                            ApplicationBase.HandleException(ex, Owner.Title);
                            return;
                        }
                    }

                    reporter.ProgressDialog.SetInfo(Holder0717.Invoke());
                    // The three sections are processed in a fixed order with one dialog step after
                    // each, giving three increments after the loop.
                    RevitExtensions2.CollectDependentIds(FirstSection);
                    reporter.ProgressDialog.Increment();
                    RevitExtensions2.CollectDependentIds(SecondSection);
                    reporter.ProgressDialog.Increment();
                    RevitExtensions2.CollectDependentIds(ThirdSection);
                    reporter.ProgressDialog.Increment();
                }
            }
        }

        /// <summary>
        /// Both fields must be set before AddElement is handed out as a callback, since it reads
        /// both without checks.
        /// </summary>
        private sealed class ProgressReporter
        {
            public ProgressTrackerDialog ProgressDialog;
            public SleeveCreationContext2 Owner;

            /// <summary>
            /// Each segment reported by the installer costs one dialog step and is passed with
            /// Owner.Elements to Slot053.
            /// </summary>
            internal void AddElement(LineSegment element)
            {
                ProgressDialog.Increment();
                Slot053.Invoke(Owner.Elements, element);
            }
        }

        private sealed partial class SleeveContext
        {
            public Element HostElement;
            public SleeveBuilder Owner;
            public SleevesConfigurationData Configuration;
        }

        private sealed class FaceSearchState
        {
            public ElementWrapper Candidate;
            public SleeveContext Provider;

            /// <summary>
            /// The definition's second condition is tested against Provider.HostElement only when
            /// its first condition holds for Candidate; otherwise the result is a fixed value read
            /// from resources.
            /// </summary>
            internal bool MatchesPlacement(SleevePlacementDefinition definition)
            {
                if (SingletonHolder1272.Invoke(definition).IsMet(ElementLookup.Invoke(Candidate)))
                {
                    return SingletonHolder0904.Invoke(definition).IsMet(Provider.HostElement);
                }
                return ResourceData.ReadInt32(98184) != 0;
            }
        }

        private sealed class LineDistanceFilter
        {
            public Line ReferenceLine;
            public Func<ReferenceHit, bool> LineFilter;

            /// <summary>
            /// A hit with no reference takes a resource flag; otherwise the Ridge2 value is
            /// compared as unsigned, so a negative value counts as larger than any non-negative
            /// threshold.
            /// </summary>
            internal bool IsWithinLine(ReferenceHit item)
            {
                Reference reference = ReferenceHolder.Invoke(item);
                bool hasReference;
                if (reference == null)
                {
                    hasReference = ResourceData.ReadInt32(98188) != 0;
                }
                else
                {
                    hasReference = (uint)(int)Ridge2.Invoke(reference) > (uint)ResourceData.ReadInt32(98192);
                }

                if (hasReference)
                {
                    // The hit's value from Holder1016 is compared with the value taken from
                    // ReferenceLine, and the outcome is matched against a resource integer.
                    return (!(Holder1016.Invoke(item) <= InstanceHolder09911.Invoke(ReferenceLine)) ? 1 : 0) == ResourceData.ReadInt32(98196);
                }
                return ResourceData.ReadInt32(98200) != 0;
            }
        }

        private sealed class LinkNameFilter
        {
            public RevitLinkInstance LinkInstance;

            internal bool IsLinkNamed(string name)
            {
                // The match is an ordinal, case-sensitive prefix test of the given name against
                // text derived from LinkInstance.
                return StringExtensions.StartsWithOrdinal(name, InstanceHolder0034.Invoke(ServiceHolder1092.Invoke(LinkInstance)));
            }
        }

        private sealed partial class SleevePlacementContext2
        {
            public SleevePlacementDefinition Placement2;
            public OpaqueCollection Context;
            public Document Document;
            public XYZ Point;
            public FamilyInstance Instance;

            /// <summary>
            /// If the placement's kind equals a resource value, the placement's own value is
            /// returned unchanged; other cases need a fabrication part in Context.
            /// </summary>
            internal double CalculateOffset(bool useStart)
            {
                if ((int)HolderEchoFour.Invoke(Placement2) == ResourceData.ReadInt32(98204))
                {
                    return SelfHolder1065.Invoke(Placement2);
                }

                FabricationPart part = FabricationPartCaster2.TryCast(Holder0395.Invoke(Context));
                if (part != null)
                {
                    // The value is truncated to int, so with a base of 2 and a value of 1.9 the
                    // index is 3; if SingletonHolder672 then returns 2, the fixed resource value
                    // is returned.
                    int index = InstanceHolder593.Invoke(part) + (int)SelfHolder1065.Invoke(Placement2);
                    if (SingletonHolder672.Invoke(part) < index)
                    {
                        return ResourceData.ReadDouble(98208);
                    }

                    string size = ZetaVault.Invoke(part, index);
                    double offset = Quill3.Invoke(Context);
                    int position;
                    // With a separator in the size text, useStart keeps the slice that ends at the
                    // separator; otherwise it keeps the text from past the separator and switches
                    // the offset to OffsetHolder's value.
                    if (RevitExtensions2.TryGetSizeSeparatorIndex(size, out position))
                    {
                        if (useStart)
                        {
                            size = StringSlicer.Invoke(size, ResourceData.ReadInt32(98216), position);
                        }
                        else
                        {
                            size = SingletonHolder1298.Invoke(size, position + ResourceData.ReadInt32(98220));
                            offset = OffsetHolder.Invoke(Context);
                        }
                        size = InstanceHolder236.Invoke(size);
                    }

                    if (!InstanceHolder0914.Invoke(size, StringResource.ReadString(1880)))
                    {
                        if (!InstanceHolder0914.Invoke(size, StringResource.ReadString(2657)))
                        {
                            size = Canyon3.Invoke(size, StringResource.ReadString(2657));
                        }
                    }

                    // After the replacement, the text is parsed as a length for Document, and the
                    // chosen offset is subtracted from it.
                    size = SelfHolder0503.Invoke(size, StringResource.ReadString(1970), StringResource.ReadString(1962));
                    return RevitExtensions2.ParseLength(size, Document, EpsilonAnchor.Invoke()) - offset;
                }

                // Contexts without a fabrication part get a fixed value read from resources.
                return ResourceData.ReadDouble(98224);
            }

            /// <summary>
            /// The transform comes from the geometry's instance when there is one, else the shared
            /// default; lines come from that instance's geometry or, failing that, from the
            /// element's geometry.
            /// </summary>
            internal Line GetSleeveLine(Element element, View view)
            {
                LineLookup lookup = new LineLookup();
                lookup.Owner = this;
                lookup.Geometry = RevitExtensions2.GetVisibleGeometry(element, view, ResourceData.ReadInt32(98232) != 0);

                GeometryInstance instance = SelfHolder090.Invoke(lookup.Geometry);
                lookup.Transform = instance == null ? TransformHolder.TransformSlot : SharedInstanceHolder01.Invoke(instance);

                GeometryInstance symbolInstance = SelfHolder090.Invoke(lookup.Geometry);
                GeometryElement geometry = symbolInstance == null ? null : Holder506.Invoke(symbolInstance);
                if (geometry == null)
                {
                    geometry = SelfHolder0483.Invoke(lookup.Geometry);
                }

                // Only lines that pass IsLineWithinBounds are kept; they are ordered by
                // GetProjectedLength, and the first one is returned.
                return SequenceIterators.FirstItem<Line>(
                    SequenceIterators.OrderByKey<Line, double>(
                        geometry.OfType<Line>().Where(new Func<Line, bool>(lookup.IsLineWithinBounds)),
                        new Func<Line, double>(lookup.GetProjectedLength)));
            }
        }
    }
}
