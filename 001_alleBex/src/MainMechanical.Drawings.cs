/*
 * Builds and checks viewport placements for annotation records, and prepares Revit views for sheet
 * generation. Records come grouped by string key from the dictionary returned by
 * Lotus.Invoke(this). GetViewsOfType and GetAllElevationViews filter and convert those records
 * with cached delegates. PlaceElevationView validates one converted placement; on the first failed
 * check it records an entry and returns null. StartGeneration may first close a matching view,
 * then always runs RegisterSymbol in a transaction, while ApplyViewFilters and AdjustCropBox each
 * change a single view.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

namespace alleBex
{
    internal abstract partial class AnnotationBuilderBase
    {
        protected internal OffsetSectionCreator[] ElevationViews => elevationSpecs;

        private void HandleViewChanged(AnnotationRecord record)
        {
        }

        /// <summary>
        /// Any nonzero stored value enables the builder, not just one.
        /// </summary>
        protected virtual bool IsEnabled => ResourceData.ReadInt32(8532) != 0;

        /// <summary>
        /// The value is logged before the call, so the attempt is recorded even when it fails. A
        /// Revit ArgumentException is replaced by the exception StaticHolder08 builds from the
        /// value; other exceptions pass through unchanged.
        /// </summary>
        protected static void SetViewParameter(View view, string value)
        {
            StaticHolder91.Invoke().LogInfo(Canyon3.Invoke(StringResource.ReadString(48233), value));

            try
            {
                RowSelectionOptions.Call(view, value);
            }
            catch (Autodesk.Revit.Exceptions.ArgumentException)
            {
                throw StaticHolder08.Invoke(Lahar.Invoke(SelfInstanceHolder54.Invoke(), value));
            }
        }

        /// <summary>
        /// Returns the ElementType2 placements built from the records stored under key. A missing
        /// key or a null converter yields an empty array rather than an exception. Results of other
        /// ViewportPlacement types, and null results, are dropped by OfType.
        /// </summary>
        protected ElementType2[] GetViewsOfType<ElementType2>(string key, Func<AnnotationRecord, ViewportPlacement> converter)
            where ElementType2 : ViewportPlacement
        {
            var itemConverter = new ItemConverter<ElementType2>
            {
                Owner = this,
                Converter = converter
            };

            if (itemConverter.Converter == null)
                return Array.Empty<ElementType2>();

            AnnotationRecord[] records = EnumerableExtensions.GetValueOrDefault<string, AnnotationRecord[]>(Lotus.Invoke(this), key, Array.Empty<AnnotationRecord>());

            // The predicate delegate is created once per ElementType2 and kept in the generic
            // static cache, so later calls reuse it instead of allocating a new one.
            Func<AnnotationRecord, bool> predicate = PredicateCache<ElementType2>.ElementPredicate
                ?? (PredicateCache<ElementType2>.ElementPredicate = PredicateCache<ElementType2>.Instance.MatchesElement);

            var placements = records
                .Where(predicate)
                .Select<AnnotationRecord, ViewportPlacement>(itemConverter.Convert);

            // The Where/Select chain above is lazy, so no record is converted until it is
            // enumerated here.
            return EnumerableExtensions.Evaluate<ViewportPlacement>(placements)
                .OfType<ElementType2>()
                .ToArray();
        }

        /// <summary>
        /// Unlike GetViewsOfType, this covers every key. All record arrays are flattened, only
        /// records passing both the usable and the placed checks are projected, and only
        /// ScheduleCreatorBase results are kept.
        /// </summary>
        private ScheduleCreatorBase[] GetAllElevationViews()
        {
            Dictionary<string, AnnotationRecord[]>.ValueCollection groups = InstanceHolder09910.Call(Lotus.Invoke(this));

            Func<AnnotationRecord[], IEnumerable<AnnotationRecord>> flatten = DelegateCache.FlattenRecords
                ?? (DelegateCache.FlattenRecords = DelegateCache.Instance.AsEnumerable);
            Func<AnnotationRecord, bool> isActive = DelegateCache.IsRecordActive
                ?? (DelegateCache.IsRecordActive = DelegateCache.Instance.IsElementUsable);
            Func<AnnotationRecord, bool> isVisible = DelegateCache.IsRecordVisible
                ?? (DelegateCache.IsRecordVisible = DelegateCache.Instance.IsElementPlaced);

            return groups
                .SelectMany(flatten)
                .Where(isActive)
                .Where(isVisible)
                .Select<AnnotationRecord, ViewportPlacement>(ProjectRecord)
                .OfType<ScheduleCreatorBase>()
                .ToArray();
        }

        internal List<string> PlacementErrorMessages => errorMessages;

        /// <summary>
        /// Produces a validated placement for one record, or null. Each failing check adds at most
        /// one entry through AddSymbolEntry and stops there. Passing true for compareDepth skips
        /// the second size threshold. On success, Holder1218 receives the record's platform value
        /// before the placement is returned.
        /// </summary>
        private ViewportPlacement PlaceElevationView(Func<AnnotationRecord, ViewportPlacement> factory, AnnotationRecord source, bool compareDepth)
        {
            var state = new ConverterState
            {
                Owner = this,
                Source = source
            };

            // When both values are missing, the record is skipped with nothing reported. The next
            // test reports the case where exactly one of them is missing.
            if (Islet.Call(state.Source) == null && Holder984.Call(state.Source) == null)
                return null;
            if (Islet.Call(state.Source) == null || Holder984.Call(state.Source) == null)
            {
                AddSymbolEntry(NameQuoter.Invoke(MissingSourceText.Invoke(), StringResource.ReadString(48260), StringResource.ReadString(48291), StringResource.ReadString(48302)), ref state);
                return null;
            }

            StaticHolder91.Invoke().LogInfo(
                SingletonHolder055.Invoke(
                    Yarrow3.Call(state.Source),
                    StringResource.ReadString(31793),
                    StringExtensions.DefaultIfEmpty(EpsilonHolder.Call(state.Source), FallbackNameGetter.Call(state.Source))
                )
            );

            ViewportPlacement placement = SlotHolder110.Call(factory, state.Source);

            if (placement == null)
            {
                // A null result from the factory is only logged as a warning; no entry is added.
                StaticHolder91.Invoke().LogWarn(StringResource.ReadString(48311));
                return null;
            }

            // Sheet settings are applied before the size checks, so the thresholds test the
            // placement as it stands after those settings.
            placement.ApplySheetSettings(state.Source, SentinelHolder1112.Invoke(this));

            if (Holder0152.Call(placement) < ResourceData.ReadDouble(8536))
            {
                AddSymbolEntry(NameQuoter.Invoke(Host109.Invoke(), StringResource.ReadString(48291), StringResource.ReadString(48302), (object)ResourceData.ReadDouble(8544)), ref state);
                return null;
            }

            if (compareDepth == false)
            {
                if (InstanceHolder0022.Call(placement) < ResourceData.ReadDouble(8552))
                {
                    AddSymbolEntry(NameQuoter.Invoke(SingletonHolder054.Invoke(), StringResource.ReadString(48291), StringResource.ReadString(48302), (object)ResourceData.ReadDouble(8560)), ref state);
                    return null;
                }
            }

            // A settings-type placement needs at least one record under the settings key; a
            // missing key counts as empty.
            if (SettingsItemCaster.AsSettingsItem(placement) != null)
            {
                AnnotationRecord[] settingsRecords = EnumerableExtensions.GetValueOrDefault<string, AnnotationRecord[]>(Lotus.Invoke(this), StringResource.ReadString(48402), Array.Empty<AnnotationRecord>());

                if (EnumerableExtensions.IsNullOrEmpty<AnnotationRecord>(settingsRecords))
                {
                    AddSymbolEntry(SingletonHolder0797.Invoke(), ref state);
                    return null;
                }
            }

            FilteredScheduleCreator schedule = ValueRecordCaster.AsValueRecord(placement);

            // Building the schedule is part of validation. A null result rejects the placement and
            // reports its schedule name.
            if (schedule != null && schedule.BuildSchedule(SentinelHolder1112.Invoke(this)) == null)
            {
                AddSymbolEntry(Lahar.Invoke(QueryPlanner.Invoke(), ScheduleNameGetter.Call(schedule)), ref state);
                return null;
            }

            Holder1218.Call(placement, PlatformGetter.Call(state.Source));
            return placement;
        }

        internal Action CloseSheetOnGenerationComplete
        {
            get => closeSheetAction;
            set => closeSheetAction = value;
        }

        /// <summary>
        /// The closing step runs only when StaticHolder494 returns null for this builder. Any
        /// exception there is logged and swallowed, so the RegisterSymbol transaction below is
        /// reached in every case.
        /// </summary>
        public void StartGeneration()
        {
            if (StaticHolder494.Invoke(this) == null)
            {
                try
                {
                    var closer = new ActiveViewCloser
                    {
                        Owner = this
                    };

                    StaticHolder91.Invoke().LogInfo(Canyon3.Invoke(StringResource.ReadString(48421), TitleGetter.Call(SelfInstanceHolder69.Invoke(this))));

                    SlotHolder0792.Call(StaticHolder1164.Call(UiHolder.Invoke()), SelfInstanceHolder69.Invoke(this));
                    Holder514.Invoke();

                    // TargetId is read after SlotHolder0792 and Holder514 have run, so it reflects
                    // the state at that point. CloseMatchingView is handed to Hollow3 rather than
                    // called here.
                    closer.TargetId = SingletonHolder1314.Call(ColorizerElementLookup.Call(StaticHolder1164.Call(UiHolder.Invoke())));
                    Hollow3.Invoke(this, new Action(closer.CloseMatchingView));
                }
                catch (Exception e)
                {
                    StaticHolder91.Invoke().LogError(Canyon3.Invoke(StringResource.ReadString(48446), InstanceHolder063.Call(e)));
                }
            }

            RevitExtensions2.Transact(SingletonHolder0246.Call(SelfInstanceHolder69.Invoke(this)), StringResource.ReadString(48499), new Action(RegisterSymbol));
        }

        protected static void ApplyViewFilters(View view)
        {
            StaticHolder91.Invoke().LogInfo(Canyon3.Invoke(StringResource.ReadString(48520), TitleGetter.Call(view)));

            FilteredElementCollector collector = Holder995.Invoke(DocumentElementSource.Invoke(SingletonHolder0246.Call(view), SingletonHolder1314.Call(view)));

            // The array length and both index/category pairs come from resource data; any slot not
            // assigned keeps the value the factory gave it.
            BuiltInCategory[] categories = BuiltInCategoryArrayFactory.CreateBuiltInCategoryArray(ResourceData.ReadInt32(8568));
            categories[ResourceData.ReadInt32(8572)] = (BuiltInCategory)ResourceData.ReadInt32(8576);
            categories[ResourceData.ReadInt32(8580)] = (BuiltInCategory)ResourceData.ReadInt32(8584);

            IEnumerable<ElementId> matches = StaticHolder712.Call(CollectorFactory.Call(collector, RevitExtensions2.GetElementFilter(categories)));
            ElementId[] elementsToHide = matches.ToArray();

            // Holder0733 is called only when at least one element matched, never with an empty id
            // array.
            if (elementsToHide.Any())
            {
                Holder0733.Call(view, elementsToHide);
            }
        }

        /// <summary>
        /// Maps the stored CropBox corners into the view box's space using the transform from
        /// SingletonHolder058. It then builds a new box from them and applies it in a transaction
        /// whose name includes a value read from the view.
        /// </summary>
        private void AdjustCropBox(View view)
        {
            var closure = new CropClosure
            {
                View = view,
                Owner = this
            };

            BoundingBoxXYZ viewBox = InstanceHolder09510.Call(closure.View);
            XYZ min = Pylon2.Call(viewBox);
            XYZ max = Holder0132.Call(viewBox);

            Transform transform = SingletonHolder058.Call(InstanceHolder0244.Call(InstanceHolder09510.Call(closure.View)));
            XYZ cropMax = SingletonHolder1136.Call(transform, Holder0132.Call(CropBox));
            XYZ cropMin = SingletonHolder1136.Call(transform, Pylon2.Call(CropBox));

            NormalizeBounds(ref min, ref max);
            NormalizeBounds(ref cropMin, ref cropMax);

            XYZ lower = SingletonHolder0774.Invoke(CoordinateX.Call(cropMin), InstanceHolder10414.Call(cropMin), Catalog2.Call(cropMin));
            // upper takes its last argument from the view's own max rather than from cropMax,
            // while lower takes all three from cropMin. That is why the pair is put through
            // NormalizeBounds again after this mix.
            XYZ upper = SingletonHolder0774.Invoke(CoordinateX.Call(cropMax), InstanceHolder10414.Call(cropMax), Catalog2.Call(max));

            NormalizeBounds(ref lower, ref upper);

            BoundingBoxXYZ cropBox = Holder486.Invoke();
            SharedHolder1010.Call(cropBox, upper);
            DefaultHolder06.Call(cropBox, lower);
            // The new box gets the view box's own transform, the same one from which the mapping
            // transform above was derived.
            SentinelHolder070.Call(cropBox, InstanceHolder0244.Call(InstanceHolder09510.Call(closure.View)));
            closure.CropBox = cropBox;

            RevitExtensions2.Transact(
                SingletonHolder0246.Call(closure.View),
                Canyon3.Invoke(StringResource.ReadString(48573), SingletonHolder046.Call(closure.View)),
                new Action(closure.ApplyCrop)
            );
        }
    }
}
