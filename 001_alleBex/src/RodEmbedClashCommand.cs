/*
 * Runs a clash check in the active view. The user picks a tolerance in an input box, and the last
 * accepted value is kept for the next run. Fabrication parts and hanger-type family instances in
 * the view are gathered into one list. For each of them, nearby elements within the tolerance are
 * collected through a filter callback that looks at family display names and host links. The
 * distinct hits are then coloured, or a notice is shown when there are none.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.UI.Forms;
using Color = System.Drawing.Color;
#endregion

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class RodEmbedClashCommand : ExternalCommandBase
    {
        #region Implementation

        protected override string ButtonText => "Window Part";
        protected override string DisplayName => "";

        public static string HelpLinkUrl { get; set; }

        public override string HelpUrl => "Basic tool for detecting 3D clashes";

        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), StringResource.ReadString(176739));

        /// <summary>
        /// Setting holding the factory for the HashSet of embedded family names used for instance filter
        /// </summary>
        internal static Setting<Func<Document, HashSet<string>>> GetRodEmbedFamilyNames { get; } =
            new Setting<Func<Document, HashSet<string>>>(
                StringResource.ReadString(176911),
                ResourceData.ReadInt32(37028) != 0,
                ResourceData.ReadInt32(37032) != 0,
                null,
                null);
        /// <summary>
        /// Static, so the value carries over between runs in the same session; it starts from
        /// resource data and is overwritten by each accepted tolerance.
        /// </summary>
        private static Double LastUsedClashTolerance { get; set; } = ResourceData.ReadDouble(37036);


        protected override Result ExecuteCommand(ExternalCommandData data, ref string message, ElementSet elements)
        {
            Document doc = data.Application.ActiveUIDocument.Document;
            View view = doc.ActiveView;

            // Assigned only when the input box returns a double; every other result ends the
            // command before it is read.
            double tolerance;   // distanca na provjeru clash-a

            // DefaultResponse preloads the previous tolerance, so confirming without editing
            // reuses it.
            XtraInputBoxArgs args = new XtraInputBoxArgs
            {
                Owner = ColorizerSettingsKey.MainWindow,
                Prompt = "Enter Tolerance:",
                Caption = CommandName,
                DefaultResponse = LastUsedClashTolerance
            };

            // Preset items are Enumerable.Range(start, count) values, each divided by a resource
            // divisor and formatted in document length units; for a divisor d, the value 3 is
            // shown as the length 3/d.
            ComboBoxEdit comboBoxEdit1 = new ComboBoxEdit();
            comboBoxEdit1.Properties.Items.AddRange(
                Enumerable.Range(ResourceData.ReadInt32(36980), ResourceData.ReadInt32(36984))
                    .Select(value => RevitExtensions2.FormatLength(value / ResourceData.ReadDouble(105824), doc, EpsilonAnchor.Get(), ResourceData.ReadInt32(105832) != 0))
                    .ToArray());
            ControlExtensions.ApplyLengthFormat(comboBoxEdit1.Properties, doc, EpsilonAnchor.Get());
            args.Editor = comboBoxEdit1;

            // Initialize the input box form for this command when it is shown
            args.Showing += (sender, e) =>
            {
                ControlExtensions.InitializeForm(e.Form, this, ResourceData.ReadInt32(105836) != 0);
            };

            // Dohvati double response (tolerance) sa returna
            if (XtraInputBox.Show(args) is double dTolerance)
            {
                tolerance = dTolerance;
            }
            else
            {
                return Result.Cancelled;
            }

            // Make global tolerance distance
            LastUsedClashTolerance = tolerance;

            // Define grid color
            Color gridColor = Holder45.Get(Exporter.Apply(SelfHolder0642.Apply(GarnetCompass.Get(), doc)));

            // Runs before any collection, so earlier clash colours are reset even when the command
            // later ends with a notice.
            ClashHighlighter.ResetClashColors(view, ResourceData.ReadInt32(36992) != 0);

            // Collecting the fabrication parts
            List<Element> clashElements = new FilteredElementCollector(doc, view.Id)
                .OfClass(typeof(FabricationPart))
                .OfCategory((BuiltInCategory)ResourceData.ReadInt32(36996))
                .ToElements()
                .ToList();
            StaticHolder91.Get().LogInfo(string.Format(StringResource.ReadString(176800), clashElements.Count));

            // Type ids of the hanger family symbols, held in a set so the filter below checks each
            // instance's type in constant time.
            HashSet<ElementId> rodEmbedIds = EnumerableExtensions.ToSet(
                RevitExtensions2.ToElementIds(
                    HangerPlacementBase.GetHangerFamilySymbols(
                        doc,
                        ResourceData.ReadInt32(37000) != 0,
                        ResourceData.ReadInt32(37004) != 0,
                        ResourceData.ReadInt32(37008) != 0)));

            // Collecting the rod embeds
            Element[] rodEmbeds = new FilteredElementCollector(doc, view.Id)
                .OfClass(typeof(FamilyInstance))
                .OfCategory((BuiltInCategory)ResourceData.ReadInt32(37012))
                .ToElements()
                .Where(e => rodEmbedIds.Contains(e.GetTypeId()))
                .ToArray();
            StaticHolder91.Get().LogInfo(string.Format(StringResource.ReadString(176833), rodEmbeds.Length));

            // From here both groups are treated alike as clash sources.
            clashElements.AddRange(rodEmbeds);

            // Neither fabrication parts nor matching instances were found in the view.
            if (EnumerableExtensions.None(clashElements))
            {
                Dialogs.ShowNotice(InstanceHolder09710.Get(), CommandName);
                return Result.Cancelled;
            }

            // Shared across all iterations; it collects each nearby element once, however many
            // sources it lies near.
            List<Element> processedElements = new List<Element>();

            // A null setting or factory yields an empty set, so the name check in the callback
            // then matches nothing.
            HashSet<string> familyNames = GetRodEmbedFamilyNames.Value?.Invoke(doc) ?? new HashSet<string>();
            StaticHolder91.Get().LogInfo(string.Format(StringResource.ReadString(176872), familyNames.Count));

            // Do it with progress tracker
            new ProgressTrackerDialog()
                .SetTitle(CommandName)
                .SetProgressValue(clashElements.Count)
                .Run(prog =>
                {
                    foreach (Element element in clashElements)
                    {
                        // Ids of the current element's hosts; the callback compares candidate
                        // hosts against them.
                        HashSet<ElementId> hostIds = EnumerableExtensions.ToSet(
                            RevitExtensions2.ToElementIds(
                                RevitExtensions2.GetHostElements(
                                    element,
                                    ResourceData.ReadInt32(105840) != 0,
                                    ResourceData.ReadInt32(105844) != 0)));

                        // Passes the stored tolerance, which equals the value just entered.
                        IEnumerable<Element> nearby = ElementHelpers.EnumerateElements(
                            element,
                            LastUsedClashTolerance,
                            ResourceData.ReadInt32(105848) != 0,
                            (candidate, candidateId, distance, flag) =>
                            {
                                // Skip embedded families whose name matches the list of names
                                if (familyNames.Contains(RevitExtensions2.GetDisplayName(candidate)))
                                {
                                    return ResourceData.ReadInt32(105852) != 0;
                                }

                                // Skip instances hosted by the element itself (directly or through their super component)
                                if (hostIds.Any() && candidate is FamilyInstance instance)
                                {
                                    // An instance with no host falls back to ElementIdCache.Cache,
                                    // so the Contains check still gets a non-null id.
                                    ElementId hostId = instance.Host?.Id ?? ElementIdCache.Cache;
                                    if (hostIds.Contains(hostId))
                                    {
                                        return ResourceData.ReadInt32(105856) != 0;
                                    }

                                    // Nested instances are matched through their super component's
                                    // host when their own host does not match.
                                    FamilyInstance superComponent = RevitExtensions2.GetSuperComponent(instance);
                                    ElementId superHostId = superComponent?.Host?.Id ?? ElementIdCache.Cache;
                                    if (hostIds.Contains(superHostId))
                                    {
                                        return ResourceData.ReadInt32(105856) != 0;
                                    }
                                }

                                // Result for every candidate that matched neither the name check
                                // nor a host check.
                                return ResourceData.ReadInt32(105860) != 0;
                            });

                        // Each candidate is compared by Id against every entry already collected,
                        // which is a linear scan per candidate, so only new elements are added.
                        SequenceIterators.ForEach(
                            nearby.Where(candidate => EnumerableExtensions.None(processedElements, processed => processed.Id.Equals(candidate.Id))),
                            candidate => processedElements.Add(candidate));

                        prog.Increment();
                        // Shows the running number of distinct elements found so far.
                        prog.SetInfo(string.Format(ServiceHolder982.Get(), processedElements.Count));
                    }
                });

            // Only collected candidates are coloured; a source element is coloured only if it also
            // turned up near another element.
            if (processedElements.Any())
            {
                ClashHighlighter.ColorClashElements(view, processedElements, gridColor, ResourceData.ReadInt32(37020) != 0);
            }
            else
            {
                Dialogs.ShowNotice(WarningMessageResources.Get(), CommandName);
            }

            // Succeeded is returned whether or not any clashes were found.
            return Result.Succeeded;
        }

        #endregion
    }
}
