/*
 * Runs a Revit command that loads sleeve settings from the document, stops on invalid definitions
 * or declined configuration issues, and asks for source elements. If IsCommandKeyHeld reports
 * true, it also picks linked host elements. Otherwise it loads a placement view. Inside a progress
 * dialog it collects line segments for each chosen element against the filtered hosts, then hands
 * them to CreateSleeves. Finally blocks clear the UI selection and pass any loaded view result to
 * one last call, on both normal and early exits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means the command opens no transaction by itself, so document
    /// changes rely on the transactions that the called helpers open.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class PlaceSleevesCommand : ExternalCommandBase
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this command and kept between runs
        /// in the same session.
        /// </summary>
        private static string m_HelpLinkUrl;
        private static string m_LastSelectedIntersectionViewName;

        protected override string ButtonText => SelfInstanceHolder932.Get();
        protected override string DisplayName => SelfHolder0742.Get();

        internal static string HelpLinkUrl
        {
            get { return m_HelpLinkUrl; }
            set { m_HelpLinkUrl = value; }
        }

        public override string HelpUrl => SelfHolder212.Get();

        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(AssemblyProvider.Get(), StringResource.ReadString(21971));

        private static string LastSelectedIntersectionViewName
        {
            get { return m_LastSelectedIntersectionViewName; }
            set { m_LastSelectedIntersectionViewName = value; }
        }

        /// <summary>
        /// The early returns follow a set order: definition check, issue confirmation, element
        /// selection, host pick, view validation. Each one returns a Result read from ResourceData.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            SleeveBuilder placer = new SleeveBuilder();

            Document doc = StaticHolder274.Invoke(StaticHolder1164.Invoke(SingletonHolder114.Invoke(commandData)));
            UIDocument uiDoc = GildedDune.Get(doc);

            // This flag picks the branch for hosts and view. When it is true, hosts come from
            // PickLinkedElements and no view is loaded. When it is false, the hosts are a preset
            // buffer and ViewLoader provides the view.
            bool isVariant1 = ControlExtensions.IsCommandKeyHeld(uiDoc);

            SleevesConfigurationData config = RevitConfigurationExtensions.LoadConfiguration<SleevesConfigurationData>(doc);

            IEnumerable<SleevePlacementDefinition> sleeveDefinitions = (IEnumerable<SleevePlacementDefinition>)IvoryCairn.Invoke(config);
            IEnumerable<BoxOutPlacementDefinition> boxOutDefinitions = (IEnumerable<BoxOutPlacementDefinition>)InstanceHolder0593.Invoke(config);

            // The command stops before any selection if any sleeve or box-out definition has a
            // tracker validity that matches the stored value.
            if (sleeveDefinitions.Any(d => (ChangeTrackerGrid.IsTrackerValid(d) ? 1 : 0) == ResourceData.ReadInt32(98592)) ||
                boxOutDefinitions.Any(d => (ChangeTrackerGrid.IsTrackerValid(d) ? 1 : 0) == ResourceData.ReadInt32(98596)))
            {
                Dialogs.ShowError(MessageFormatter.Format(MessageTitles.Get(), DocumentProvider.ModuleName, new SleevesCommand().CommandName),
                    StringHolder.Text);

                return (Result)ResourceData.ReadInt32(3280);
            }

            // Issues found in the configuration do not block the command by themselves. Only the
            // user declining the confirmation ends it.
            if (config.TryGetIssues(StaticHolder274.Invoke(uiDoc), out string[] keys))
            {
                if (!Dialogs.Confirm(config.FormatIssues(keys, SingletonHolder04011.Get()), StringHolder.Text))
                {
                    return (Result)ResourceData.ReadInt32(3284);
                }
            }

            Element[] selectedElements = placer.SelectSleeveElements(doc, ResourceData.ReadInt32(3288) != 0);

            // A null array means the selection produced nothing usable, so the command returns
            // without going on.
            if (selectedElements == null)
            {
                return (Result)ResourceData.ReadInt32(3292);
            }

            Element[] hostElements = isVariant1
                ? SleeveBuilder.PickLinkedElements(doc, ResourceData.ReadInt32(3296) != 0, ElementIdsHolder.ElementIds)
                : ElementBufferHolder.ElementBuffer;

            // A null from the linked pick is checked only in this branch. In the other branch the
            // hosts come from the buffer.
            if (isVariant1 && hostElements == null)
            {
                return (Result)ResourceData.ReadInt32(3300);
            }

            ViewPlacementResult viewResult = !isVariant1
                ? ViewLoader.LoadView(doc, InstanceHolder11411.Invoke(config), ResourceData.ReadInt32(3304) != 0, ViewNameProvider.Get(), this, IndigoAnchor.Get(), ReferenceNameProvider.Get())
                : LookupHolder.Lookup;

            // The outer try starts only after viewResult exists, so the final call on it runs on
            // every later return, including exceptions.
            try
            {
                if (viewResult != null && !BatchValidator.Invoke(viewResult))
                {
                    return (Result)ResourceData.ReadInt32(3308);
                }

                if (viewResult != null && InstanceHolder0048.Invoke(viewResult) != null)
                {
                    Holder623.Activate(InstanceHolder0048.Invoke(viewResult));
                }

                // The placer receives the resolved view when a view result exists, and the cached
                // 3D view otherwise.
                StaticHolder1153.Invoke(placer, viewResult != null ? viewResult.ResolvePlacementView() : View3DCache.Cache);

                try
                {
                    List<LineSegment> placementResults = SentinelHolder107.Get();
                    Element[] elementsToPlace = selectedElements.ToArray();

                    // The progress maximum is set to the element count. Each loop pass calls
                    // Increment once, so the bar tracks the elements visited.
                    InstanceHolder743.Get()
                        .SetTitle(SingletonHolder1323.Get())
                        .SetProgressValue((int)ElementArrayLengthReader2.GetLength(elementsToPlace))
                        .Run(new Action<ProgressTrackerDialog>(dialog =>
                        {
                            // The hosts are converted once, inside the dialog run, and then reused
                            // for every source element.
                            ElementWrapper[] targets = placer.ConvertAndFilter(hostElements);
                            Element[] placeable = elementsToPlace;

                            // The start index and step both come from ResourceData, so these
                            // values decide which elements are visited.
                            for (int i = ResourceData.ReadInt32(98600); i < (int)ElementArrayLengthReader2.GetLength(placeable); i += ResourceData.ReadInt32(98608))
                            {
                                Element element = placeable[i];
                                // Segments from every element are added to one shared list, which
                                // CreateSleeves uses only after Run returns.
                                EagerFerry.Invoke(placementResults, placer.EnumerateSleeves(config, element, targets, ResourceData.ReadInt32(98604) != 0));
                                dialog.Increment();
                            }
                        }));

                    placer.CreateSleeves(doc, ElementIdConverter.Invoke(placementResults), null, CommandName,
                        ResourceData.ReadInt32(3312) != 0, ResourceData.ReadInt32(3316) != 0);

                    return (Result)ResourceData.ReadInt32(3320);
                }
                catch (OperationCanceledException)
                {
                    // A cancellation thrown during the progress run or during creation ends up
                    // here, and the finally block below still runs.
                    return (Result)ResourceData.ReadInt32(3324);
                }
                finally
                {
                    // The selection is cleared whether placement succeeded, was cancelled or threw
                    // an exception.
                    RevitExtensions2.ClearSelection(DefaultHolder46.Invoke(DocumentProvider.ActiveUIDocument));
                }
            }
            finally
            {
                if (viewResult != null)
                {
                    InstanceHolder0177.Invoke(viewResult);
                }
            }
        }
    }
}
