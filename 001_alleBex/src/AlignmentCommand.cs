using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.Settings;
using ElementSpacingInfo = alleBex.AlignmentHelpers.ElementSpacingInfo;

namespace alleBex
{
    /// <summary>
    /// Aligns parallel runs with the user's run alignment and spacing preferences (the
    /// RunAlignmentSettingsCommand edits them): the user picks the reference run, then the runs to
    /// align to it. Elevation alignment puts the tops or bottoms of the runs at the reference run,
    /// a picked edge, the chosen reference plane or the entered offset from each run's level;
    /// horizontal spacing then spaces the runs outward from the reference run. With continuous
    /// alignment set, picking goes on until the user stops.
    /// </summary>
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    internal sealed class AlignmentCommand : ExternalCommandBase
    {
        internal static string HelpLinkUrl { get; set; }

        protected override string ButtonText => RoutingResources.AlignmentButtonText;

        public override string HelpUrl => HelpLinkUrl ?? RoutingResources.AlignmentHelpUrl;

        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), RoutingResources.AlignmentIconName);

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uiDocument = commandData.Application.ActiveUIDocument;
            Document document = uiDocument.Document;
            ElementSelectionFilter filter = SharedHolder21.Invoke(HolderLichen.Get(), document)
                .CreateSelectionFilter(SelectionConfigurationFeatures.Alignment, out _);

            bool aligned = false;
            do
            {
                AlignmentAndSpacingPreferences preferences = RunAlignmentSettings.Current.Get();
                bool isExhaustive = preferences.IncludeInsulation;
                bool alignToTop = preferences.ElevationAlignmentType == AlignmentType.Top;

                if (!ElementPicker.TryPickReference(filter, uiDocument, ObjectType.Element, RoutingResources.AlignmentPickReferencePrompt, out Reference referencePick, false)
                    || !ElementPicker.TryPickElements(filter, uiDocument, false, RoutingResources.AlignmentPickRunsPrompt, out IEnumerable<Element> runs, null, true, false))
                {
                    break;
                }

                // The tier is usable when both outputs are set: the reference run and every other
                // run could be read and run parallel to it.
                AlignmentHelpers.TryCollectTier(document.GetElement(referencePick), runs, isExhaustive, out ElementSpacingInfo reference, out List<ElementSpacingInfo> spokes);
                if (reference == null || spokes == null)
                {
                    Dialogs.ShowError(RoutingResources.AlignmentNotParallelMessage, CommandName);
                    continue;
                }

                // The line whose height the runs are aligned to, for the edge and reference plane
                // bases.
                Line target = null;
                if (preferences.RunElevationAlignment && preferences.AlignmentBasis == AlignmentBasis.Edge)
                {
                    if (!ElementPicker.TryPickReference(null, uiDocument, ObjectType.Edge, RoutingResources.AlignmentPickEdgePrompt, out Reference edgePick, true)
                        || edgePick.GlobalPoint == null)
                    {
                        break;
                    }

                    target = Line.CreateUnbound(edgePick.GlobalPoint, reference.Direction);
                }
                else if (preferences.RunElevationAlignment && preferences.AlignmentBasis == AlignmentBasis.ReferenceLine)
                {
                    if (!(document.GetElement(new ElementId(preferences.ReferencePlaneId)) is ReferencePlane referencePlane))
                    {
                        break;
                    }

                    target = Line.CreateBound(referencePlane.BubbleEnd, referencePlane.FreeEnd);
                }

                RevitExtensions2.Transact(document, CommandName, () =>
                {
                    if (preferences.RunElevationAlignment)
                    {
                        if (preferences.AlignmentBasis == AlignmentBasis.Run)
                        {
                            reference.ApplyTierSpacing(spokes, preferences.ElevationAlignmentType, document, isExhaustive);
                        }
                        else
                        {
                            foreach (ElementSpacingInfo run in spokes.Prepend(reference))
                            {
                                if (target == null)
                                {
                                    run.SetLevelOffset(preferences.OffsetValue, document, alignToTop, isExhaustive);
                                }
                                else
                                {
                                    run.ProjectElementToLine(target, document, alignToTop, isExhaustive);
                                }
                            }
                        }
                    }

                    // Centre-to-centre spacing reads the spacing table of a run alignment
                    // configuration, which no part of this product provides (the settings dialog
                    // hides that option then), so the runs are spaced only by the other types.
                    if (preferences.RunHorizontalSpacing && preferences.SpacingType != SpacingType.CenterToCenter)
                    {
                        // Read again: the elevation alignment may have moved the runs.
                        ElementSpacingInfo anchor = document.GetElement(reference.ElementId).ToSpacingInfo(isExhaustive);
                        List<ElementSpacingInfo> moved = spokes.Select(run => document.GetElement(run.ElementId).ToSpacingInfo(isExhaustive)).Where(run => run != null).ToList();
                        anchor?.AlignTierElements(moved, document, null, isExhaustive);
                    }
                });
                aligned = true;
            }
            while (RunAlignmentSettings.IsContinuous);

            return aligned ? Result.Succeeded : Result.Cancelled;
        }
    }
}
