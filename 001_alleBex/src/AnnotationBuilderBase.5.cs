/*
 * Runs a batch of views through stages: section entries are resolved from the owner's creators,
 * section pairs are built around an elevation marker, and the collected views are then activated,
 * configured and given parameters. Each stage walks the kinds in the same order: 3D, plans,
 * sections, then section pairs. CreateSectionPairs reads PlanEntries, so plans must be collected
 * before it runs. ViewParameterSetter and ParameterEnsurer are created fresh per call and point
 * back to the batch, and the setter caches parameter ids by name only for one ApplyViewSettings
 * call.
 */
#region Headers

#region Namespaces
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
#endregion

#endregion

namespace alleBex
{
    internal abstract partial class AnnotationBuilderBase
    {
        private sealed partial class ViewBatch
        {
            /// <summary>
            /// Collects the sections that resolve to a view section.
            /// </summary>
            internal void CollectSectionEntries()
            {
                SectionCreator[] creators = SectionCreatorHolder.Invoke(Context.Owner);
                // Each creator is mapped to its resolved view and entries without a view section
                // are dropped, so SectionEntries can be shorter than the creator list, or empty.
                SectionEntries = creators
                    .Select(Context.ResolveSectionView)
                    .Where(DelegateCache.Instance.HasViewSection)
                    .ToArray();
            }

            /// <summary>
            /// Creates the section pairs around an elevation marker placed at the crop box center.
            /// </summary>
            internal void CreateSectionPairs()
            {
                // The registry marker is the fallback; it is replaced only when ServiceHolder942
                // yields at least one item for the owner.
                ElevationMarker marker = ElevationMarkerRegistry.ElevationMarkers;

                if (ServiceHolder942.Invoke(Context.Owner).Any())
                {
                    var cropBox = Context.Owner.CropBox;
                    // Each coordinate is the sum of the crop box's min and max on that axis,
                    // divided by a value read from ResourceData.
                    XYZ center = new XYZ(
                        (cropBox.Min.X + cropBox.Max.X) / ResourceData.ReadDouble(99744),
                        (cropBox.Min.Y + cropBox.Max.Y) / ResourceData.ReadDouble(99752),
                        (cropBox.Min.Z + cropBox.Max.Z) / ResourceData.ReadDouble(99760));

                    Document document = SentinelHolder1112.Invoke(Context.Owner);
                    // The view family type is looked up by a name from StringResource; the last
                    // argument is true when the stored integer is nonzero.
                    ViewFamilyType elevationType = RevitExtensions2.FindByName<ViewFamilyType>(
                        document,
                        StringResource.ReadString(375786),
                        null,
                        ResourceData.ReadInt32(99768) != 0);

                    // Revit creates the marker in the document at the computed point, using the
                    // found type's id and an initial view scale read from ResourceData.
                    marker = ElevationMarker.CreateElevationMarker(document, elevationType.Id, center, ResourceData.ReadInt32(99772));
                }

                // For each creator a view is activated and built as an elevation on the marker
                // from the plan views in PlanEntries; entries failing HasSectionPair are dropped,
                // the per-entry action is applied, and the result is stored as an array.
                SectionPairEntries = SequenceIterators.WithEach(
                        ServiceHolder942.Invoke(Context.Owner)
                            .Select(creator => Context.ActivateViewOfType<ViewSection, OffsetSectionCreator>(
                                creator,
                                offsetCreator => Context.Owner.CreateElevation(
                                    offsetCreator,
                                    PlanEntries.Select(DelegateCache.Instance.GetViewPlan),
                                    marker)))
                            .Where(DelegateCache.Instance.HasSectionPair),
                        entry =>
                        {
                            // A new id array is sized and indexed by stored integers, and the
                            // marker's id is written into it before it is passed, with the entry's
                            // first item, to Holder0733.
                            ElementId[] markerIds = ElementIdArrayFactory.CreateElementIdArray(ResourceData.ReadInt32(99776));
                            markerIds[ResourceData.ReadInt32(99780)] = marker.Id;
                            Holder0733.Invoke(entry.Item1, markerIds);
                        })
                    .ToArray();
            }

            /// <summary>
            /// Activates every collected view.
            /// </summary>
            internal void ActivateViews()
            {
                // Activation goes kind by kind, in the same order that the settings and parameter
                // passes use.
                SequenceIterators.ForEach(View3DEntries, DelegateCache.Instance.Activate3DView);
                SequenceIterators.ForEach(PlanEntries, DelegateCache.Instance.ActivatePlanView);
                SequenceIterators.ForEach(SectionEntries, DelegateCache.Instance.ActivateSection);
                SequenceIterators.ForEach(SectionPairEntries, DelegateCache.Instance.ActivateSectionPair);
            }

            /// <summary>
            /// Stores the views of the section pairs.
            /// </summary>
            internal void StoreSectionPairs()
            {
                // Reads SectionPairEntries, so it depends on CreateSectionPairs having run first.
                SequenceIterators.ForEach(SectionPairEntries, Context.StoreSectionView);
            }

            /// <summary>
            /// Applies the view settings to every collected view.
            /// </summary>
            internal void ApplyViewSettings()
            {
                // A new setter with an empty id cache is made on each call, so ids found here are
                // not reused by a later call.
                ViewParameterSetter setter = new ViewParameterSetter();
                setter.Batch = this;
                setter.ParameterIds = new Dictionary<string, ElementId>();

                SequenceIterators.ForEach(View3DEntries, setter.ApplyView3DSettings);
                SequenceIterators.ForEach(PlanEntries, setter.ApplyViewPlanSettings);
                SequenceIterators.ForEach(SectionEntries, setter.ApplySectionSettings);
                SequenceIterators.ForEach(SectionPairEntries, setter.ApplySectionDetailSettings);
            }

            /// <summary>
            /// Makes sure every collected view carries its parameters.
            /// </summary>
            internal void EnsureViewParameters()
            {
                // The ensurer gets the batch and the object returned by InstanceHolder613, then
                // visits each kind in the same order as activation.
                ParameterEnsurer ensurer = new ParameterEnsurer();
                ensurer.Owner = this;
                ensurer.Cache = InstanceHolder613.Invoke();

                SequenceIterators.ForEach(View3DEntries, ensurer.EnsureView3DParameter);
                SequenceIterators.ForEach(PlanEntries, ensurer.EnsureViewPlanParameter);
                SequenceIterators.ForEach(SectionEntries, ensurer.EnsureViewSectionParameter);
                SequenceIterators.ForEach(SectionPairEntries, ensurer.EnsureViewSectionDetailParameter);
            }
        }

        private sealed partial class ViewParameterSetter
        {
            /// <summary>
            /// Cache from parameter name to id, filled by PlaceView as names are first seen.
            /// </summary>
            public Dictionary<string, ElementId> ParameterIds;
            public ViewBatch Batch;

            /// <summary>
            /// Places the view on the sheet, using the id of the named parameter.
            /// </summary>
            internal void PlaceView(string parameterName, View view, ViewportPlacement placement)
            {
                ParameterIdLookup lookup = new ParameterIdLookup();
                lookup.Setter = this;
                lookup.ParameterName = parameterName;

                // The id is taken from ParameterIds by name, with lookup.GetParameterId as the
                // source for a name not yet stored.
                ElementId parameterId = EnumerableExtensions.GetOrAdd<string, ElementId>(ParameterIds, lookup.ParameterName, lookup.GetParameterId);
                // The view is placed with that id into ViewportHolder.ViewportSlot, on the object
                // SelfInstanceHolder69 returns for the batch's owner.
                placement.TryPlaceView(SelfInstanceHolder69.Invoke(Batch.Context.Owner), view, parameterId, ViewportHolder.ViewportSlot);
            }
        }
    }
}
