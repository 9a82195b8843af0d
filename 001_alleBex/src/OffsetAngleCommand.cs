/*
 * Runs an interactive Revit command that aligns one picked run of fabricated or accessory MEP
 * curves to another, applying an offset the user enters first. Execute prompts for the offset and
 * loads the document's offset configuration. It then loops, asking whether to repeat after each
 * pass: GetProjectElements collects two picks, MovableCurves turns each pick into rows of bands,
 * and ArePathsEqual checks that both sides match before each pair of curves is handed to an
 * OffsetResolver. All moves of one pass share a TransactionGroup, which is committed or rolled
 * back as a whole.
 */
namespace alleBex
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using Autodesk.Revit.Attributes;
	using Autodesk.Revit.DB;
	using Autodesk.Revit.UI;
	using alleBex.Core.Revit.QuickTools;
	using alleBex.Core.Revit.QuickTools.Forms;
	using alleBex.Core.Revit.Settings;
	using Element = Autodesk.Revit.DB.Element;

	/// <summary>
	/// Represents the command to offset mechanical elements.
	/// </summary>
	[Transaction(TransactionMode.Manual)]
	[Regeneration(RegenerationOption.Manual)]
	internal sealed class OffsetAngleCommand : FabricationTransitionConnector
    {
        public OffsetAngleCommand() { }

        /// <summary>
        /// Environment.NewLine splits the ribbon label over two lines.
        /// </summary>
        protected override string ButtonText => "Local" + Environment.NewLine + "Alignment";

        protected override string LongDescription => "Align two elements along their connectors, moving either element by an \"Offset\" and \"Angle\" from its connector or the cursor pick.";

        protected override string ToolTip => "Align two elements along their connectors, moving either element by an \"Offset\" and \"Angle\" from its connector or the cursor pick.";

        /// <summary>
        /// Static and settable, so one value is shared by every instance of the command.
        /// </summary>
        internal static string HelpLinkUrl { get; set; }

        public override string ClassName => "Offset";

        /// <summary>
        /// Opens the icon from the resources embedded in the assembly that defines this command.
        /// </summary>
        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(typeof(OffsetAngleCommand).Assembly, "Offset_32.png");

        protected override bool IsEnabled => true;

        /// <summary>
        /// Set from the active view at the start of Execute and used later for the resolver and the
        /// alignment plane, so it is only valid during a run.
        /// </summary>
        private Autodesk.Revit.DB.View View { get; set; }

        protected override Autodesk.Revit.UI.Result Execute(
      Autodesk.Revit.UI.ExternalCommandData commandData,
      ref string message,
      ElementSet elements)
        {
            // CommandState is a struct, so it is passed by ref to the picking helpers and the
            // fields they read stay on this one copy.
            OffsetAngleCommand.CommandState data = default;
            data.Command = this;
            data.UiDocument = commandData.Application.ActiveUIDocument;
            data.ActiveDocument = data.UiDocument.Document;
            this.View = data.UiDocument.ActiveView;
            // If the user cancels the offset prompt, nothing is picked and the host sees
            // Cancelled.
            if (!OffsetAnglePromptDialog.TryPromptOffsetAngle(ColorizerSettingsKey.MainWindow, this, out data.OffsetDistance))
                return Autodesk.Revit.UI.Result.Cancelled;
            // The configuration is loaded once per run, and its horizontal offset angle is reused
            // by every resolver created in the loop below.
            OffsetConfigurationData offsetData = RevitConfigurationExtensions.LoadConfiguration<OffsetConfigurationData>(data.ActiveDocument);
            do
            {
                var projectElements = GetProjectElements(ref data);
                ElementBand[][] fromConnectors = projectElements.FromConnectors;
                ElementBand[][] toConnectors = projectElements.ToConnectors;
                // A cancelled or empty pick on either side ends the loop without asking to repeat.
                if (fromConnectors == null || fromConnectors.Length == 0 || toConnectors == null || toConnectors.Length == 0)
                    break;
                // Mismatched runs only show an error, and the loop then offers to repeat.
                if (!ArePathsEqual(fromConnectors, toConnectors))
                {
                    Dialogs.ShowError(ServiceHolder84.Get(), CommandName);
                }
                else
                {
                    ElementBand firstBand = fromConnectors[0][0];
                    // Crossing the run direction with the Z axis gives a horizontal line across
                    // the run; for a direction of (1,0,0) the result is (0,-1,0), so bands are
                    // later ordered by falling Y.
                    XYZ direction = firstBand.TraverseDirection.CrossProduct(XYZ.BasisZ);
                    Line connectorLine = Line.CreateUnbound(firstBand.StartOrigin, direction);
                    OffsetResolver resolver = new OffsetResolver(data.ActiveDocument, this.View, offsetData.HorizontalOffsetAngle);
                    TransactionGroup transaction = new TransactionGroup(data.ActiveDocument, CommandName);
                    transaction.Start();
                    EquatableItem outcome = null;
                    int index = 0;
                    while (index < fromConnectors.Length && index < toConnectors.Length)
                    {
                        // Both rows are sorted by where their start points project onto the same
                        // cross line, so the n-th curve of one row is paired with the n-th curve
                        // of the other.
                        ElementBand[] array1 = fromConnectors[index].OrderBy(band => connectorLine.Project(band.StartOrigin).Parameter).ToArray();
                        ElementBand[] array2 = toConnectors[index].OrderBy(band => connectorLine.Project(band.StartOrigin).Parameter).ToArray();
                        int index2 = 0;
                        // Pairing stops at the shorter row, and bands whose parts are not
                        // MEPCurves are skipped without recording an outcome.
                        while (index2 < array1.Length && index2 < array2.Length)
                        {
                            MEPCurve from = array1[index2].Part as MEPCurve;
                            if (from != null)
                            {
                                MEPCurve to = array2[index2].Part as MEPCurve;
                                if (to != null)
                                {
                                    // The result of CanAlign is kept but only acted on after the
                                    // view plane check, so a plane failure takes priority over it.
                                    bool b = resolver.CanAlign(from, to, data.OffsetDistance);
                                    Plane viewPlane = Plane.CreateByNormalAndOrigin(this.View.ViewDirection, this.View.Origin);
                                    // A failed plane check replaces any earlier outcome and leaves
                                    // only the inner loop; the outer loop still moves on to the
                                    // next row.
                                    EquatableItem planeOutcome = resolver.CheckPlane(viewPlane, true);
                                    if (planeOutcome.Status != RunStatus.Success)
                                    {
                                        outcome = planeOutcome;
                                        break;
                                    }
                                    if (b)
                                    {
                                        try
                                        {
                                            EquatableItem alignOutcome = null;
                                            // The connector type of the first connector on the
                                            // moving curve selects the path: Logical connectors
                                            // call AlignFabrication directly, other curves run
                                            // Align inside a separate transaction. If the curve
                                            // has no connectors, First throws and the catch
                                            // records a Thrown outcome.
                                            bool service = RevitExtensions2.GetConnectors(from, Array.Empty<ConnectorType>()).First<Autodesk.Revit.DB.Connector>().ConnectorType == ConnectorType.Logical;
                                            if (service)
                                                alignOutcome = resolver.AlignFabrication(0.0, null);
                                            else
                                                RevitExtensions2.Transact(data.ActiveDocument, StringResource.ReadString(152125), () => alignOutcome = resolver.Align(0.0, null));
                                            // Only the first outcome recorded in a pass is kept,
                                            // so a later failure after an earlier success is not
                                            // reported.
                                            if (outcome == null)
                                                outcome = alignOutcome;
                                        }
                                        catch (Exception ex)
                                        {
                                            if (outcome == null)
                                                outcome = new EquatableItem(RunStatus.Thrown, ex.Message);
                                        }
                                    }
                                    else
                                    {
                                        // When CanAlign says no, the resolver's failure is
                                        // recorded in place of attempting a move.
                                        EquatableItem failure = resolver.GetFailure();
                                        if (outcome == null)
                                            outcome = failure;
                                    }
                                }
                            }
                            ++index2;
                        }
                        ++index;
                    }
                    // A pass in which no pair produced an outcome is still committed.
                    if (outcome != null)
                    {
                        if (outcome.Status != RunStatus.Success)
                        {
                            // The status description, a separator string and the resolver's
                            // message are joined into one error text.
                            Dialogs.ShowError(string.Concat(RunStatusDescriptions.GetDescription(outcome.Status), StringResource.ReadString(31793), outcome.Message), this.CommandName);
                            transaction.RollBack();
                            // Inside a do-while, continue jumps to the repeat question, so a
                            // rolled-back pass still lets the user try again.
                            continue;
                        }
                    }
                    transaction.Commit();
                }
            } while (Dialogs.AskToRepeat());
            // Succeeded is returned so that moves kept by committed groups are not undone by the
            // host.
            return Autodesk.Revit.UI.Result.Succeeded;
        }

        /// <summary>
        /// Returns a pair of nulls when either pick is cancelled or empty or the first pick forms
        /// more than one chain; the second side can still be null from MovableCurves, which Execute
        /// also checks.
        /// </summary>
        private (ElementBand[][] FromConnectors, ElementBand[][] ToConnectors) GetProjectElements(
          ref OffsetAngleCommand.CommandState data)
        {
            // Clearing the selection first keeps elements that were selected before the command
            // from carrying into the picks.
            RevitExtensions2.ClearSelection(data.UiDocument.Selection);
            alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionFilter1;
            ElementSelectionFilter local1 = SharedHolder21.Invoke(HolderLichen.Get(), data.ActiveDocument).
              CreateSelectionFilter(SelectionConfigurationFeatures.InsertConnectOffset, out selectionFilter1);
            ElementSelectionFilter local2 = local1;
            // This extra filter limits both picks to elements that RevitExtensions2 treats as
            // fabricated or accessory.
            local2.AddFilter(element => RevitExtensions2.IsFabricatedOrAccessory(element));
            IEnumerable<Element> elements1;
            // The early return happens only when the pick reports failure and also gives no
            // elements; a failed pick that still returns elements goes on. The prompt shows the
            // offset formatted as a length.
            if (!ElementPicker.TryPickElements(local1, data.UiDocument, true, string.Format("Pick a mechanical element to be aligned ({0})", RevitExtensions2.FormatLength(data.OffsetDistance, ColorizerSettingsKey.ActiveDocument, LengthFormatStyle.Default, false)), out elements1, null, true, false) && elements1 == null)
                return (FromConnectors: null, ToConnectors: null);
            var array = elements1.ToArray();
            if (array.IsEmpty<Element>())
                return (FromConnectors: null, ToConnectors: null);
            ElementBand[][] fromConnectors = MovableCurves(array, ref data);
            if (fromConnectors == null)
                return (FromConnectors: null, ToConnectors: null);
            IEnumerable<Element> elements2;
            if (!ElementPicker.TryPickElements(local1, data.UiDocument, true, string.Format("Pick a mechanical element to align to ({0})", RevitExtensions2.FormatLength(data.OffsetDistance, ColorizerSettingsKey.ActiveDocument, LengthFormatStyle.Default, false)), out elements2, null, true, false) && elements2 == null)
                return (FromConnectors: null, ToConnectors: null);
            var array2 = elements2.ToArray();
            if (array2.IsEmpty<Element>())
                return (FromConnectors: null, ToConnectors: null);
            ElementBand[][] toConnectors = MovableCurves(array2, ref data);
            return (FromConnectors: fromConnectors, ToConnectors: toConnectors);
        }

        /// <summary>
        /// Returns null after showing an error when the picked elements form more than one chain.
        /// Otherwise it splits that single chain into rows and sorts them by the height of their
        /// first band's start point, so both sides line up from lowest to highest.
        /// </summary>
        private ElementBand[][] MovableCurves(
          IEnumerable<Element> elements,
          ref OffsetAngleCommand.CommandState data)
        {
            IEnumerable<ElementBand[]> source = ChainBuilder.BuildChainsFromElements(elements);
            if (source.Count<ElementBand[]>() > 1)
            {
                Dialogs.ShowError(Holder1055.Get(), CommandName);
                return null;
            }
            return ChainBuilder.BuildChainsFromBands(source.First<ElementBand[]>(), true)
                .OrderBy<ElementBand[], double>(chain => chain[0].StartOrigin.Z)
                .ToArray<ElementBand[]>();
        }

        /// <summary>
        /// Both arrays and their first rows must hold at least one band, since the final check
        /// reads first[0][0] and second[0][0]; Execute only calls this after checking that neither
        /// array is empty.
        /// </summary>
        internal static bool ArePathsEqual(
      ElementBand[][] first,
      ElementBand[][] second)
        {
            if (first.Length != second.Length)
                return false;
            for (int index = 0; index < first.Length; ++index)
            {
                // Rows must match in length. Profile compatibility is then tested only on even
                // positions (0, 2, 4 …) of each row, comparing start connectors.
                if (first[index].Length != second[index].Length)
                    return false;
                for (int index2 = 0; index2 < first[index].Length; index2 += 2)
                {
                    if (!RevitExtensions2.AreProfilesCompatible(first[index][index2].StartConnector, second[index][index2].StartConnector))
                        return false;
                }
            }
            // Beyond the profile checks, the first bands of both sides must run parallel within a
            // tolerance of 1e-6.
            return RevitExtensions2.IsParallelWithin(first[0][0].TraverseDirection, second[0][0].TraverseDirection, 1e-6);
        }

        /// <summary>
        /// Data settings used for the task.
        /// </summary>
        private struct CommandState
        {
            /// <summary>
            /// Gets the active UI document.
            /// </summary>
            public Autodesk.Revit.UI.UIDocument UiDocument;

            /// <summary>
            /// Gets the current Revit document.
            /// </summary>
            public Autodesk.Revit.DB.Document ActiveDocument;

            /// <summary>
            /// Gets the offset distance.
            /// </summary>
            public double OffsetDistance;

            /// <summary>
            /// Holds the running command instance; Execute sets it alongside the documents.
            /// </summary>
            public OffsetAngleCommand Command;
        }
    }
}
