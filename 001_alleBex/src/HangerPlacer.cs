/*
 * Places one hanger along a run and moves it off clashes by changing a shared RodState (rod
 * length, stretch along the rod, movement along the run) until IsPositionClear accepts the
 * position or the profile limits run out. ApplyRodLength first gets an allowed length from
 * CalculateRodLength and stores it. ResolveClash reads the current clash from Clashes, chooses a
 * direction and hands off to MoveAlongRun or CheckClashElement. AdjustVertically and MoveAlongRun
 * step Adjustment by profile intervals. RodTopPoint is recomputed from Adjustment on every read,
 * so each step moves the point being tested.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.HangerPlacement;
using System;
using System.Linq;

namespace alleBex
{
    internal sealed partial class HangerPlacer
    {
        private const double MinimumMaxRodLength = 500d;


        private readonly Document _document;
        private readonly View3D _view;
        private readonly bool _isSingleRodHanger;
        /// <summary>
        /// Starts from a resource value and is replaced by ApplyRodLength whenever
        /// CalculateRodLength returns a length; ResetDeformation passes the current value to
        /// Adjustment.
        /// </summary>
        private double _allowedRodLength = ResourceData.ReadDouble(38172);
        private readonly Element _hanger;

        public Document Document => _document ;
        public View3D View => _view;
        public Document LinkedModelDocument { get; set; }
        public RunLayout Placement { get; set; }

        public HangerFamiliesConfigurationProfileBase Profile { get; set; }

        public HangerPlacementConfigurationData Config { get; set; } = default!;

        public Level[] Levels { get; }
        public ClashTest Clashes { get; }

        public RodState Adjustment { get; }

        /// <summary>
        /// Maximum allowed rod length for the specific installation.
        /// </summary>
        public double AllowedRodLength { get => _allowedRodLength; set => _allowedRodLength = value; }

        /// <summary>
        /// Not cached: each read applies the current Adjustment to Placement.CenterPoint through
        /// Rod, so changing Stretch or Movement moves this point at once.
        /// </summary>
        public XYZ RodTopPoint => Rod.GetOffsetPoint(Adjustment, Placement.CenterPoint);

        private bool _skipAdjustment = false;

        /// <summary>
        /// When set, AdjustVertically skips its stepping loop and MoveAlongRun returns before
        /// moving at all.
        /// </summary>
        public bool SkipAdjustment { get => _skipAdjustment; set => _skipAdjustment = value; }

        /// <summary>
        /// Clashes and Adjustment are created new here, so each placer keeps its own clash and
        /// adjustment state; the rod is supplied separately from the placement.
        /// </summary>
        public HangerPlacer(HangerPlacementBase placement, BeamOffset rod)
        {
            _document = placement.Document;
            _view = placement.ClashDetectionView;
            LinkedModelDocument = placement.LinkedModelDocument;
            Placement = placement.PlacementFamily;
            Profile = placement.PlacementProfile;
            Config = placement.PlacementConfiguration;
            // Single-rod status depends only on how many rod positions the placement has, compared
            // with a count read from resources.
            _isSingleRodHanger = placement.RodPositions.Length == ResourceData.ReadInt32(38180);
            _hanger = placement.Hanger;
            // Stored as a delegate, so the width is read when AdjustVertically calls it, not when
            // the placer is built.
            GetHangerWidth = placement.GetBeamOffset;
            Levels = placement.Levels;
            Rod = rod;
            Clashes = new ClashTest();
            Adjustment = new RodState();
        }
        /// <summary>
        /// Indicate if the hanger has a single rod
        /// </summary>
        public bool IsSingleRodHanger => _isSingleRodHanger;
        public Element Hanger => _hanger;
        public Func<double> GetHangerWidth { get; }

        public BeamOffset Rod { get; set; }

        /// <summary>
        /// Returns null when no upper reference can be found. Structure options return a fixed pair
        /// without geometry; the reference-plane option measures up to the upper floor; the other
        /// options use the level after the nearest one.
        /// </summary>
        public static (double allowedLength, bool isSingleRod)? CalculateRodLength(Document document, Level[] levels, HangerPlacementConfigurationData placementConfig, XYZ rodPoint)
        {
            var option = placementConfig.RodLengthOption;
            if (option is RodLengthOption.ToStructureAbove or RodLengthOption.ToStructureLink)
            {
                return (ResourceData.ReadDouble(37416), ResourceData.ReadInt32(37424) != 0);
            }

            // Item3 of the nearest-level result is used as an index into levels, and the entry
            // after it is treated as the level above.
            var level = RevitExtensions2.GetNearestLevel(document, rodPoint, levels);
            var upperLevelInd = level.Item3;
            double allowed;
            if (option == RodLengthOption.ToReferencePlane)
            {
                var ff = placementConfig.FindUpperFloor(document);
                if (ff is null)
                    return default;
                // Distance from the upper floor's plane to the flattened rod point, minus the rod
                // point's own height.
                allowed = RevitExtensions2.GetPlaneDistance(ff.GetPlane(), RevitExtensions2.Flatten(rodPoint)) - rodPoint.Z;
            }
            else
            {
                // Both a negative index and a nearest level with no entry after it lead to null.
                if (upperLevelInd >= 0 && (upperLevelInd + 1 < levels.Length))
                {
                    // Example: level above at 3000, BelowLevelOffset 200, rod point Z 2500 gives
                    // 300 for DistanceBelowLevelAbove and 500 for the other level option.
                    allowed = (option == RodLengthOption.DistanceBelowLevelAbove ?
                        levels[upperLevelInd + 1].Elevation - placementConfig.BelowLevelOffset - rodPoint.Z :
                        levels[upperLevelInd + 1].Elevation - rodPoint.Z);
                }
                else
                {
                    return default;
                }
            }
            return (allowed, ResourceData.ReadInt32(37452) != 0);
        }

        /// <summary>
        /// Uses RodTopPoint, so the result depends on the Adjustment state at the time of the call.
        /// The computed length goes into both AllowedRodLength and Adjustment.RodLength.
        /// </summary>
        public bool ApplyRodLength()
        {
            Logger2.Instance.LogDebug(StringResource.ReadString(177830));

            var result = CalculateRodLength(Document, Levels, Config, RodTopPoint);
            if (result.HasValue)
            {
                var (length, isFixedLength) = result.Value;
                AllowedRodLength = length;
                Adjustment.RodLength = length;
                Logger2.Instance.LogDebug(string.Format(StringResource.ReadString(177889), length));
                Logger2.Instance.LogDebug(string.Format(StringResource.ReadString(177940), isFixedLength));
                // Further adjustment runs when the profile enables collision adjustment or the
                // calculation reports a fixed length.
                if (Profile.CollisionAdjustmentEnabled | isFixedLength)
                {
                    Logger2.Instance.LogDebug(StringResource.ReadString(177993));
                    AdjustRodLength(isFixedLength);
                }
                return ResourceData.ReadInt32(37456) != 0;
            }

            Logger2.Instance.LogDebug(StringResource.ReadString(178030));
            // With no upper reference, the rod is sized to reach Z = 0: a top point at Z 1200
            // gives a length of -1200.
            Adjustment.RodLength = -RodTopPoint.Z;
            return ResourceData.ReadInt32(37460) != 0;
        }

        private bool ResolveClash(bool forceForward)
        {
            Logger2.Instance.LogDebug(string.Format(StringResource.ReadString(178257), forceForward));

            // With bidirectional movement, direction depends on how far the hanger is from the run
            // start; otherwise it comes from a resource flag. forceForward can only add forward
            // movement.
            bool moveForward = (Profile.AllowBidirectionalMovement
                ? ((Placement.DistanceFromStart > ResourceData.ReadDouble(37740) ? 1 : 0) == ResourceData.ReadInt32(37748))
                : ResourceData.ReadInt32(37752) != 0) | forceForward;

            Line clashLine = Clashes.CurrentLine;
            // With no clash line, the choice comes from a resource flag; otherwise it depends on
            // whether the clash line origin lies within a tolerance of the placement center.
            bool atRodLocation = clashLine is null
                ? ResourceData.ReadInt32(37756) != 0
                : (RevitExtensions2.AreClose(clashLine.Origin, Placement.CenterPoint, ResourceData.ReadDouble(37760)) ? 1 : 0) == ResourceData.ReadInt32(37768);

            if (atRodLocation)
            {
                Clashes.HasClash = ResourceData.ReadInt32(37772) != 0;
                Clashes.IsLinked = ResourceData.ReadInt32(37776) != 0;
                Clashes.IsHanger = ResourceData.ReadInt32(37780) != 0;
                return MoveAlongRun(moveForward);
            }

            if (Clashes.CurrentLine != null && CheckClashElement())
            {
                // When moving backward and Movement has reached the start distance minus a margin,
                // the method calls itself with a direction flag from resources. It then checks the
                // absolute movement against CollisionAdjustmentMovementMaximum.
                if (!moveForward && Adjustment.Movement >= Placement.DistanceFromStart - ResourceData.ReadDouble(37784))
                {
                    if (ResolveClash(ResourceData.ReadInt32(37792) != 0))
                    {
                        return (Math.Abs(Adjustment.Movement) <= Profile.CollisionAdjustmentMovementMaximum ? 1 : 0) == ResourceData.ReadInt32(37796);
                    }
                    return ResourceData.ReadInt32(37800) != 0;
                }

                bool resolved = ResourceData.ReadInt32(37804) != 0;
                if (!moveForward)
                {
                    // Backward moves count as resolved only while the shifted position stays above
                    // a threshold. For example, DistanceFromStart 400 and Movement -450 give -50,
                    // which is then compared with that threshold.
                    resolved = Placement.DistanceFromStart + Adjustment.Movement > ResourceData.ReadDouble(37808);
                }
                Clashes.HasClash = ResourceData.ReadInt32(37816) != 0;
                Clashes.IsLinked = ResourceData.ReadInt32(37820) != 0;
                // Keeps the hanger flag only when the clash was counted as resolved.
                Clashes.IsHanger &= resolved;
                Adjustment.RodLength = ResourceData.ReadDouble(37824);
                return resolved;
            }

            Clashes.HasClash = ResourceData.ReadInt32(37832) != 0;
            Clashes.IsLinked = ResourceData.ReadInt32(37836) != 0;
            Clashes.IsHanger = ResourceData.ReadInt32(37840) != 0;
            return MoveAlongRun(moveForward);
        }

        private bool AdjustVertically()
        {
            Logger2.Instance.LogDebug(StringResource.ReadString(178495));

            // Example: starting at 0 with interval 25 and MaximumVerticalMovement 100, stretches
            // 0, 25, 50, 75 and 100 are tried, as long as stretch plus hanger width stays within
            // MaximumVerticalSpace.
            Adjustment.Stretch = ResourceData.ReadDouble(37856);
            if (!SkipAdjustment && Rod.LineStart != null)
            {
                double hangerWidth = GetHangerWidth();
                while (Adjustment.Stretch <= Profile.MaximumVerticalMovement && Adjustment.Stretch + hangerWidth <= Profile.MaximumVerticalSpace)
                {
                    if (IsPositionClear())
                    {
                        Logger2.Instance.LogDebug(StringResource.ReadString(178528));
                        return ResourceData.ReadInt32(37864) != 0;
                    }
                    Adjustment.Stretch += Profile.VerticalMovementInterval;
                    Logger2.Instance.LogDebug(string.Format(StringResource.ReadString(178569), Profile.VerticalMovementInterval));
                    Logger2.Instance.LogDebug(string.Format(StringResource.ReadString(178598), RodTopPoint));
                }
            }

            // Without a clear position, rod length and movement are both reset before returning.
            Adjustment.RodLength = ResourceData.ReadDouble(37868);
            Adjustment.Movement = ResourceData.ReadDouble(37876);
            Logger2.Instance.LogDebug(StringResource.ReadString(178637));
            return ResourceData.ReadInt32(37884) != 0;
        }

        private bool MoveAlongRun(bool moveForward)
        {
            Logger2.Instance.LogDebug(StringResource.ReadString(178666));

            // Exits before moving when one interval back from the current distance is not above
            // the threshold.
            if (SkipAdjustment || Placement.DistanceFromStart - Profile.CollisionAdjustmentMovementInterval <= ResourceData.ReadDouble(37888))
            {
                Logger2.Instance.LogDebug(StringResource.ReadString(178691));
                return ResourceData.ReadInt32(37896) != 0;
            }

            Logger2.Instance.LogInfo(StringResource.ReadString(178851));
            // Example: starting from Movement 0 with interval 50 and maximum 200, offsets up to
            // ±200 are tested; the next step, 250, ends the loop.
            while (Placement.DistanceFromStart + Adjustment.Movement > ResourceData.ReadDouble(37904) && Math.Abs(Adjustment.Movement) <= Profile.CollisionAdjustmentMovementMaximum)
            {
                if (IsPositionClear())
                {
                    return ResourceData.ReadInt32(37900) != 0;
                }
                Adjustment.Movement = moveForward
                    ? Adjustment.Movement + Profile.CollisionAdjustmentMovementInterval
                    : Adjustment.Movement - Profile.CollisionAdjustmentMovementInterval;
                Logger2.Instance.LogDebug(string.Format(StringResource.ReadString(178904), Profile.CollisionAdjustmentMovementInterval));
                Logger2.Instance.LogDebug(string.Format(StringResource.ReadString(178598), RodTopPoint));
            }

            // No clear position was found, so the run offset is reset before returning.
            Adjustment.Movement = ResourceData.ReadDouble(37912);
            Logger2.Instance.LogDebug(StringResource.ReadString(178637));
            return ResourceData.ReadInt32(37920) != 0;
        }

        private Element GetElementAtPosition()
        {
            // The shifted position along the run is used both to evaluate the point and to match a
            // wire.
            double distance = Placement.DistanceFromStart + Adjustment.Movement;
            XYZ point = Placement.Branch.Line.Evaluate(distance, ResourceData.ReadInt32(37944) != 0);

            // Searches the placement elements of every run on the branch and takes the first one
            // the span and hit test accept.
            Wire wire = Placement.Branch.Runs
                .Select(branch => branch.PlacementData)
                .SelectMany(source => source.Elements)
                .ToArray()
                .FirstOrDefault(w => w.IsWithinSpan(distance)
                    ? (w.HitTest(distance) ? 1 : 0) == ResourceData.ReadInt32(105932)
                    : ResourceData.ReadInt32(105936) != 0);
            if (wire == null)
            {
                return null;
            }

            // Returns the element connected at the connector nearest the point, or that
            // connector's owner when nothing is attached. Gives null when there is no wire or no
            // connector.
            return RevitExtensions2.GetConnectors(wire.Element.RevitElement, Array.Empty<ConnectorType>())
                .Select(connector => (point: connector.Origin, element: RevitExtensions2.GetConnectedElement(connector) ?? connector.Owner))
                .OrderBy(pair => pair.point.DistanceTo(point))
                .Select(pair => pair.element)
                .FirstOrDefault();
        }

        private bool CheckClashElement()
        {
            Logger2.Instance.LogDebug(StringResource.ReadString(179337));

            // A clash with another hanger family instance is passed to ResolveHangerClash instead
            // of being measured.
            Clashes.IsHanger = RevitExtensions.IsHangerFamilyInstance(Clashes.Current);
            if (Clashes.IsHanger)
            {
                return ResolveHangerClash();
            }

            double width = RevitExtensions2.GetSizeValue(Clashes.Current, ResourceData.ReadInt32(38020) != 0, ResourceData.ReadInt32(38024) != 0, ResourceData.ReadDouble(38028), ResourceData.ReadInt32(38036) != 0);
            // Only clash elements wider than a resource threshold shift the hanger; narrower ones
            // reset Movement.
            if (width > ResourceData.ReadDouble(38040))
            {
                Line runLine = Placement.Branch.Line;
                double rodParameter = runLine.Project(RodTopPoint).Parameter;
                // Example: rod parameter 1000, clash origin parameter 1200, and width divided by
                // the resource divisor equal to 50 give a clash parameter of 1150 and a gap of
                // 150. With Clearance 20, Movement drops by 170.
                double clashParameter = runLine.Project(Clashes.CurrentLine.Origin).Parameter - width / ResourceData.ReadDouble(38048);
                double gap = Math.Abs(rodParameter - clashParameter);
                // The gap is taken as an absolute value, so the hanger always moves toward the run
                // start, whichever side the clash is on.
                Adjustment.Movement -= gap + Profile.Clearance;
                Logger2.Instance.LogDebug(string.Format(StringResource.ReadString(179400), Adjustment.Movement));
                return ResourceData.ReadInt32(38056) != 0;
            }

            Adjustment.Movement = ResourceData.ReadDouble(38060);
            return ResourceData.ReadInt32(38068) != 0;
        }

        private bool ResetDeformation()
        {
            // Resets deformation from the current AllowedRodLength, so the value ApplyRodLength
            // set is used again.
            Adjustment.SetDeformation(AllowedRodLength, ResourceData.ReadDouble(38120), ResourceData.ReadDouble(38128));
            return ResourceData.ReadInt32(38136) != 0;
        }

        /// <summary>
        /// AdjustVertically runs only when ResetDeformation's result permits it.
        /// </summary>
        private bool ResetAndAdjustVertically()
        {
            if (ResetDeformation())
            {
                return AdjustVertically();
            }
            return ResourceData.ReadInt32(38140) != 0;
        }

        /// <summary>
        /// Same chain as ResetAndAdjustVertically, but it continues with MoveAlongRun in the given
        /// direction.
        /// </summary>
        private bool ResetAndMoveAlongRun(bool moveForward)
        {
            if (ResetDeformation())
            {
                return MoveAlongRun(moveForward);
            }
            return ResourceData.ReadInt32(38144) != 0;
        }
    }
}
