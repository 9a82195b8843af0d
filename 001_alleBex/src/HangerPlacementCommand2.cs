/*
 * Lets the user pick fabrication parts, then places hangers along each connected run of those
 * parts inside one transaction run from a progress dialog. ExecuteCommand loads the hanger and
 * family configuration, validates the specifications and builds the specification lookup before
 * AddHangers runs, because GetHangerSpec throws when a key is missing. AddHangers repeatedly
 * chooses a start part, and ProcessRun walks the run depth-first through end connectors and then
 * branch connectors, carrying spacing already used and placement flags forward in PartPlacement.
 * PlaceHangersAlongPart steps along each part at the specification spacing, avoids spans taken by
 * existing hangers, and can shift hangers back to clear clashes. The processed set, error set and
 * lookup are instance state shared by all of these.
 */
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using alleBex.Mechanical.Revit.HangerPlacement;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace alleBex
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed partial class HangerPlacementCommand2 : ExternalCommandBase
    {
        private const string DistanceFormat = "N5";

        private HangerConfigurationData hangerConfig;
        private System.Drawing.Color clashHighlightColor;
        private FabricationConfiguration fabConfig;
        private ProgressTrackerDialog progressDialog;
        private Level[] allLevels;
        /// <summary>
        /// Starts empty so the Length comparison in AddHangers is valid before ExecuteCommand
        /// assigns the selection.
        /// </summary>
        private ElementId[] selectedPartIdsToProcess = Array.Empty<ElementId>();
        /// <summary>
        /// A part id is added the first time hanger creation throws on it; HashSet.Add returning
        /// false keeps each part to one log entry. ExecuteCommand reports and copies these ids at
        /// the end.
        /// </summary>
        private readonly HashSet<ElementId> partIdsWithPlacementErrors = new HashSet<ElementId>();
        /// <summary>
        /// Read by GetHangerSpec to choose the insulation flag in the lookup key.
        /// </summary>
        private readonly HashSet<ElementId> partHasInsulation = new HashSet<ElementId>();
        /// <summary>
        /// Drives the main loop and the progress bar; MarkProcessed only adds selected ids, so its
        /// count never exceeds the selection length.
        /// </summary>
        private readonly HashSet<ElementId> isHangerPlacedOrAlreadyConsidered = new HashSet<ElementId>();
        private readonly Dictionary<ElementId, bool> canHaveHangerCache = new Dictionary<ElementId, bool>();
        /// <summary>
        /// Keyed by GetDictKey; each value pairs a specification with a service button and the
        /// integer passed alongside it to FabricationPart.CreateHanger.
        /// </summary>
        private readonly Dictionary<string, (HangerSpecificationData, (FabricationServiceButton, int))> hangerSpecLookup =
            new Dictionary<string, (HangerSpecificationData, (FabricationServiceButton, int))>();

        /// <summary>
        /// Each value is a distinct bit so conditions combine with |=; HasCondition maps each
        /// begin/end pair to the end, joint or branch distance of the specification.
        /// </summary>
        [Flags]
        private enum PlacementCondition
        {
            None = 0,
            BeginSpacing = 1,
            EndSpacing = 2,
            BeginJointSpacing = 4,
            EndJointSpacing = 8,
            BeginBranchSpacing = 16,
            EndBranchSpacing = 32,
        }

        protected override string ButtonText => "Add Hangers";

        protected override string DisplayName =>
            string.Format("Add hangers using the settings from {0}", new HangerConfigurationCommand().CommandName);

        public override string HelpUrl => StringResource.ReadString(282826);

        public override Stream IconResource =>
            ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), StringResource.ReadString(282939));

        private HangerConfigurationData HangerConfig { get => this.hangerConfig; set => this.hangerConfig = value; }

        private System.Drawing.Color ClashHighlightColor { get => this.clashHighlightColor; set => this.clashHighlightColor = value; }

        private FabricationConfiguration FabConfig { get => this.fabConfig; set => this.fabConfig = value; }

        private ElementId[] SelectedPartIdsToProcess { get => this.selectedPartIdsToProcess; set => this.selectedPartIdsToProcess = value; }

        private HashSet<ElementId> PartIdsWithPlacementErrors => this.partIdsWithPlacementErrors;

        private HashSet<ElementId> PartHasInsulation => this.partHasInsulation;

        private HashSet<ElementId> IsHangerPlacedOrAlreadyConsidered => this.isHangerPlacedOrAlreadyConsidered;

        private ProgressTrackerDialog ProgressDialog { get => this.progressDialog; set => this.progressDialog = value; }

        private Level[] AllLevels { get => this.allLevels; set => this.allLevels = value; }

        private Dictionary<ElementId, bool> CanHaveHangerCache => this.canHaveHangerCache;

        private Dictionary<string, (HangerSpecificationData, (FabricationServiceButton, int))> HangerSpecLookup => this.hangerSpecLookup;

        /// <summary>
        /// Returns early with a stored result when no fabrication part was picked, and another when
        /// the dialog ends cancelled; the clash colour is rebuilt from the integer ARGB value
        /// stored in the families configuration.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var uiDocument = commandData.Application.ActiveUIDocument;
            var document = uiDocument.Document;
            this.HangerConfig = RevitConfigurationExtensions.LoadConfiguration<HangerConfigurationData>(document);
            var familiesConfig = RevitConfigurationExtensions.LoadConfiguration<HangerFamiliesConfigurationData>(document);
            this.ClashHighlightColor = System.Drawing.Color.FromArgb(familiesConfig.ClashColor);
            this.FabConfig = FabricationConfiguration.GetFabricationConfiguration(document);

            // No extra predicates are given, so picking is limited only by the two built-in
            // categories read from resources.
            var filter = new CategorySelectionFilter(Array.Empty<Predicate<Element>>());
            var categories = new[]
            {
                (BuiltInCategory)ResourceData.ReadInt32(59220),
                (BuiltInCategory)ResourceData.ReadInt32(59228),
            };
            filter.FilterCategories = categories.ToSet();
            var selectedElements = ElementPicker.PickElements(
                filter,
                uiDocument,
                ResourceData.ReadInt32(59232) != 0,
                "Select the fabrication parts to add hangers to",
                ResourceData.ReadInt32(59236) != 0);

            // Picked elements that are not FabricationPart instances are dropped here.
            var parts = selectedElements.OfType<FabricationPart>().ToArray();
            if (!parts.Any())
            {
                Dialogs.ShowNotice("No fabrication parts were selected.", null);
                return (Result)ResourceData.ReadInt32(59240);
            }

            this.SelectedPartIdsToProcess = RevitExtensions2.ToElementIds(parts).ToArray();
            this.ProgressDialog = new ProgressTrackerDialog();
            this.AllLevels = RevitExtensions2.GetSortedLevels(document);

            var clashMode = this.HangerConfig.CollisionAdjustmentEnabled ? "with clash detection" : "without clash detection";
            // The progress maximum is the selection count scaled by a stored factor. Inside Run, a
            // failed validation or lookup build cancels the dialog before any transaction is
            // opened.
            var progressResult = this.ProgressDialog
                .SetTitle(this.CommandName)
                .SetProgressValue((int)(this.SelectedPartIdsToProcess.Length * ResourceData.ReadDouble(59244)))
                .SetInfo(string.Format("Adding hangers to {0} part(s) {1}", parts.Length, clashMode.ToLowerInvariant()))
                .Run(dialog =>
                {
                    if (!this.ValidateSpecifications() || !this.BuildHangerSpecLookup(parts))
                    {
                        dialog.Cancel();
                        return;
                    }

                    dialog.UpdateElapsedTime();
                    // All hanger creation and deletion happens in this single transaction, which
                    // the Manual transaction mode requires.
                    RevitExtensions2.Transact(document, this.CommandName, () =>
                    {
                        this.AddHangers(parts);
                        dialog.ReportProgress(
                            this.SelectedPartIdsToProcess.Length,
                            string.Format("Hangers added. Use {0} to review them.", new PropertiesGridCommand().CommandName));
                    });
                });

            // The dialog result is compared with a stored value; on a match the user is told the
            // operation was cancelled.
            if ((int)progressResult == ResourceData.ReadInt32(59252))
            {
                Dialogs.ShowWarning("The operation was cancelled.", null);
                return (Result)ResourceData.ReadInt32(59256);
            }

            // Failed part ids are joined with a stored separator, logged, copied to the clipboard
            // and counted in a warning.
            if (this.PartIdsWithPlacementErrors.Any())
            {
                var ids = string.Join(StringResource.ReadString(19510), this.PartIdsWithPlacementErrors);
                Logger2.Instance.LogError(string.Concat(StringResource.ReadString(282996), ids));
                System.Windows.Forms.Clipboard.SetText(ids);
                Dialogs.ShowWarning(
                    string.Format(
                        "{0} could not place hangers on {1} part(s). Their ids were copied to the clipboard.",
                        this.CommandName,
                        this.PartIdsWithPlacementErrors.Count),
                    this.CommandName);
            }

            return (Result)ResourceData.ReadInt32(59260);
        }

        /// <summary>
        /// Orders pending parts by size, largest first, then by origin X, Y and Z so the start
        /// order does not depend on selection order.
        /// </summary>
        private void AddHangers(FabricationPart[] parts)
        {
            // The query is deferred, so each later enumeration re-runs IsPartPending and leaves
            // out parts marked processed since the last pass.
            var orderedParts = parts
                .Where(this.IsPartPending)
                .OrderByDescending(this.HangerConfig.GetPartSize)
                .ThenBy(part => part.Origin.X)
                .ThenBy(part => part.Origin.Y)
                .ThenBy(part => part.Origin.Z);

            // Ends once every selected id is in the processed set; each pass depends on ProcessRun
            // or ShouldProcess marking parts through MarkProcessed.
            while (this.SelectedPartIdsToProcess.Length > this.IsHangerPlacedOrAlreadyConsidered.Count)
            {
                // Tries both connector rules of FindStartPlacement in turn, with the flags read
                // from resources.
                var placement = FindStartPlacement(orderedParts, ResourceData.ReadInt32(59264) != 0) ??
                    FindStartPlacement(orderedParts, ResourceData.ReadInt32(59268) != 0);
                if (placement == null)
                {
                    // With no start found by either rule, the first pending part is used with its
                    // own connector pair as start and end.
                    var firstPart = orderedParts.First();
                    RevitExtensions2.TryGetConnectorPair(firstPart, out var firstConnector, out var secondConnector, null);
                    placement = new PartPlacement
                    {
                        Part = firstPart,
                        StartConnector = firstConnector,
                        EndConnector = secondConnector,
                    };
                }

                // A stored condition is added to every run start before the walk begins.
                placement.PlacementConditions |= (PlacementCondition)ResourceData.ReadInt32(59272);
                if (this.ShouldProcess(placement.Part))
                {
                    Logger2.Instance.LogDebug(StringResource.ReadString(283051));
                    this.ProcessRun(placement, parts);
                }
            }
        }

        /// <summary>
        /// Skips null parts, parts outside the selection and parts already counted, so progress
        /// reports the number of distinct selected parts handled.
        /// </summary>
        private void MarkProcessed(FabricationPart part)
        {
            if (part == null ||
                !this.SelectedPartIdsToProcess.Contains(part.Id) ||
                this.IsHangerPlacedOrAlreadyConsidered.Contains(part.Id))
            {
                return;
            }

            this.IsHangerPlacedOrAlreadyConsidered.Add(part.Id);
            this.ProgressDialog.ReportProgress(this.IsHangerPlacedOrAlreadyConsidered.Count);
        }

        /// <summary>
        /// The selector closes over firstConnector and secondConnector, which the loop reassigns
        /// through out parameters, so each call sees the current part's pair. One rule picks a
        /// connector with no references; the other picks a connector joined to a fabrication part
        /// outside the given parts. The ids to exclude are taken once, when the method is called.
        /// </summary>
        private static PartPlacement FindStartPlacement(IEnumerable<FabricationPart> parts, bool preferFreeConnector)
        {
            Connector firstConnector = null;
            Connector secondConnector = null;
            var excludedIds = RevitExtensions2.ToElementIds(parts).ToArray();

            Func<Connector> selectConnector;
            if (preferFreeConnector)
            {
                selectConnector = () => new[] { firstConnector, secondConnector }
                    .FirstOrDefault(connector => connector.AllRefs.IsEmpty);
            }
            else
            {
                selectConnector = () =>
                {
                    foreach (var connector in new[] { firstConnector, secondConnector })
                    {
                        var connectedPart = RevitExtensions2.FindConnectedConnector(connector)?.Owner as FabricationPart;
                        if (connectedPart != null && !excludedIds.Contains(connectedPart.Id))
                        {
                            return connector;
                        }
                    }

                    return null;
                };
            }

            foreach (var part in parts)
            {
                if (RevitExtensions2.TryGetConnectorPair(part, out firstConnector, out secondConnector, null))
                {
                    var connector = selectConnector();
                    if (connector != null)
                    {
                        // The end connector is the pair partner of the chosen one, so the walk
                        // moves away from the chosen end.
                        return new PartPlacement
                        {
                            Part = part,
                            StartConnector = connector,
                            EndConnector = part != null ? RevitExtensions2.GetPairedConnector(part, connector, null) : null,
                        };
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Stops on a null placement, an already processed part, or a part that is not in the
        /// selection array. The walk is depth-first: the following straight run is finished before
        /// the branches of the current part are started.
        /// </summary>
        private void ProcessRun(PartPlacement placement, IList<FabricationPart> parts)
        {
            var part = placement?.Part;
            if (part == null ||
                this.IsHangerPlacedOrAlreadyConsidered.Contains(placement.Part.Id) ||
                !parts.Any(item => item.Id == placement.Part.Id))
            {
                return;
            }

            // With no following placement an empty one is used, and an end joined to an exempt
            // part or a hanger adds a stored condition to the current placement.
            var next = FindNextPlacement(
                placement.EndConnector,
                ResourceData.ReadDouble(59276),
                (PlacementCondition)ResourceData.ReadInt32(59284));
            if (next == null)
            {
                next = new PartPlacement();
                var connectedElement = placement.EndConnector == null ? null : RevitExtensions2.GetConnectedElement(placement.EndConnector);
                var connectedPart = connectedElement as FabricationPart;
                if (connectedPart != null && (IsHangerExempt(connectedPart) || connectedPart.IsAHanger()))
                {
                    placement.PlacementConditions |= (PlacementCondition)ResourceData.ReadInt32(59288);
                }
            }

            if (IsConnectedTo(placement, next))
            {
                placement.PlacementConditions |= (PlacementCondition)ResourceData.ReadInt32(59292);
            }

            // A missing following part, or one that is neither straight nor exempt, adds a stored
            // condition to the current placement.
            if (next.StartConnector == null ||
                next.Part == null ||
                (!FabricationPatterns.ContainsPatternId(FabricationPatterns.Straight, next.Part) && !IsHangerExempt(next.Part)))
            {
                placement.PlacementConditions |= (PlacementCondition)ResourceData.ReadInt32(59296);
            }

            Logger2.Instance.LogDebug(string.Concat(new[]
            {
                string.Format(StringResource.ReadString(283096), placement.Part?.Id),
                StringResource.ReadString(283131),
                placement.Part?.ServiceName,
                string.Format(StringResource.ReadString(283150), placement.PlacementConditions),
                string.Format(StringResource.ReadString(283187), placement.LengthConsumedByPreviousPart),
            }));

            // When the following part cannot take hangers, its centerline length replaces the
            // stored default, so spacing can span across it.
            var nextPartLength = ResourceData.ReadDouble(59324);
            if (!this.CanHaveHanger(next.Part))
            {
                nextPartLength = RevitExtensions2.GetCenterlineLength(next.Part, null);
            }

            Logger2.Instance.LogDebug(StringResource.ReadString(283256));
            // The length returned is added to the following part's consumed length so its first
            // hanger continues the spacing. With a spacing of 10 and 3 consumed, its default start
            // becomes 7 unless the stored lower bound is larger.
            var consumedLength = this.PlaceHangersAlongPart(placement, nextPartLength);
            Logger2.Instance.LogDebug(string.Format(StringResource.ReadString(283289), consumedLength));
            next.LengthConsumedByPreviousPart = next.LengthConsumedByPreviousPart + consumedLength;
            this.MarkProcessed(placement.Part);

            // After a non-straight part that is not exempt, or where no hanger has been placed
            // yet, a straight following part gets a stored start condition.
            if (!FabricationPatterns.ContainsPatternId(FabricationPatterns.Straight, placement.Part))
            {
                if (!IsHangerExempt(placement.Part) || !placement.PlacementStarted)
                {
                    if (FabricationPatterns.ContainsPatternId(FabricationPatterns.Straight, next.Part))
                    {
                        next.PlacementConditions |= (PlacementCondition)ResourceData.ReadInt32(59332);
                    }
                }
            }

            // Exempt and straight following parts inherit whether placement has started on this
            // run.
            if (IsHangerExempt(next.Part) || FabricationPatterns.ContainsPatternId(FabricationPatterns.Straight, next.Part))
            {
                next.PlacementStarted = placement.PlacementStarted;
            }

            this.ProcessRun(next, parts);
            // Each branch connector starts its own run through FindNextPlacement, after the main
            // run has been walked.
            foreach (var connector in RevitExtensions2.GetBranchConnectors(placement.Part, null))
            {
                Logger2.Instance.LogDebug(StringResource.ReadString(283338));
                this.ProcessRun(
                    FindNextPlacement(connector, ResourceData.ReadDouble(59336), (PlacementCondition)ResourceData.ReadInt32(59344)),
                    parts);
            }
        }

        /// <summary>
        /// Returns the length from the last hanger to the end of the part, for the next part to
        /// use. A part that cannot take hangers passes the consumed length through, plus its own
        /// length.
        /// </summary>
        private double PlaceHangersAlongPart(PartPlacement placement, double nextPartLength)
        {
            if (!this.CanHaveHanger(placement.Part))
            {
                return placement.LengthConsumedByPreviousPart + RevitExtensions2.GetCenterlineLength(placement.Part, null);
            }

            var (spec, button) = this.GetHangerSpec(placement.Part);
            // A missing specification or button returns a stored length without placing anything.
            if (spec == null || button.Item1 == null)
            {
                return ResourceData.ReadDouble(59348);
            }

            var document = placement.Part.Document;
            var partLength = RevitExtensions2.GetCenterlineLength(placement.Part, null);
            var endIsConnected = ResourceData.ReadInt32(59356) != 0;
            // Hangers already attached at branch connectors are projected onto this part's axis as
            // distance ranges, and new positions inside them are avoided.
            var existingSpans = RevitExtensions2.GetBranchConnectors(placement.Part, null)
                .Select(GetConnectedPart)
                .Where(part => RevitExtensions2.IsValid((Element)part))
                .Where(part => part.IsAHanger())
                .Select(ComputeSpanRange)
                .ToArray();

            // The first position is chosen by priority: branch distance, then end distance, then
            // joint distance (only when larger than a stored threshold), otherwise the rest of the
            // spacing left over from the previous part.
            double currentPosition;
            if (placement.PlacementConditions.HasFlag((PlacementCondition)ResourceData.ReadInt32(59360)))
            {
                currentPosition = spec.BranchDistance;
            }
            else if (placement.PlacementConditions.HasFlag((PlacementCondition)ResourceData.ReadInt32(59364)))
            {
                currentPosition = spec.EndDistance;
            }
            else if (placement.PlacementConditions.HasFlag((PlacementCondition)ResourceData.ReadInt32(59368)) &&
                spec.JointDistance > ResourceData.ReadDouble(59372))
            {
                currentPosition = spec.JointDistance;
            }
            else
            {
                currentPosition = Math.Max(
                    ResourceData.ReadDouble(59380),
                    spec.Spacing - placement.LengthConsumedByPreviousPart);
            }

            var forcePlacement = ResourceData.ReadInt32(59388) != 0;
            // A short part, up to a stored multiple of the end distance, that has a condition from
            // each of two pairs gets one forced hanger. Its length is divided by a stored value
            // and that result is used as the position.
            if (partLength <= spec.EndDistance * ResourceData.ReadDouble(59392) &&
                (HasCondition((PlacementCondition)ResourceData.ReadInt32(59400)) || HasCondition((PlacementCondition)ResourceData.ReadInt32(59404))) &&
                (HasCondition((PlacementCondition)ResourceData.ReadInt32(59408)) || HasCondition((PlacementCondition)ResourceData.ReadInt32(59412))))
            {
                partLength = partLength / ResourceData.ReadDouble(59416);
                endIsConnected = ResourceData.ReadInt32(59424) != 0;
                currentPosition = partLength;
                forcePlacement = ResourceData.ReadInt32(59428) != 0;
            }
            else if (HasCondition((PlacementCondition)ResourceData.ReadInt32(59432)))
            {
                partLength = partLength - spec.BranchDistance;
                endIsConnected = ResourceData.ReadInt32(59436) != 0;
                forcePlacement = ResourceData.ReadInt32(59440) != 0;
            }
            else if (HasCondition((PlacementCondition)ResourceData.ReadInt32(59444)))
            {
                partLength = partLength - spec.EndDistance;
                endIsConnected = ResourceData.ReadInt32(59448) != 0;
                forcePlacement = ResourceData.ReadInt32(59452) != 0;
            }
            else if (HasCondition((PlacementCondition)ResourceData.ReadInt32(59456)))
            {
                partLength = partLength - spec.JointDistance;
                endIsConnected = ResourceData.ReadInt32(59460) != 0;
                forcePlacement = ResourceData.ReadInt32(59464) != 0;
            }

            // A usable length at or below a stored threshold is replaced with a stored value.
            if (partLength <= ResourceData.ReadDouble(59468))
            {
                partLength = ResourceData.ReadDouble(59476);
                endIsConnected = ResourceData.ReadInt32(59484) != 0;
            }

            // The following part's length is capped below one spacing, so the loop can reach past
            // this part's end by less than one spacing plus a stored margin.
            nextPartLength = Math.Min(nextPartLength, spec.Spacing - ResourceData.ReadDouble(59488));
            var endPosition = partLength + nextPartLength + ResourceData.ReadDouble(59496);
            // Unit vector from start to end, used to move clash sample points by the same offset
            // as the hanger.
            var direction = placement.EndConnector.Origin.Subtract(placement.StartConnector.Origin).Normalize();
            var previousPosition = ResourceData.ReadDouble(59504);
            FabricationPart currentHanger = null;

            // Each pass places or skips a hanger at the current position, then advances by one
            // spacing; forcePlacement guarantees a pass even past endPosition and is cleared
            // inside TryAdvanceTo.
            while (forcePlacement || currentPosition < endPosition)
            {
                currentHanger = null;
                if (TryAdvanceTo(previousPosition))
                {
                    CommitCurrentHanger();
                }
                else
                {
                    AdvancePosition();
                    continue;
                }

                var checkedDistance = ResourceData.ReadDouble(59512);
                var clashFound = ResourceData.ReadInt32(59520) != 0;
                var clashingElements = new List<Element>();
                // Clash search: the first pass tests the position as placed, and later passes move
                // it back by the adjustment interval until it is clear or the maximum distance is
                // used up. A positive interval is required so each pass moves.
                if (currentHanger != null && this.HangerConfig.CollisionAdjustmentEnabled)
                {
                    var (points, tolerance) = ElementHelpers.SampleCurvePoints(currentHanger, this.HangerConfig.CollisionAdjustTolerance);
                    if (!points.Any())
                    {
                        AdvancePosition();
                        continue;
                    }

                    var originalPosition = currentPosition;
                    var singlePoint = points.Count == ResourceData.ReadInt32(59524);
                    var firstPass = ResourceData.ReadInt32(59528) != 0;
                    while (checkedDistance <= this.HangerConfig.CollisionAdjustmentMaximum &&
                        this.HangerConfig.CollisionAdjustmentInterval > ResourceData.ReadDouble(59540))
                    {
                        if (firstPass)
                        {
                            firstPass = ResourceData.ReadInt32(59532) != 0;
                        }
                        else if (!TryAdvanceTo(previousPosition))
                        {
                            clashFound = ResourceData.ReadInt32(59536) != 0;
                            break;
                        }

                        var collidingElements = points
                            .Select(point =>
                            {
                                // Sample points are moved along the part axis by the distance the
                                // hanger has shifted back, and each is paired with the vertical
                                // length ComputeRemainingLength allows.
                                var moved = point.Item1.Add(direction.Multiply(currentPosition - originalPosition));
                                return (moved, ComputeRemainingLength(moved, point.Item2));
                            })
                            .SelectMany(point => ElementHelpers.FindElementsAroundPoint(
                                currentHanger,
                                point.Item1,
                                singlePoint,
                                point.Item2,
                                tolerance,
                                CanPlaceOnElement,
                                ResourceData.ReadInt32(110316) != 0,
                                null,
                                null,
                                null))
                            .ToArray();

                        if (!collidingElements.Any())
                        {
                            // Only a position that was actually moved back is recreated;
                            // CommitCurrentHanger deletes the hanger at the earlier position
                            // first.
                            if (currentPosition < originalPosition)
                            {
                                CommitCurrentHanger();
                            }

                            break;
                        }

                        // Only the first set of colliding elements is kept for highlighting.
                        if (!clashingElements.Any())
                        {
                            clashingElements.AddRange(collidingElements);
                        }

                        checkedDistance += this.HangerConfig.CollisionAdjustmentInterval;
                        currentPosition = currentPosition - this.HangerConfig.CollisionAdjustmentInterval;
                    }
                }

                // The hanger and the elements first hit are coloured in the active view when a
                // clash remains and highlighting is enabled.
                if (clashFound || checkedDistance > this.HangerConfig.CollisionAdjustmentMaximum)
                {
                    if (this.HangerConfig.CollisionAdjustmentHighlight)
                    {
                        clashingElements.Add(currentHanger);
                        ClashHighlighter.ColorClashElements(
                            ColorizerSettingsKey.ActiveView,
                            clashingElements,
                            this.ClashHighlightColor,
                            ResourceData.ReadInt32(59548) != 0);
                    }
                }

                AdvancePosition();
            }

            // After the last advance the position is one spacing past the last hanger. With a part
            // length of 12 and a spacing of 5, hangers at 5 and 10 leave the position at 15, and 5
            // - (15 - 12) = 2, which is the distance from the last hanger to the end.
            return spec.Spacing - (currentPosition - partLength);

            (double, double) ComputeSpanRange(FabricationPart part) => GetSpanRange(placement, part);

            // An unset flag returns a stored result; a set flag is true only when its mapped
            // specification distance is above a stored threshold.
            bool HasCondition(PlacementCondition condition)
            {
                if (!placement.PlacementConditions.HasFlag(condition))
                {
                    return ResourceData.ReadInt32(110128) != 0;
                }

                double distance;
                switch (condition)
                {
                    case PlacementCondition.BeginSpacing:
                    case PlacementCondition.EndSpacing:
                        distance = spec.EndDistance;
                        break;
                    case PlacementCondition.BeginJointSpacing:
                    case PlacementCondition.EndJointSpacing:
                        distance = spec.JointDistance;
                        break;
                    case PlacementCondition.BeginBranchSpacing:
                    case PlacementCondition.EndBranchSpacing:
                        distance = spec.BranchDistance;
                        break;
                    default:
                        distance = ResourceData.ReadDouble(110160);
                        break;
                }

                return distance > ResourceData.ReadDouble(110168);
            }

            // Moves the position out of existing hanger spans, first backward when far enough from
            // the limit, otherwise forward from the start. The forced case moves it to the part
            // end less an allowance that depends on endIsConnected. A position below a stored
            // bound or still inside a span is rejected, and the start position is restored.
            bool TryAdvanceTo(double limit)
            {
                var startPosition = currentPosition;
                var distance = currentPosition - limit;
                if (distance >= ResourceData.ReadDouble(110176))
                {
                    while (HasRemainingSpans())
                    {
                        currentPosition -= ResourceData.ReadDouble(110184);
                    }

                    distance = currentPosition - limit;
                }

                if (distance < ResourceData.ReadDouble(110192))
                {
                    currentPosition = startPosition;
                    while (HasRemainingSpans())
                    {
                        currentPosition += ResourceData.ReadDouble(110200);
                    }
                }

                if (((!(currentPosition >= partLength - ResourceData.ReadDouble(110208)) ? 1 : 0) == ResourceData.ReadInt32(110216)) & forcePlacement)
                {
                    var positionBefore = currentPosition;
                    currentPosition = partLength - (endIsConnected ? ResourceData.ReadDouble(110228) : ResourceData.ReadDouble(110220));
                    while (HasRemainingSpans() && currentPosition <= positionBefore)
                    {
                        currentPosition += ResourceData.ReadDouble(110236);
                    }

                    forcePlacement = ResourceData.ReadInt32(110244) != 0;
                }

                if (currentPosition < ResourceData.ReadDouble(110248) || HasRemainingSpans())
                {
                    currentHanger = null;
                    currentPosition = startPosition;
                    return ResourceData.ReadInt32(110256) != 0;
                }

                return ResourceData.ReadInt32(110260) != 0;
            }

            // Tests the current position against the start and end of each span, each widened by a
            // stored margin.
            bool HasRemainingSpans() => existingSpans.Where(IsBeforeSpan).Where(IsAfterSpan).Any();

            bool IsBeforeSpan((double, double) span) =>
                (!(currentPosition >= span.Item1 - ResourceData.ReadDouble(110264)) ? 1 : 0) == ResourceData.ReadInt32(110272);

            bool IsAfterSpan((double, double) span) =>
                (!(currentPosition <= span.Item2 + ResourceData.ReadDouble(110276)) ? 1 : 0) == ResourceData.ReadInt32(110284);

            // Deletes the hanger created for this pass, if any, before creating one at the current
            // position. A failure records the part once, logs it and leaves no current hanger.
            void CommitCurrentHanger()
            {
                if (currentHanger != null)
                {
                    document.Delete(currentHanger.Id);
                }

                placement.PlacementStarted = ResourceData.ReadInt32(110288) != 0;
                try
                {
                    currentHanger = FabricationPart.CreateHanger(
                        document,
                        button.Item1,
                        button.Item2,
                        placement.Part.Id,
                        placement.StartConnector,
                        currentPosition,
                        ResourceData.ReadInt32(110292) != 0);
                }
                catch (Exception exception)
                {
                    if (this.PartIdsWithPlacementErrors.Add(placement.Part.Id))
                    {
                        Logger2.Instance.LogError(string.Format(
                            StringResource.ReadString(382169),
                            placement.Part.Id,
                            currentPosition,
                            exception.Message));
                    }

                    currentHanger = null;
                }
            }

            // Only the element is used; host, distance and flag are ignored and the configuration
            // decides what counts as an obstruction.
            bool CanPlaceOnElement(Element element, ElementId hostId, double distance, bool flag) =>
                this.HangerConfig.IsObstruction(element);

            // Records the position just used, which becomes the limit TryAdvanceTo keeps away from
            // on the next pass.
            void AdvancePosition()
            {
                previousPosition = currentPosition;
                currentPosition += spec.Spacing;
            }

            // Uses the elevation of a level at a stored offset from the nearest level, minus the
            // point's height, and never less than the default. When that index falls outside the
            // sorted levels a stored value is used.
            double ComputeRemainingLength(XYZ point, double defaultLength)
            {
                var levelIndex = RevitExtensions2.GetNearestLevel(document, point, this.AllLevels).Item3;
                if (levelIndex >= ResourceData.ReadInt32(110296) &&
                    levelIndex + ResourceData.ReadInt32(110300) < this.AllLevels.Length)
                {
                    return Math.Max(
                        this.AllLevels[levelIndex + ResourceData.ReadInt32(110304)].Elevation - point.Z,
                        defaultLength);
                }

                return ResourceData.ReadDouble(110308);
            }
        }

        /// <summary>
        /// Support-pattern parts are marked processed here, so the main loop counts them without
        /// walking them.
        /// </summary>
        private bool ShouldProcess(FabricationPart part)
        {
            if (FabricationPatterns.ContainsPatternId(FabricationPatterns.Support, part))
            {
                this.MarkProcessed(part);
                return ResourceData.ReadInt32(59552) != 0;
            }

            return ResourceData.ReadInt32(59556) != 0;
        }

        /// <summary>
        /// Projects the bounding box corners in the active view onto the bounded start-end line and
        /// measures from the start, ordered low to high. Corners projecting to 4 and 2 give (2, 4).
        /// </summary>
        private static (double, double) GetSpanRange(PartPlacement placement, FabricationPart part)
        {
            var box = part.get_BoundingBox(placement.Part.Document.ActiveView);
            var start = placement.StartConnector.Origin;
            var end = placement.EndConnector.Origin;
            var line = Line.CreateBound(start, end);
            var minPoint = line.Project(box.Min).XYZPoint;
            var maxPoint = line.Project(box.Max).XYZPoint;
            var minDistance = minPoint.DistanceTo(start);
            var maxDistance = maxPoint.DistanceTo(start);
            return (Math.Min(minDistance, maxDistance), Math.Max(minDistance, maxDistance));
        }

        /// <summary>
        /// True only when the element joined to the end connector is the following part; any
        /// missing piece gives a stored result.
        /// </summary>
        private static bool IsConnectedTo(PartPlacement placement, PartPlacement next)
        {
            if (placement?.EndConnector != null && next != null)
            {
                if (next.StartConnector != null)
                {
                    if (next.Part != null)
                    {
                        return RevitExtensions2.GetConnectedElement(placement.EndConnector).Id == next.Part.Id;
                    }
                }
            }

            return ResourceData.ReadInt32(59576) != 0;
        }

        /// <summary>
        /// When any specification lacks a display expression, the user's answer decides whether to
        /// go on.
        /// </summary>
        private bool ValidateSpecifications()
        {
            var specifications = this.HangerConfig.HangerSpecification;
            if (!specifications.All(specification => specification.HasDisplayExpression()))
            {
                return Dialogs.Confirm("Some hanger specifications have no display expression. Continue anyway?", null);
            }

            return ResourceData.ReadInt32(59616) != 0;
        }

        /// <summary>
        /// Size is formatted with a stored format string, so sizes equal at that precision share a
        /// key.
        /// </summary>
        private static string GetDictKey(PartCutType cutType, string materialName, double size, int serviceId, bool hasInsulation)
        {
            var separator = StringResource.ReadString(1970);
            var values = new[]
            {
                cutType.ToString(),
                materialName,
                size.ToString(StringResource.ReadString(283416)),
                serviceId.ToString(),
                hasInsulation.ToString(),
            };
            return string.Join(separator, values);
        }

        /// <summary>
        /// Adds two keys for each combination, one for the hanger type and one for the effective
        /// type, told apart only by the stored insulation flag. A key that already exists throws; a
        /// null specification leads to null hanger types being passed to FindServiceButton.
        /// </summary>
        private void AddSpecEntries(Document document, PartCutType cutType, string serviceName, string materialName, double size, int serviceId)
        {
            var specification = this.HangerConfig.GetHangerSpecification(materialName, serviceName, cutType, size);
            var entries = new[]
            {
                (specification?.HangerType, ResourceData.ReadInt32(59708) != 0),
                (specification?.GetEffectiveHangerType(), ResourceData.ReadInt32(59716) != 0),
            };

            foreach (var entry in entries)
            {
                var key = GetDictKey(cutType, materialName, size, serviceId, entry.Item2);
                if (this.HangerSpecLookup.ContainsKey(key))
                {
                    throw new InvalidOperationException();
                }

                this.HangerSpecLookup.Add(
                    key,
                    (specification, RevitExtensions2.FindServiceButton(document, entry.Item1, serviceId, (Toggle)ResourceData.ReadInt32(59724))));
            }
        }

        /// <summary>
        /// Builds the key from the same five fields as AddSpecEntries and throws when no entry
        /// exists.
        /// </summary>
        private (HangerSpecificationData, (FabricationServiceButton, int)) GetHangerSpec(FabricationPart part)
        {
            var key = GetDictKey(
                RevitExtensions2.GetPartCutType(part),
                this.FabConfig.GetMaterialName(part.Material),
                this.HangerConfig.GetPartSize(part),
                part.ServiceId,
                this.PartHasInsulation.Contains(part.Id));

            if (!this.HangerSpecLookup.TryGetValue(key, out var entry))
            {
                throw new InvalidOperationException();
            }

            return entry;
        }

        private bool IsPartPending(FabricationPart part)
        {
            return (this.IsHangerPlacedOrAlreadyConsidered.Contains(part.Id) ? 1 : 0) == ResourceData.ReadInt32(59732);
        }

        /// <summary>
        /// In-line parts return a stored result; other parts are exempt only when they match the
        /// valve pattern.
        /// </summary>
        internal static bool IsHangerExempt(FabricationPart part)
        {
            if (!FabricationPatterns.ContainsPatternId(FabricationPatterns.InLine, part))
            {
                return FabricationPatterns.ContainsPatternId(FabricationPatterns.Valve, part);
            }

            return ResourceData.ReadInt32(59736) != 0;
        }

        /// <summary>
        /// Null when the connector has no joined connector or its owner is not a fabrication part.
        /// </summary>
        private static FabricationPart GetConnectedPart(Connector connector)
        {
            var connected = RevitExtensions2.FindConnectedConnector(connector);
            var owner = connected == null ? null : connected.Owner;
            return owner as FabricationPart;
        }

        /// <summary>
        /// Mutable state for one part of a run, passed from ProcessRun to the next part and read by
        /// PlaceHangersAlongPart.
        /// </summary>
        private sealed class PartPlacement
        {
            public FabricationPart Part { get; set; }

            public Connector StartConnector { get; set; }

            public Connector EndConnector { get; set; }

            /// <summary>
            /// Length since the last hanger carried in from the previous part; ProcessRun adds to
            /// it.
            /// </summary>
            public double LengthConsumedByPreviousPart { get; set; }

            public PlacementCondition PlacementConditions { get; set; }

            /// <summary>
            /// Set when a hanger is committed, and carried across exempt and straight parts to
            /// decide start conditions.
            /// </summary>
            public bool PlacementStarted { get; set; }
        }
    }
}
