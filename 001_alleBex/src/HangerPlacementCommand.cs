/*
 * Runs as a Revit command that finds obstructions near fabrication parts and hanger family
 * instances in the active view, then colors them in that view. It shows a suppressible message,
 * loads configuration stored in the document, clears earlier clash colors and gathers the elements
 * to check. A progress dialog then walks those elements and collects each obstruction once.
 * Matches are colored, and a notice is shown when there are none.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using alleBex.Mechanical.Revit.HangerPlacement;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Automatic)]
    internal sealed class HangerPlacementCommand : ExternalCommandBase
    {
        protected override string ButtonText => Slot052.Invoke();

        protected override string DisplayName => SentinelHolder1082.Invoke();

        public override string HelpUrl => StringResource.ReadString(239142);

        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(176739));

        protected override Result ExecuteCommand(
            ExternalCommandData commandData,
            ref string message,
            ElementSet elements)
        {
            // Both collectors below are scoped to this view's id, so only elements in the active
            // view are checked.
            Document doc = commandData.Application.ActiveUIDocument.Document;
            View activeView = doc.ActiveView;

            MessageDialogs.ShowSuppressibleMessage(
                null,
                CommandName,
                Lahar.Invoke(InstanceHolder07512.Invoke(), new RodEmbedClashCommand().CommandName),
                CommandName,
                null,
                null,
                ResourceData.ReadInt32(60156) != 0,
                (MessageDialogs.DialogIcon)ResourceData.ReadInt32(60160));

            // Loaded once and captured by the progress lambda, which reads the search tolerance
            // and the obstruction test from it.
            HangerConfigurationData data = RevitConfigurationExtensions.LoadConfiguration<HangerConfigurationData>(doc);

            System.Drawing.Color colorElement =
                Holder45.Invoke(Exporter.Invoke(RevitConfigurationExtensions.LoadConfiguration<HangerFamiliesConfigurationData>(doc)));

            // Clearing first keeps colors from an earlier run from showing next to the new
            // results.
            ClashHighlighter.ResetClashColors(activeView, ResourceData.ReadInt32(60164) != 0);

            List<Element> allElements =
                Holder995.Invoke(new FilteredElementCollector(doc, activeView.Id))
                    .OfClass(typeof(FabricationPart))
                    .OfCategory((BuiltInCategory)ResourceData.ReadInt32(60168))
                    .ToList();

            // A set of type ids keeps the membership test in the hanger filter below cheap for
            // every family instance.
            HashSet<ElementId> hangerSymbols =
                new HashSet<ElementId>(
                    HangerPlacementBase
                        .GetHangerFamilySymbols(
                            doc,
                            ResourceData.ReadInt32(60172) != 0,
                            ResourceData.ReadInt32(60176) != 0,
                            ResourceData.ReadInt32(60180) != 0)
                        .Select(x => x.Id));

            // The query is lazy, so it runs once, when AddRange enumerates it.
            IEnumerable<Element> hangers =
                Holder995.Invoke(new FilteredElementCollector(doc, activeView.Id))
                    .OfClass(typeof(FamilyInstance))
                    .OfCategory((BuiltInCategory)ResourceData.ReadInt32(60184))
                    .Where(x => hangerSymbols.Contains(x.GetTypeId()));

            allElements.AddRange(hangers);

            // Shared by all loop iterations and used to remove duplicates, so each obstructing
            // element is colored only once.
            List<Element> matchedElements = new List<Element>();

            new ProgressTrackerDialog()
                .SetTitle(CommandName)
                .SetProgressValue(allElements.Count)
                .Run(progressDialog =>
                {
                    foreach (Element element in allElements)
                    {
                        double tolerance = InstanceHolder0597.Invoke(data);
                        bool option = ResourceData.ReadInt32(110388) != 0;

                        // Where is lazy, so each candidate is checked against matchedElements at
                        // the moment it is added. If parts A and B both find obstruction X, X is
                        // stored only once. The Any scan is linear, so the cost grows with the
                        // number of matches.
                        IEnumerable<Element> found =
                            ElementHelpers
                                .EnumerateElements(element, tolerance, option, (candidate, id, distance, flag) => data.IsObstruction(candidate))
                                .Where(candidate => !matchedElements.Any(matched => matched.Id == candidate.Id));

                        foreach (Element item in found)
                        {
                            matchedElements.Add(item);
                        }

                        progressDialog.Increment();
                        // Shows the running total of unique matches after each element is
                        // processed.
                        progressDialog.SetInfo(Lahar.Invoke(ServiceHolder982.Invoke(), matchedElements.Count));
                    }
                });

            // Coloring runs only when something matched, and otherwise the user is shown a notice.
            if (matchedElements.Any())
            {
                ClashHighlighter.ColorClashElements(activeView, matchedElements, colorElement, ResourceData.ReadInt32(60188) != 0);
            }
            else
            {
                Dialogs.ShowNotice(WarningMessageResources.Invoke(), StringHolder.Text);
            }

            return (Result)ResourceData.ReadInt32(60192);
        }
    }
}
