/*
 * Places rod hangers on a Revit fabrication part, with a static factory selector that returns
 * either this layout or a TrapezeHangerPlacement. Most overrides reach the hanger through Part,
 * which re-casts the element held by this instance each time it is read and yields null when the
 * cast fails. BuildRods positions the hanger and sets each rod length, and PlaceHangers then walks
 * the rods with one HangerPlacer per rod, tracking clashes and lengths before calling
 * ApplyRodExtension. ApplyRodExtension writes the part's first fabrication dimension, optionally
 * rounded, and returns how far that value moved. DelegateCache keeps factory and predicate
 * delegates in static fields so each is created once and then reused.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Mechanical.Revit.HangerPlacement;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex;

internal sealed partial class RodHangerLayout : HangerPlacementBase
{
    public RodHangerLayout()
    {
    }

    /// <summary>
    /// Compares the value RibbonPanel2 reads from the profile with a stored constant. When they
    /// differ it returns the delegate that builds a RodHangerLayout, and when they match it returns
    /// the one that builds a TrapezeHangerPlacement.
    /// </summary>
    public static Func<HangerPlacementBase> SelectFactory(HangerFamiliesConfigurationProfileBase profile)
    {
        Func<HangerPlacementBase> factory;
        if ((int)RibbonPanel2.Invoke(profile) != ResourceData.ReadInt32(58860))
        {
            factory = DelegateCache.AltFactoryCache;
            // On the first call the static field is empty, so the delegate is created, stored and
            // returned in one step; later calls return the stored instance.
            if (factory == null)
                return DelegateCache.AltFactoryCache = DelegateCache.Instance.CreateRodLayout;
        }
        else
        {
            factory = DelegateCache.FactoryCache ?? (DelegateCache.FactoryCache = DelegateCache.Instance.CreateAltLayout);
        }
        return factory;
    }

    /// <summary>
    /// Re-evaluated on every access, so callers that read it several times repeat the cast each
    /// time.
    /// </summary>
    private FabricationPart Part => FabricationPartCaster2.TryCast(InstanceHolder21.Get(this));

    /// <summary>
    /// Uses only the first run of the placement family, and First throws when there is none. The
    /// rod length comes from the segment's size combined with a value taken from the family.
    /// </summary>
    protected override Element CreateHanger()
    {
        var run = RunsHolder.Invoke(PlacementFamily).First();
        InsulatedSegment segment = SingletonHolder1178.Invoke(run.Item3);
        double rodLength = SingletonHolder042.Invoke(SingletonHolder0749.Invoke(SizeHolder.Invoke(ServiceHolder162.Invoke(segment)), SingletonHolder752.Invoke(PlacementFamily)));
        Document document = StaticHolder1085.Get(this);
        // Both locals read the same tuple from the multi-run config data; only Item1 of the first
        // and Item2 of the second are passed on.
        var button = InstanceHolder0206.Invoke(Holder0818.Get(this));
        var buttonCondition = InstanceHolder0206.Invoke(Holder0818.Get(this));
        return Holder1023.Get(document, button.Item1, buttonCondition.Item2,
            SingletonHolder1314.Invoke(StaticHolder128.Invoke(segment)), InstanceHolder0619.Invoke(segment), rodLength,
            ResourceData.ReadInt32(58864) != 0);
    }

    /// <summary>
    /// Takes one of two paths. When rod positions already exist, it extends the rods, moves the
    /// hanger and sets each rod length. Otherwise it only applies an extension sized from the first
    /// run's segment.
    /// </summary>
    protected override void BuildRods()
    {
        Yarrow.Invoke(Host032.Invoke(Part));

        if (StaticHolder019.Get(this).Any())
        {
            ApplyRodExtension(SentinelHolder048.Invoke(PlacementFamily).Length, ResourceData.ReadInt32(58868) != 0);
            // Positions are rebuilt right after the extension so the first and last points below
            // reflect the new dimension.
            BuildRodPositions();

            XYZ firstPoint = RevitExtensions2.Flatten(StaticHolder019.Get(this).First().Item2);
            double span = InstanceHolder10214.Invoke(firstPoint, RevitExtensions2.Flatten(StaticHolder019.Get(this).Last().Item2));
            // The centre starts at the flattened first rod point and is shifted along the
            // DaggerSlot direction by the span between the first and last points divided by a
            // stored factor.
            XYZ center = SingletonHolder0319.Get(RevitExtensions2.Flatten(StaticHolder019.Get(this).First().Item2),
                SingletonHolder0877.Get(DaggerSlot.Get(this), span / ResourceData.ReadDouble(58872)));

            // The profile flag chosen by UpsilonCell selects which family geometry supplies the
            // surface that the hanger is placed on.
            PlanarPatch patch = UpsilonCell.Invoke(SelfHolder078.Get(this))
                ? StaticHolder071.Invoke(SentinelHolder048.Invoke(PlacementFamily))
                : StaticHolder071.Invoke(InstanceHolder06611.Invoke(PlacementFamily));

            // Evaluates the patch at a UV pair, combines that point with the centre, and drops the
            // result to a flattened point.
            XYZ location = RevitExtensions2.Flatten(InstanceHolder1104.Get(RevitExtensions2.EvaluateUV(Holder643.Invoke(patch), Cusp.Invoke(patch)), center));
            double top = Catalog2.Invoke(patch.UpperCornerPoint);

            // Null when the part has no mesh geometry; in that case the location is used without
            // any vertical adjustment.
            double? lowest = GetLowestMeshHeight();
            if (NullableChecker.Get(ref lowest))
            {
                double lowestHeight = InstanceHolder0782.Get(ref lowest);
                FabricationPart part = Part;
                bool keepLocation;
                // With no fabrication part a stored flag decides. Otherwise the location is kept
                // only when the rod count equals a stored value, and a missing rod info leaves the
                // count at its reset default.
                if (part == null)
                {
                    keepLocation = ResourceData.ReadInt32(58880) != 0;
                }
                else
                {
                    FabricationRodInfo partRodInfo = StaticHolder114.Get(part);
                    int? rodCount = default;
                    if (partRodInfo == null)
                        NullableIntResetter.ResetToDefault(ref rodCount);
                    else
                        rodCount = LambdaAnchor.Get(partRodInfo);
                    keepLocation = Holder0553.Get(ref rodCount) == ResourceData.ReadInt32(58884);
                }

                // Shifts the point vertically by the gap between the patch top and the mesh
                // height; for example, a top of 10 and a lowest height of 8 raises the location by
                // 2.
                location = keepLocation ? location : RevitExtensions2.OffsetAlongZ(location, top - lowestHeight);
            }

            ElementMover.MoveTo(InstanceHolder21.Get(this), location);

            // The loop index is also the rod index passed to TrySetRodLength, so positions and
            // rods must stay in the same order.
            for (var index = ResourceData.ReadInt32(58888);
                 index < TupleArrayMeasure.GetPointCount(StaticHolder019.Get(this));
                 index += ResourceData.ReadInt32(58892))
            {
                var position = StaticHolder019.Get(this)[index];
                var rodLength = HangerPlacer.CalculateRodLength(StaticHolder1085.Get(this), DataPipe.Get(this), SlotHolder010.Get(this), position.Item2);
                // CalculateRodLength may give no result for a position, and such rods keep their
                // current length.
                if (ServiceHolder05.Get(ref rodLength))
                {
                    var lengthInfo = Amber2.Get(ref rodLength);
                    RevitExtensions2.TrySetRodLength(Part, index, lengthInfo.Item1, lengthInfo.Item2);
                }
            }

            // Rebuilt again because the rod lengths set above change the positions.
            BuildRodPositions();
            return;
        }

        var run = RunsHolder.Invoke(PlacementFamily).First();
        double size = RevitExtensions2.GetSizeValue(StaticHolder128.Invoke(SingletonHolder1178.Invoke(run.Item3)),
            ResourceData.ReadInt32(58896) != 0, ResourceData.ReadInt32(58900) != 0,
            ResourceData.ReadDouble(58904), ResourceData.ReadInt32(58912) != 0);
        ApplyRodExtension(size, ResourceData.ReadInt32(58916) != 0);
    }

    /// <summary>
    /// Does nothing without a fabrication part. Each rod is bounded by the rod count from the rod
    /// info but reads its point from the stored positions, so that list has to hold at least as
    /// many entries.
    /// </summary>
    protected override void PlaceHangers()
    {
        if (Part == null)
            return;

        FabricationRodInfo rodInfo = StaticHolder114.Invoke(Part);
        double totalLength = ResourceData.ReadDouble(58920);
        double firstLength = ResourceData.ReadDouble(58928);
        bool hasClash = ResourceData.ReadInt32(58936) != 0;

        for (var index = ResourceData.ReadInt32(58940); index < LambdaAnchor.Invoke(rodInfo); index += ResourceData.ReadInt32(58972))
        {
            XYZ rodPosition = StaticHolder019.Get(this)[index].Item2;
            Line rodLine = GetRodLine(index);
            // A missing rod line carries through as a null flattened line into BeamOffset.
            Line flatLine = rodLine == null ? null : RevitExtensions2.FlattenLine(rodLine);

            var beamOffset = new BeamOffset(rodPosition, flatLine, SingletonHolder1154.Get(this));
            var placer = new HangerPlacer(this, beamOffset);

            if (placer.ApplyRodLength())
            {
                if (RevitExtensions2.TrySetRodLength(Part, index, Slot0972.Invoke(Slate.Invoke(placer)),
                        (int)SingletonHolder0584.Invoke(SlotHolder010.Get(this)) == ResourceData.ReadInt32(58944)))
                {
                    // Runs only when the rod length was actually written.
                    SentinelHolder122.Invoke(StaticHolder1085.Get(this));
                }

                if (ViewTemplateApplier.Invoke(SingletonHolder0538.Invoke(placer)))
                {
                    // The copy fixes the index for this rod inside the lambda, because the loop
                    // variable of a for statement is shared across iterations.
                    var rodIndex = index;
                    SequenceIterators.Enumerate(SequenceIterators.WithEach<Element>(
                        SingletonHolder0497.Invoke(SingletonHolder0538.Invoke(placer)),
                        element => StaticHolder91.Get().LogWarn(NameQuoter.Get(StringResource.ReadString(380685), rodIndex,
                            RevitExtensions2.GetTypeName(element), SingletonHolder1314.Invoke(element)))));
                }

                // Once set, the clash flag stays true for every later rod, which stops further
                // hanger raises and route updates and blocks the final extension.
                hasClash |= ViewTemplateApplier.Invoke(SingletonHolder0538.Invoke(placer));

                // Clash colouring needs a clashing element from the placer and a profile setting
                // that enables it; the clashing element and the hanger are coloured together.
                if (hasClash
                    && SelfHolder1012.Invoke(SingletonHolder0538.Invoke(placer)) != null
                    && InstanceHolder07311.Invoke(SelfHolder078.Get(this)))
                {
                    ClashHighlighter.ColorClashElements(Holder0033.Get(this),
                        EnumerableExtensions.AsEnumerable<Element>((SelfHolder1012.Invoke(SingletonHolder0538.Invoke(placer)), InstanceHolder21.Get(this))),
                        Holder45.Get(Exporter.Invoke(Vale.Get(this))),
                        ResourceData.ReadInt32(58948) != 0);
                }

                // Only the first rod's value is kept as the baseline used by the final move.
                if (index == 0)
                    firstLength = SingletonHolder0762.Invoke(Slate.Invoke(placer));

                // Only values above the stored threshold count toward the total that sizes the
                // extension.
                if (SingletonHolder0762.Invoke(Slate.Invoke(placer)) > ResourceData.ReadDouble(58952))
                    totalLength += SingletonHolder0762.Invoke(Slate.Invoke(placer));

                // Raises the hanger along the helper's direction, scaled by this rod's value, when
                // that value's magnitude passes a threshold and no clash has been seen.
                if (Holder66.Get(InstanceHolder09513.Invoke(Slate.Invoke(placer))) > ResourceData.ReadDouble(58960) && !hasClash)
                {
                    XYZ raise = SingletonHolder0877.Get(
                        InstanceHolder05510.Invoke(Estuary3.Invoke(SelfHolder0602.Invoke(HangerPlacementHelper.Get(this)))),
                        InstanceHolder09513.Invoke(Slate.Invoke(placer)));
                    DefaultHolder74.Invoke(Queue2.Invoke(InstanceHolder21.Get(this)), raise);
                    SlotHolder0902.Get(this, ResourceData.ReadInt32(58968) != 0);
                }
            }

            if (!hasClash)
            {
                BranchRouteBuilder route = SingletonHolder832.Invoke(HangerPlacementHelper.Get(this));
                // Adds this rod's value to the route's current value, so the adjustments
                // accumulate over the loop.
                InstanceHolder08212.Invoke(route, HollowKettleHolder.Invoke(route) + InstanceHolder09513.Invoke(Slate.Invoke(placer)));
            }
        }

        // Skips the extension after any clash, or when the comparison of the total against the
        // stored limit matches the stored flag.
        if (!(totalLength <= ResourceData.ReadDouble(58976)) == (ResourceData.ReadInt32(58984) != 0) || hasClash)
            return;

        double extension = ApplyRodExtension(totalLength, ResourceData.ReadInt32(58988) != 0);

        if (firstLength <= ResourceData.ReadDouble(58992))
            return;

        // Null when too few positions exist, and in that case the hanger is not moved.
        XYZ midpoint = GetRodMidpoint();
        if (midpoint == null)
            return;

        // Moves the hanger by the extension minus the first rod's value; for example, an extension
        // of 3 and a first value of 1 moves it 2 along the vector derived from the midpoint.
        DefaultHolder74.Invoke(Queue2.Invoke(InstanceHolder21.Get(this)),
            SingletonHolder0877.Get(PointHolder.Invoke(midpoint), extension - firstLength));
    }

    protected override void FinishPlacement()
    {
    }

    /// <summary>
    /// Falls back to HolderWhiskeyTwo when there are too few positions. Otherwise it returns the
    /// midpoint of the last and first stored positions.
    /// </summary>
    private XYZ GetRodMidpoint()
    {
        if (TupleArrayMeasure.GetPointCount(StaticHolder019.Get(this)) < ResourceData.ReadInt32(59000))
            return HolderWhiskeyTwo.Get();

        var last = StaticHolder019.Get(this).Last();
        return RevitExtensions2.Midpoint(last.Item2, StaticHolder019.Get(this).First().Item2);
    }

    /// <summary>
    /// Returns the stored default unless the part has more rods than a stored limit and exposes a
    /// dimension definition, in which case it returns that dimension's current value.
    /// </summary>
    public override double GetBeamOffset()
    {
        double offset = ResourceData.ReadDouble(59004);
        FabricationRodInfo rodInfo = StaticHolder114.Invoke(Part);
        int rodCount = rodInfo == null ? ResourceData.ReadInt32(59012) : LambdaAnchor.Get(rodInfo);

        if (rodCount <= ResourceData.ReadInt32(59016))
            return offset;

        FabricationDimensionDefinition definition = GetDimensionDefinition(Part);
        if (definition != null)
            offset = Wold.Invoke(Part, definition);

        return offset;
    }

    protected override double GetRodOffset()
    {
        return RevitExtensions2.GetFirstAncillaryValue(Part);
    }

    /// <summary>
    /// Builds one index and point pair per rod, placing each point from the rod point plus a vector
    /// scaled by a per-rod value. The Select runs lazily when enumerated, while the document call
    /// before it runs at once.
    /// </summary>
    protected override IEnumerable<ValueTuple<int, XYZ>> GetRodPositions()
    {
        SentinelHolder122.Invoke(StaticHolder1085.Get(this));
        FabricationRodInfo rodInfo = StaticHolder114.Invoke(Part);

        return AxleSlot.Get(ResourceData.ReadInt32(59020), LambdaAnchor.Invoke(rodInfo))
            .Select(index => new ValueTuple<int, XYZ>(index,
                InstanceHolder1104.Get(SingletonHolder0908.Invoke(rodInfo, index),
                    SingletonHolder0877.Get(SingletonHolder0423.Get(), HolderCharlie.Invoke(rodInfo, index)))));
    }

    /// <summary>
    /// Returns the change written to the part's first dimension, or a stored constant when the rod
    /// count is at or below a limit. When addCurrentValue is set the new value is the current
    /// dimension plus length; otherwise it is length alone.
    /// </summary>
    private double ApplyRodExtension(double length, bool addCurrentValue)
    {
        FabricationRodInfo rodInfo = StaticHolder114.Invoke(Part);
        int rodCount = rodInfo == null ? ResourceData.ReadInt32(59024) : LambdaAnchor.Get(rodInfo);

        if (rodCount <= ResourceData.ReadInt32(59028))
            return ResourceData.ReadDouble(59032);

        FabricationHostedInfo hostedInfo = Host032.Invoke(Part);
        // The hosted info is passed to Yarrow only when the value read from it is valid.
        if (RevitExtensions2.IsValid(SingletonHolder122.Invoke(hostedInfo)))
            Yarrow.Invoke(hostedInfo);

        double extension = ResourceData.ReadDouble(59040);
        FabricationDimensionDefinition definition = GetDimensionDefinition(Part);
        if (definition != null)
        {
            double value = length;
            double current = Wold.Invoke(Part, definition);
            if (addCurrentValue)
                value += current;

            double rounding = WidthRoundingValueConverter.Invoke(SelfHolder078.Get(this));
            double noRounding = ResourceData.ReadDouble(59048);
            double? tolerance = default;
            NullableDoubleResetter.ResetNullableDouble(ref tolerance);
            // Rounding is applied only when the profile's width rounding differs from the stored
            // no-rounding value.
            if (!NumericExtensions.IsAlmostEqual(rounding, noRounding, tolerance))
            {
                // For example, a rounding of 0.5 and a value of 3.3 gives a quotient of 6.6; that
                // quotient goes through Holder795, and the result is scaled back by 0.5.
                value = Holder795.Get(value / WidthRoundingValueConverter.Invoke(SelfHolder078.Get(this)))
                        * WidthRoundingValueConverter.Invoke(SelfHolder078.Get(this));
            }

            // For example, a current value of 2 and a new value of 3.5 gives an extension of 1.5.
            // Without a dimension definition, the stored default is returned and nothing is
            // written.
            extension = value - current;
            Host039.Invoke(Part, definition, value);
        }

        SentinelHolder122.Invoke(StaticHolder1085.Get(this));
        return extension;
    }

    /// <summary>
    /// Returns null when the part reports no definitions, or an empty list, and takes only the
    /// first entry otherwise.
    /// </summary>
    public static FabricationDimensionDefinition GetDimensionDefinition(FabricationPart part)
    {
        var definitions = part.GetDimensionDefinitions();

        return definitions?.FirstOrDefault();
    }

    public static XYZ GetRodEndPoint(FabricationPart host)
    {
        var connectorInfo = host.GetRodInfo();

        // Returns null when the host has too few rods to form a pair.
        if (LambdaAnchor.Invoke(connectorInfo) <= ResourceData.ReadInt32(59056)) return null;

        // Midpoint of two rod points chosen by stored indices, with both points flattened first.
        return RevitExtensions2.Midpoint(
            RevitExtensions2.Flatten(SingletonHolder0908.Invoke(connectorInfo, ResourceData.ReadInt32(59060))),
            RevitExtensions2.Flatten(SingletonHolder0908.Invoke(connectorInfo, ResourceData.ReadInt32(59064))));
    }

    /// <summary>
    /// failureReason stays null on success. It is set when the user declines the suppressible
    /// dialog or when the config data has no first item after initialisation.
    /// </summary>
    internal override bool TryGetFamilyName(out string failureReason)
    {
        failureReason = null;

        if (RibbonPanel2.Invoke(SelfHolder078.Get(this)) == 0)
        {
            // The dialog is shown only when the profile value is zero and at least one run matches
            // the cached predicate.
            if (InstanceHolder0367.Invoke(PlacementFamily).Any(DelegateCache.PredicateCache ?? (DelegateCache.PredicateCache = DelegateCache.Instance.MatchesRun)))
            {
                if (!MessageDialogs.ShowSuppressibleMessage(null, InstanceHolder01013.Get(), SlotHolder124.Get(),
                        Holder059.Get(), SingletonHolder0742.Get(), SingletonHolder0658.Get(),
                        ResourceData.ReadInt32(59068) != 0,
                        (MessageDialogs.DialogIcon)ResourceData.ReadInt32(59072)))
                {
                    failureReason = KeyboardHook.Get();
                    return ResourceData.ReadInt32(59076) != 0;
                }
            }
        }

        HangerFamiliesConfigurationProfile profile = HangerProfileCasts.CastToHangerConfigurationProfile(SelfHolder078.Get(this));
        BriskHarbor.Invoke(Holder0818.Get(this), UpsilonCell.Invoke(profile));
        InstanceHolder02710.Invoke(Holder0818.Get(this), SelfHolder092.Invoke(profile));

        MultiRunConfigData configData = Holder0818.Get(this);
        // Picks the first service whose name matches the profile's value; when none matches, a
        // stored fallback id is used instead.
        FabricationService service = SingletonHolder0868.Invoke(RevitExtensions2.GetFabricationConfiguration(StaticHolder1085.Get(this)))
            .FirstOrDefault(candidate => InstanceHolder0914.Invoke(ServiceNameHolder.Invoke(candidate), InstanceHolder0968.Invoke(profile)));
        int serviceId = service == null ? ResourceData.ReadInt32(59080) : InstanceHolder0249.Get(service);
        StaticHolder063.Invoke(configData, serviceId);

        // Initialise runs after the profile flags and service id are set, so that it sees them;
        // the null check below depends on its result.
        Holder0818.Get(this).Initialize(StaticHolder1085.Get(this));

        if (InstanceHolder0206.Invoke(Holder0818.Get(this)).Item1 == null)
        {
            failureReason = SingletonHolder92.Get();
            return ResourceData.ReadInt32(59084) != 0;
        }

        return ResourceData.ReadInt32(59088) != 0;
    }

    /// <summary>
    /// The threshold is a coordinate of a chosen rod point minus a per-rod value. Only mesh
    /// vertices, transformed by the geometry, that fall below it are passed to SelfHolder024.
    /// </summary>
    private double? GetLowestMeshHeight()
    {
        ElementGeometry geometry = RevitExtensions2.GetVisibleGeometry(Part, DualHolder30.Get(this), ResourceData.ReadInt32(59092) != 0);
        FabricationRodInfo rodInfo = StaticHolder114.Invoke(Part);
        double threshold = Catalog2.Invoke(SingletonHolder0908.Invoke(rodInfo, ResourceData.ReadInt32(59096)))
                           - HolderCharlie.Invoke(rodInfo, ResourceData.ReadInt32(59100));

        Mesh mesh = SelfHolder0483.Invoke(geometry).OfType<Mesh>().FirstOrDefault();
        double? height = default;
        // Geometry without any mesh gives a null height rather than a value.
        if (mesh == null)
        {
            NullableDoubleResetter.ResetNullableDouble(ref height);
            return height;
        }

        return SelfHolder024.Get(UnitConverter.Get(mesh)
            .Select(vertex => Catalog2.Invoke(geometry.TransformPoint(vertex)))
            .Where(value => value < threshold));
    }

    internal sealed partial class DelegateCache
    {
        /// <summary>
        /// Filled lazily by SelectFactory, and by TryGetFamilyName for the predicate, then reused
        /// on later calls.
        /// </summary>
        public static Func<HangerPlacementBase> FactoryCache;
        public static Func<HangerPlacementBase> AltFactoryCache;
        public static Func<ElementRun, bool> PredicateCache;
        public static readonly DelegateCache Instance = InstanceHolder22.Get();

        internal HangerPlacementBase CreateAltLayout()
        {
            return new TrapezeHangerPlacement();
        }

        internal HangerPlacementBase CreateRodLayout()
        {
            return new RodHangerLayout();
        }
    }
}
