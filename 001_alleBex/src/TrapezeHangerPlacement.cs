/*
 * Places a trapeze hanger family instance for a placement family and then writes its parameters.
 * TryGetFamilyName resolves the hanger type through InitializeHangerType and checks the area
 * width, producing a user-facing reason. CreateHanger resolves the same symbol again, places and
 * rotates one instance, and returns it. BuildRods, UpdateAttachment and FinishPlacement then write
 * strut length, rod spacing, tier flags and elevations onto Hanger. GetRodPositions reads rod
 * indexes and points back from the placed instance's subcomponents. Most constants, flags and
 * parameter names come from ResourceData and StringResource lookups rather than literals.
 */
namespace alleBex {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Structure;
    using Core.Revit.HangerPlacement;
    using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;

    /// <summary>
    /// Hanger placement used for trapeze supports.
    /// </summary>
    internal sealed partial class TrapezeHangerPlacement :
        HangerPlacementBase {

        /// <summary>
        /// The placed hanger as a family instance.
        /// </summary>
        private FamilyInstance HangerFamilyInstance => Hanger as FamilyInstance;

        /// <summary>
        /// Determines if it is currently valid to place a hanger.
        /// </summary>
        /// <param name="reason">
        /// The reason why the hanger is not valid.
        /// </param>
        /// <returns></returns>
        internal override bool TryGetFamilyName(
            out string reason) {
            // reason stays null on every path that returns without setting it: the final return,
            // and the one taken when the width check passes or is skipped.
            reason = null;

            // A null here means neither the profile's explicit symbol id nor the symbol search
            // produced a FamilySymbol. For a single attachment with no explicit id this always
            // happens, because GetDefaultSymbol returns null.
            if (InitializeHangerType() is null) {
                // With auto-detect, the message names the family by PlacementSymbolId, the same
                // value IsMatchingSymbol formats into the family name it searches for. Without
                // auto-detect, a generic type message is used.
                if (PlacementProfile.AutoDetectHangerType) {
                    reason = string.Concat(
                        string.Format(
                            Properties.Resources.TrapezeFamilyNotFound,
                            PlacementSymbolId),
                        StringResource.ReadString(1973),
                        Properties.Resources.LoadFamilyInstructions);

                    // Each return value in this method comes from a stored ResourceData flag
                    // rather than a literal, so callers should rely on reason as well as on the
                    // boolean.
                    return ResourceData.ReadInt32(38324) != 0;
                }

                reason = string.Concat(
                    Properties.Resources.TrapezeTypeNotFound,
                    StringResource.ReadString(1973),
                    Properties.Resources.LoadFamilyInstructions);

                return ResourceData.ReadInt32(38328) != 0;
            }

            // The width comes from AreaInformation, not InsulatedAreaInformation. The check is
            // skipped entirely when the profile's placement type equals a stored value.
            if (PlacementFamily.AreaInformation.AllElements.Width < ResourceData.ReadDouble(38332)) {
                if ((int)PlacementProfile.PlacementType != ResourceData.ReadInt32(38340)) {
                    // The minimum length is formatted in the document's length units through
                    // FormatLength before it goes into the message.
                    reason = string.Format(
                        Properties.Resources.TrapezeMinimumLength,
                        RevitExtensions2.FormatLength(
                            ResourceData.ReadDouble(38344),
                            Document,
                            UnitCategory.Length,
                            ResourceData.ReadInt32(38352) != 0));

                    return ResourceData.ReadInt32(38356) != 0;
                }
            }

            // Reached only when a symbol was found and the width check passed or did not apply.
            return ResourceData.ReadInt32(38360) != 0;
        }

        /// <inheritdoc />
        protected override Element CreateHanger() {
            // This resolves the same symbol that TryGetFamilyName checked. In Revit a family type
            // must be activated before instances of it can be created.
            FamilySymbol symbol = InitializeHangerType();

            if (!symbol.IsActive) {
                symbol.Activate();
            }

            var startPoint = PlacementFamily.CenterPoint;
            var direction = PlacementFamily.Direction;
            // For a single attachment the center point keeps its own Z. Otherwise Z is taken from
            // the rod point GetPoint returns for a stored index, which comes from the rows sorted
            // by upper corner Z.
            var position = IsSingleAttachment ? startPoint : RevitExtensions2.WithZ(
                startPoint,
                GetPoint(ResourceData.ReadInt32(38364)).Z);

            Logger2.Instance.LogDebug(
                string.Format(
                    StringResource.ReadString(179655),
                    PlacementFamily.Branch));

            // The instance is created with PlacementLevel, so Z becomes an offset from that level.
            // For example, a point at Z 12.0 with a level elevation of 10.0 gives 2.0. With no
            // level, the absolute Z is kept.
            if (PlacementLevel != null) {
                position = RevitExtensions2.WithZ(
                    position,
                    position.Z - PlacementLevel.Elevation);
            }

            // PlacementLevel is passed for both level arguments. The structural type is cast from
            // a stored integer.
            var instanceData = new Autodesk.Revit.Creation.FamilyInstanceCreationData(
                position,
                symbol,
                PlacementLevel,
                PlacementLevel,
                (StructuralType)ResourceData.ReadInt32(38368));

            // Rotation about the vertical axis is the run angle turned back a quarter turn,
            // because the arguments are (-X, Y). For example, a run direction of (1, 0) gives -π/2
            // and (0, 1) gives 0. Dropping the sign would reflect the angle instead of rotating
            // it, so diagonal runs would end up along the run.
            instanceData.RotateAngle = Math.Atan2(-direction.X, direction.Y);
            // The rotation axis is a vertical line through the insertion point, so RotateAngle
            // turns the hanger in plan about its own location.
            instanceData.Axis = Line.CreateUnbound(position, XYZ.BasisZ);

            Autodesk.Revit.Creation.FamilyInstanceCreationData data = instanceData;

            // A one-item list is passed to the batch creation call, which returns the created ids.
            // FirstOrDefault takes the single id, or the default when nothing was created.
            ElementId id = Document
                .Create
                .NewFamilyInstances2(
                    data
                    .Yield()
                    .ToList())
                .FirstOrDefault();

            // An id that fails IsValid makes CreateHanger return null instead of looking up an
            // element.
            if (RevitExtensions2.IsValid(id)) {
                return (FamilyInstance)Document.GetElement(id);
            }

            return null;
        }

        /// <inheritdoc />
        protected override void BuildRods() {
            double strutLength;

            // With several attachments the strut length is derived from the outermost rods; a
            // single attachment uses a stored default length.
            if (!IsSingleAttachment) {
                strutLength = CalculateSpacing();
            } else {
                strutLength = ResourceData.ReadDouble(38372);
            }

            // CalculateSpacing applies the same ceiling rounding rule, so whether rounding runs
            // again here depends only on the stored skipRounding flag.
            UpdateHorizontalBoardParameter(
                strutLength,
                ResourceData.ReadInt32(38380) != 0);

            // Record the spacing between consecutive rods
            var rodElevations = new double[PlacementSymbolId];

            // The loop start and step come from ResourceData. The array is sized by
            // PlacementSymbolId, so rodIndex must stay below it.
            for (int rodIndex = ResourceData.ReadInt32(38384); rodIndex < PlacementSymbolId; rodIndex += ResourceData.ReadInt32(38404)) {
                // Each rod's Z is stored first, so later iterations can subtract an earlier rod's
                // Z. Index 0 only records its elevation and writes no parameter.
                rodElevations[rodIndex] = GetPoint(rodIndex).Z;

                if (rodIndex != 0) {
                    // The parameter name is formatted from the rod index plus a stored offset. The
                    // value is this rod's Z minus that of the rod a stored offset earlier.
                    RevitExtensions2.SetParameterValue(
                        Hanger,
                        string.Format(StringResource.ReadString(179718), rodIndex + ResourceData.ReadInt32(38388)),
                        rodElevations[rodIndex] - rodElevations[rodIndex - ResourceData.ReadInt32(38392)],
                        ResourceData.ReadInt32(38396) != 0,
                        (ParameterScope)ResourceData.ReadInt32(38400));
                }
            }

            // Each call handles one tier, passing a stored tier index with that tier's strut type.
            // Tiers 1 to 4 are always written, whatever the rod count.
            UpdateThreadingSurface(ResourceData.ReadInt32(38408), PlacementProfile.StrutTier1.StrutType);
            UpdateThreadingSurface(ResourceData.ReadInt32(38412), PlacementProfile.StrutTier2.StrutType);
            UpdateThreadingSurface(ResourceData.ReadInt32(38416), PlacementProfile.StrutTier3.StrutType);
            UpdateThreadingSurface(ResourceData.ReadInt32(38420), PlacementProfile.StrutTier4.StrutType);

            // Strut size flags follow the same four-tier pattern as the strut type flags above.
            UpdateStrutClip(ResourceData.ReadInt32(38424), PlacementProfile.StrutTier1.StrutSize);
            UpdateStrutClip(ResourceData.ReadInt32(38428), PlacementProfile.StrutTier2.StrutSize);
            UpdateStrutClip(ResourceData.ReadInt32(38432), PlacementProfile.StrutTier3.StrutSize);
            UpdateStrutClip(ResourceData.ReadInt32(38436), PlacementProfile.StrutTier4.StrutSize);

            // Hardware size flags are written last and are independent of the tier parameters.
            UpdateHardwareSize(PlacementProfile.HangerHardwareSize);
        }

        /// <summary>
        /// Updates the attachment parameters of a rod.
        /// </summary>
        /// <param name="index">The index of the rod.</param>
        /// <param name="attachment">The attachment of the rod.</param>
        /// <param name="measurement">
        /// Whether to use the measured point, whether to use the default length, and the measured point.
        /// </param>
        private void UpdateAttachment(
            int index,
            TrapezeHangerAttachment attachment,
            (bool, bool, XYZ)? measurement = null) {
            // Finds the RodPositions entry whose rod index equals index, then picks the other
            // entry: position 1, or position 0 when the match sits at a stored position. It
            // returns the vector from that other rod to this one, not an absolute point. The index
            // must be present, or FindIndex gives -1 and the array access throws.
            XYZ GetAttachmentPoint() {
                int rodPosition = Array.FindIndex(RodPositions, position => position.Item1 == index);
                int otherPosition = rodPosition == ResourceData.ReadInt32(106144) ? 1 : 0;

                return RodPositions[rodPosition].Item2 - RodPositions[otherPosition].Item2;
            }

            // Single attachments use an empty prefix, so the parameter names are unprefixed;
            // otherwise the names are prefixed by a string formatted with index.
            string prefix = IsSingleAttachment ? "" : string.Format(StringResource.ReadString(179755), index);

            // Length parameters are written only for one attachment kind, chosen by a stored
            // value. When measurement is null, its two flags fall back to stored defaults with no
            // point.
            if ((int)attachment == ResourceData.ReadInt32(38440)) {
                (bool, bool, XYZ) values = measurement ?? (
                    ResourceData.ReadInt32(38444) != 0,
                    ResourceData.ReadInt32(38448) != 0,
                    null);

                bool useMeasuredPoint = values.Item1;
                bool useDefaultLength = values.Item2;
                XYZ measuredPoint = values.Item3;

                // The measured path writes nothing unless RodPositions has at least a stored
                // number of entries and a point was supplied. The measured point is compared,
                // within a stored tolerance, to the rod-to-rod vector from GetAttachmentPoint, and
                // that match selects one of two stored lengths.
                if (useMeasuredPoint) {
                    if (RodPositions.Length >= ResourceData.ReadInt32(38452) && measuredPoint != null) {
                        double length = RevitExtensions2.AreClose(measuredPoint, GetAttachmentPoint(), ResourceData.ReadDouble(38456))
                            ? ResourceData.ReadDouble(38472)
                            : ResourceData.ReadDouble(38464);

                        // The chosen length goes through ConvertUnitsBackward before it is
                        // written.
                        RevitExtensions2.SetParameterValue(
                            Hanger,
                            string.Concat(prefix, StringResource.ReadString(179766)),
                            RevitExtensions2.ConvertUnitsBackward(length),
                            ResourceData.ReadInt32(38480) != 0,
                            (ParameterScope)ResourceData.ReadInt32(38484));
                    }
                } else if (useDefaultLength) {
                    // The two default-length branches differ only in the prefixed name and their
                    // stored values. The measured path takes precedence over this one when both
                    // flags are set.
                    if (IsSingleAttachment) {
                        RevitExtensions2.SetParameterValue(
                            Hanger,
                            StringResource.ReadString(179766),
                            RevitExtensions2.ConvertUnitsBackward(ResourceData.ReadDouble(38488)),
                            ResourceData.ReadInt32(38496) != 0,
                            (ParameterScope)ResourceData.ReadInt32(38500));
                    } else {
                        RevitExtensions2.SetParameterValue(
                            Hanger,
                            string.Concat(prefix, StringResource.ReadString(179766)),
                            RevitExtensions2.ConvertUnitsBackward(ResourceData.ReadDouble(38504)),
                            ResourceData.ReadInt32(38512) != 0,
                            (ParameterScope)ResourceData.ReadInt32(38516));
                    }
                }
            }

            // These four flags are written for every attachment kind, each true only when
            // attachment equals its own stored value, so at most one holds when those values
            // differ.
            RevitExtensions2.SetParameterValue(
                Hanger,
                string.Concat(prefix, StringResource.ReadString(179801)),
                (int)attachment == ResourceData.ReadInt32(38520),
                ResourceData.ReadInt32(38524) != 0,
                (ParameterScope)ResourceData.ReadInt32(38528));

            RevitExtensions2.SetParameterValue(
                Hanger,
                string.Concat(prefix, StringResource.ReadString(179822)),
                (int)attachment == ResourceData.ReadInt32(38532),
                ResourceData.ReadInt32(38536) != 0,
                (ParameterScope)ResourceData.ReadInt32(38540));

            RevitExtensions2.SetParameterValue(
                Hanger,
                string.Concat(prefix, StringResource.ReadString(179845)),
                (int)attachment == ResourceData.ReadInt32(38544),
                ResourceData.ReadInt32(38548) != 0,
                (ParameterScope)ResourceData.ReadInt32(38552));

            RevitExtensions2.SetParameterValue(
                Hanger,
                string.Concat(prefix, StringResource.ReadString(179856)),
                (int)attachment == ResourceData.ReadInt32(38556),
                ResourceData.ReadInt32(38560) != 0,
                (ParameterScope)ResourceData.ReadInt32(38564));
        }

        /// <inheritdoc />
        protected override void FinishPlacement() {
            // Only single attachments get this parameter. It is the lowest Z of all elements,
            // rounded by RoundElevation with stored options.
            if (IsSingleAttachment) {
                RevitExtensions2.SetParameterValue(
                    Hanger,
                    StringResource.ReadString(180219),
                    RevitExtensions2.RoundElevation(
                        PlacementFamily.AreaInformation.AllElements.LowerCornerPoint.Z,
                        ResourceData.ReadInt32(38716) != 0,
                        ResourceData.ReadInt32(38720) != 0,
                        ResourceData.ReadDouble(38724),
                        ResourceData.ReadInt32(38732) != 0),
                    ResourceData.ReadInt32(38736) != 0,
                    (ParameterScope)ResourceData.ReadInt32(38740));
            }
        }

        /// <inheritdoc />
        public override double GetBeamOffset() => GetHorizontalBoardParameterValue();

        /// <inheritdoc />
        protected override double GetRodOffset() {
            // The rod offset is the dimension of the profile's hardware size, so it changes
            // whenever that size changes.
            return HardwareSizeEx.ToDimension(
                PlacementProfile.HangerHardwareSize);
        }

        /// <summary>
        /// Gets the attachment point of the rod with the specified <paramref name="index"/>.
        /// </summary>
        private XYZ GetPoint(int index) {
            // Rows are sorted by upper corner Z in ascending order, so index 0 is the lowest row.
            // Insulated area information is used when the hanger aligns to the bottom of
            // insulation. ElementAt throws if there are no more than index rows.
            PlanarPatch patch = (PlacementProfile.AlignHangerToBottomOfInsulation ? PlacementFamily.InsulatedAreaInformation : PlacementFamily.AreaInformation)
                .Rows
                .OrderBy(candidate => candidate.UpperCornerPoint.Z)
                .ElementAt(index);

            ContentToBearer contentToBearer;

            // Indexes 0 to 2 map to tiers 1 to 3, and any other index, including those above 3,
            // uses tier 4.
            switch (index) {
                case 0:
                    contentToBearer = PlacementProfile.StrutTier1.ContentPosition;
                    break;
                case 1:
                    contentToBearer = PlacementProfile.StrutTier2.ContentPosition;
                    break;
                case 2:
                    contentToBearer = PlacementProfile.StrutTier3.ContentPosition;
                    break;
                default:
                    contentToBearer = PlacementProfile.StrutTier4.ContentPosition;
                    break;
            }

            // Unless the content position equals a stored value, the rod point is the row's upper
            // corner. Otherwise it is the lower corner raised by the strut height. For example, a
            // lower Z of 10.0 and a strut height of 0.15 give 10.15.
            if ((int)contentToBearer != ResourceData.ReadInt32(38744)) {
                return patch.UpperCornerPoint;
            }

            return patch.LowerCornerPoint + XYZ.BasisZ * GetStrutParameter(index);
        }

        /// <inheritdoc />
        protected override IEnumerable<(int, XYZ)> GetRodPositions() {
            // Rod data is read from the nested subcomponents of the placed instance, so the hanger
            // must already be created.
            ICollection<ElementId> subComponentIds = HangerFamilyInstance.GetSubComponentIds();

            // No subcomponents yields an empty sequence rather than an error.
            if (subComponentIds == null || !subComponentIds.Any()) {
                yield break;
            }

            foreach (ElementId subComponentId in subComponentIds) {
                Element subComponent = Document.GetElement(subComponentId);
                // Subcomponents are skipped if they lack the rod parameter, have no point
                // location, or have a value that does not parse as an integer. The output may
                // therefore be shorter than the subcomponent list, and it follows subcomponent
                // order rather than rod index.
                Parameter rodParameter = subComponent.LookupParameter(StringResource.ReadString(380742));

                if (rodParameter is null) {
                    continue;
                }

                if (!(subComponent.Location is LocationPoint location)) {
                    continue;
                }

                // A null string from AsString makes TryParse return false, so such subcomponents
                // are skipped too.
                if (!int.TryParse(rodParameter.AsString(), out int rodIndex)) {
                    continue;
                }

                yield return (rodIndex, location.Point);
            }
        }

        /// <summary>
        /// Gets the strut height of the tier with the specified <paramref name="index"/>.
        /// </summary>
        /// <param name="index">The zero-based index of the tier.</param>
        /// <returns>The height of the strut, doubled for back-to-back struts.</returns>
        double GetStrutParameter(int index) {
            // The tier selection matches GetPoint: indexes 0 to 2 map to tiers 1 to 3, and
            // anything else uses tier 4.
            TrapezeHangerStrutSize strutSize;

            switch (index) {
                case 0:
                    strutSize = PlacementProfile.StrutTier1.StrutSize;
                    break;
                case 1:
                    strutSize = PlacementProfile.StrutTier2.StrutSize;
                    break;
                case 2:
                    strutSize = PlacementProfile.StrutTier3.StrutSize;
                    break;
                default:
                    strutSize = PlacementProfile.StrutTier4.StrutSize;
                    break;
            }

            StrutType strutType;

            switch (index) {
                case 0:
                    strutType = PlacementProfile.StrutTier1.StrutType;
                    break;
                case 1:
                    strutType = PlacementProfile.StrutTier2.StrutType;
                    break;
                case 2:
                    strutType = PlacementProfile.StrutTier3.StrutType;
                    break;
                default:
                    strutType = PlacementProfile.StrutTier4.StrutType;
                    break;
            }

            double strutParameter;

            // Three strut sizes have their own stored heights; every other size falls to the
            // default height.
            switch (strutSize) {
                case TrapezeHangerStrutSize.Size_7_8:
                    strutParameter = ResourceData.ReadDouble(38752);
                    break;
                case TrapezeHangerStrutSize.Size_2_7_16:
                    strutParameter = ResourceData.ReadDouble(38760);
                    break;
                case TrapezeHangerStrutSize.Size_3_1_4:
                    strutParameter = ResourceData.ReadDouble(38768);
                    break;
                default:
                    strutParameter = ResourceData.ReadDouble(38776);
                    break;
            }

            // The height is multiplied by a stored factor only when the tier's strut type equals a
            // stored type.
            if ((int)strutType == ResourceData.ReadInt32(38784)) {
                strutParameter *= ResourceData.ReadDouble(38788);
            }

            return strutParameter;
        }

        /// <summary>
        /// Calculates the strut length from the outermost rods.
        /// </summary>
        /// <returns></returns>
        double CalculateSpacing() {
            // The first and last entries of RodPositions are treated as the outermost rods, so the
            // result depends on the order RodPositions keeps.
            var strutStartPoint = RevitExtensions2.WithZ(
                RodPositions.First().Item2,
                ResourceData.ReadDouble(38796));

            var strutEndPoint = RevitExtensions2.WithZ(
                RodPositions.Last().Item2,
                ResourceData.ReadDouble(38804));

            // Measure horizontally between the outermost rods
            var rodDistance = strutStartPoint.DistanceTo(strutEndPoint);
            // The hanger's current strut length is read back, falling back to a stored default
            // when the parameter cannot be read.
            var currentLength = RevitExtensions2.GetParameterValueOrDefault<double>(
                Hanger,
                StringResource.ReadString(180252),
                ResourceData.ReadDouble(38812),
                (ParameterScope)ResourceData.ReadInt32(38820));

            // This sums the insulated width and the current length, minus the rod distance, plus
            // the rod diameter and a stored multiple of the gap. For example, width 2.0, current
            // 3.0, rod distance 2.5, diameter 0.05 and a gap term of 0.2 give 2.75. Insulated
            // width is used whether or not the hanger aligns to insulation.
            var length = PlacementFamily.InsulatedAreaInformation.AllElements.Width + currentLength - rodDistance + RodDiameter +
                ResourceData.ReadDouble(38824) * PlacementProfile.RodGapDistance;

            double rounding = PlacementProfile.StrutWidthRounding;

            if (!NumericExtensions.IsAlmostEqual(rounding, ResourceData.ReadDouble(38832), null)) {
                // This rounds up to a multiple of the rounding step. With a step of 0.5, 2.75
                // becomes 3.0. Rounding is skipped when the step is almost equal to a stored
                // value.
                return Math.Ceiling(length / PlacementProfile.StrutWidthRounding) * PlacementProfile.StrutWidthRounding;
            }

            return length;
        }

        /// <summary>
        /// Determines the hanger family type to place.
        /// </summary>
        private FamilySymbol InitializeHangerType() {
            // An explicit symbol id in the profile takes priority. GetElement followed by the as
            // cast gives null if that element is not a FamilySymbol.
            var hangerType = PlacementProfile.HangerFamilySymbolId;

            if (hangerType == null) {
                if (!IsSingleAttachment) {
                    // The first symbol whose family name matches is chosen, so the order of
                    // Symbols decides between several types of that family.
                    return Symbols.FirstOrDefault(IsMatchingSymbol);
                }

                return GetDefaultSymbol();
            }

            return Document.GetElement(hangerType) as FamilySymbol;
        }

        /// <summary>
        /// Gets the default trapeze hanger symbol.
        /// </summary>
        /// <returns></returns>
        protected FamilySymbol GetDefaultSymbol() => null;

        /// <summary>
        /// Retrieves the strut length parameter value.
        /// </summary>
        double GetHorizontalBoardParameterValue() => RevitExtensions2.GetParameterValueOrDefault<double>(
                Hanger,
                StringResource.ReadString(180252),
                ResourceData.ReadDouble(38840),
                (ParameterScope)ResourceData.ReadInt32(38848));

        /// <summary>
        /// Writes the strut length, rounded to the configured increment unless <paramref name="skipRounding"/> is set.
        /// </summary>
        double UpdateHorizontalBoardParameter(
            double value,
            bool skipRounding) {
            // This uses the same rounding rule as CalculateSpacing, applied here unless
            // skipRounding is set.
            double rounding = PlacementProfile.StrutWidthRounding;

            if (!NumericExtensions.IsAlmostEqual(rounding, ResourceData.ReadDouble(38852), null)) {
                if (!skipRounding) {
                    value = Math.Ceiling(value / PlacementProfile.StrutWidthRounding) * PlacementProfile.StrutWidthRounding;
                }
            }

            RevitExtensions2.SetParameterValue(
                Hanger,
                StringResource.ReadString(180252),
                value,
                ResourceData.ReadInt32(38860) != 0,
                (ParameterScope)ResourceData.ReadInt32(38864));

            // The written value is returned, but BuildRods ignores it.
            return value;
        }

        /// <summary>
        /// Updates the hanger rod sizes.
        /// </summary>
        /// <param name="index">The index of the hanger rod to update.</param>
        /// <param name="size">The size of the hanger rod.</param>
        void UpdateHangerRodSize(int index, double size) {
            // One stored index maps to an unindexed parameter name; every other index is formatted
            // into the name.
            string parameterName = index == ResourceData.ReadInt32(38868)
                ? StringResource.ReadString(180340)
                : string.Format(StringResource.ReadString(180295), index);

            RevitExtensions2.SetParameterValue(
                Hanger,
                parameterName,
                size,
                ResourceData.ReadInt32(38872) != 0,
                (ParameterScope)ResourceData.ReadInt32(38876));
        }

        /// <summary>
        /// Updates the strut size flags of a tier.
        /// </summary>
        void UpdateStrutClip(
            int index,
            TrapezeHangerStrutSize strutSize) {
            // Four flags per tier, each true only when the strut size equals its own stored value.
            RevitExtensions2.SetParameterValue(
                Hanger,
                string.Format(StringResource.ReadString(180359), index),
                (int)strutSize == ResourceData.ReadInt32(38880),
                ResourceData.ReadInt32(38884) != 0,
                (ParameterScope)ResourceData.ReadInt32(38888));

            RevitExtensions2.SetParameterValue(
                Hanger,
                string.Format(StringResource.ReadString(180390), index),
                (int)strutSize == ResourceData.ReadInt32(38892),
                ResourceData.ReadInt32(38896) != 0,
                (ParameterScope)ResourceData.ReadInt32(38900));

            RevitExtensions2.SetParameterValue(
                Hanger,
                string.Format(StringResource.ReadString(180425), index),
                (int)strutSize == ResourceData.ReadInt32(38904),
                ResourceData.ReadInt32(38908) != 0,
                (ParameterScope)ResourceData.ReadInt32(38912));

            RevitExtensions2.SetParameterValue(
                Hanger,
                string.Format(StringResource.ReadString(180462), index),
                (int)strutSize == ResourceData.ReadInt32(38916),
                ResourceData.ReadInt32(38920) != 0,
                (ParameterScope)ResourceData.ReadInt32(38924));
        }

        /// <summary>
        /// Updates the strut type flags of a tier.
        /// </summary>
        void UpdateThreadingSurface(
            int index,
            StrutType strutType) {
            // Two flags per tier, each set from a comparison of the strut type with a stored
            // value.
            RevitExtensions2.SetParameterValue(
                Hanger,
                string.Format(StringResource.ReadString(180497), index),
                (int)strutType == ResourceData.ReadInt32(38928),
                ResourceData.ReadInt32(38932) != 0,
                (ParameterScope)ResourceData.ReadInt32(38936));

            RevitExtensions2.SetParameterValue(
                Hanger,
                string.Format(StringResource.ReadString(180532), index),
                (int)strutType == ResourceData.ReadInt32(38940),
                ResourceData.ReadInt32(38944) != 0,
                (ParameterScope)ResourceData.ReadInt32(38948));
        }

        /// <summary>
        /// Updates the hardware size flags.
        /// </summary>
        /// <param name="hardwareSize">
        /// The hardware size of the hanger.
        /// </param>
        void UpdateHardwareSize(HardwareSize hardwareSize) {
            // Three flags. A hardware size that matches none of the stored values leaves all three
            // false.
            RevitExtensions2.SetParameterValue(
                Hanger,
                StringResource.ReadString(180567),
                (int)hardwareSize == ResourceData.ReadInt32(38952),
                ResourceData.ReadInt32(38956) != 0,
                (ParameterScope)ResourceData.ReadInt32(38960));

            RevitExtensions2.SetParameterValue(
                Hanger,
                StringResource.ReadString(180606),
                (int)hardwareSize == ResourceData.ReadInt32(38964),
                ResourceData.ReadInt32(38968) != 0,
                (ParameterScope)ResourceData.ReadInt32(38972));

            RevitExtensions2.SetParameterValue(
                Hanger,
                StringResource.ReadString(180645),
                (int)hardwareSize == ResourceData.ReadInt32(38976),
                ResourceData.ReadInt32(38980) != 0,
                (ParameterScope)ResourceData.ReadInt32(38984));
        }

        /// <summary>
        /// Determines if the symbol belongs to the trapeze family for the current rod count.
        /// </summary>
        private bool IsMatchingSymbol(FamilySymbol symbol) {
            // string.Equals here is ordinal and case-sensitive, so the family name must match the
            // formatted name exactly.
            return symbol.FamilyName.Equals(
                string.Format(StringResource.ReadString(180684), PlacementSymbolId));
        }
    }
}
