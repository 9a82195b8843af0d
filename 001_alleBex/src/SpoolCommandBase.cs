/*
 * Turns repeated user picks in the active Revit document into spool assemblies, then can generate
 * views and open sheets for them. ExecuteCommand gets a naming plan from ShowPackageDialog and
 * builds a selection filter that uses IsSelectable. It then loops: each pick passes through the
 * subclass's FilterElements, becomes one AssemblyInstance inside its own transaction group, and
 * advances the plan. After the loop, the assemblies made in this run are renumbered. Views are
 * then built inside a second transaction group, which is kept or rolled back according to the
 * progress dialog's result. Document, SpoolGenerationConfig and ElementSelectionFilter are set
 * during ExecuteCommand and shared across these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Spooling;
using alleBex.Core.Revit.Spooling.Forms;
using alleBex.Core.Revit.UI.Forms;
using Document = Autodesk.Revit.DB.Document;

namespace alleBex;

internal abstract class SpoolCommandBase : ExternalCommandBase
{
    /// <summary>
    /// Format string that receives the plan name as its first argument; it builds the prompt for
    /// the first pick only.
    /// </summary>
    protected abstract string TransactionName { get; }

    /// <summary>
    /// Format string that receives the advanced plan name; it builds the prompt for every pick
    /// after a spool has been created.
    /// </summary>
    protected abstract string NameFormat { get; }

    /// <summary>
    ///     Document object.
    /// </summary>
    internal Document Document { get; set; }

    /// <summary>
    /// Loaded from the document on each run, then written back after each spool with the updated
    /// title block choices and NextSpoolName.
    /// </summary>
    protected SpoolGenerationData SpoolGenerationConfig { get; set; }

    /// <summary>
    /// When false, nothing is picked and FilterElements receives an empty array, so only the
    /// subclass can supply elements.
    /// </summary>
    protected virtual bool ShouldFilterElements => ResourceData.ReadInt32(45568) != 0;

    protected override bool UsesTransactionGroup => ResourceData.ReadInt32(45572) != 0;

    protected override Result FailureResult => (Result)ResourceData.ReadInt32(45576);

    internal alleBex.Core.Revit.SelectionFilter.SelectionFilter ElementSelectionFilter { get; private set; }

    /// <summary>
    /// Called once per loop pass with the picked elements, which may be empty. A null or empty
    /// result ends the loop, and a SpoolingException makes the user pick again.
    /// </summary>
    protected abstract Element[] FilterElements(Element[] elements);

    /// <summary>
    /// Runs after Document is set and before the spool configuration is loaded.
    /// </summary>
    protected virtual void OnPrepare(ExternalCommandData commandData)
    {
    }

    internal void SetAssemblyName(AssemblyInstance assembly)
    {
        // The name is derived from the assembly's document, not from its elements. An empty result
        // leaves the assembly's name as it is.
        string name = InitialSpoolStatusConverter.Call(HolderLagoon.Call(SingletonHolder057.Invoke(), assembly.Document));

        if (!StringExtensions.IsNullOrEmpty(name))
            SelfInstanceHolder31.Invoke(assembly, name, (bool?)null, (IEnumerable<Element>)null);
    }

    protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
        var uiDoc = commandData.Application.ActiveUIDocument;
        Document = uiDoc.Document;

        Holiday.Invoke().Value = ResourceData.ReadInt32(45580) != 0;

        OnPrepare(commandData);

        // Loaded after OnPrepare, so the hook cannot see this run's configuration.
        SpoolGenerationConfig = RevitConfigurationExtensions.LoadConfiguration<SpoolGenerationData>(Document);

        var elementIdNamePairs = new List<(ElementId, string)>();
        // Null means the dialog was not accepted.
        var plan = ShowPackageDialog();

        // No package. Do nothing...
        if (plan == null) return (Result)ResourceData.ReadInt32(45584);

        // DefaultIfEmpty keeps the stored value when the plan gives an empty one. Both values are
        // later handed to every view generator.
        SpoolGenerationConfig.LastSelectedTitleBlock = StringExtensions.DefaultIfEmpty(plan.ViewTemplateName,
            SpoolGenerationConfig.LastSelectedTitleBlock);
        SpoolGenerationConfig.LastSelectedTitleBlockType = StringExtensions.DefaultIfEmpty(plan.TitleBlockName,
            SpoolGenerationConfig.LastSelectedTitleBlockType);

        var filter = SharedHolder21.Call(HolderLichen.Invoke(), Document)
            .CreateSelectionFilter((SelectionConfigurationFeatures)ResourceData.ReadInt32(45588),
                out var selectionFilter);

        SingletonHolder0752.Call(SingletonHolder1039.Call(filter), IsSelectable);

        ElementSelectionFilter = selectionFilter;

        var assemblies = new List<AssemblyInstance>();
        var prompt = string.Format(TransactionName, plan.Name);

        // Each pass creates at most one assembly. The only exit is the break on an empty filtered
        // selection; failed passes go back to picking.
        while (true)
        {
            var selection = ShouldFilterElements
                ? ElementPicker.PickElements(filter, uiDoc, ResourceData.ReadInt32(45592) != 0, prompt,
                    ResourceData.ReadInt32(45596) != 0).ToArray()
                : Array.Empty<Element>();

            Element[] spoolElements;

            try
            {
                selection = FilterElements(selection);

                if (EnumerableExtensions.IsNullOrEmpty(selection)) break;

                // If the reduction to distinct child elements leaves nothing, an error is raised
                // instead of creating an empty assembly.
                spoolElements = SpoolingExtensions.GetDistinctChildElements(selection).ToArray();

                if (EnumerableExtensions.IsNullOrEmpty(spoolElements))
                    throw SpoolingErrorFactory.Invoke(GeometryWrapper.Invoke());

                // If there are more usable candidates than the configured limit, an error is
                // raised that lists their element ids.
                var candidates = spoolElements.Where(x => RevitExtensions2.IsUsableElement(x)).ToArray();

                if (candidates != null && candidates.Length > ResourceData.ReadInt32(45600))
                    throw StaticHolder08.Invoke(string.Concat(InstanceHolder11215.Invoke(),
                        StringResource.ReadString(1349),
                        StringExtensions2.JoinWith(RevitExtensions2.ToElementIds(candidates),
                            StringResource.ReadString(19510))));
            }
            catch (SpoolingExtensions.SpoolingException e)
            {
                // Clearing the selection before continuing makes the next pass start from a fresh
                // pick.
                Dialogs.ShowError(string.Concat(e.Message, StringResource.ReadString(1349), SingletonHolder0413.Invoke()),
                    HolderDP.Invoke());
                RevitExtensions2.ClearSelection(uiDoc.Selection);
                continue;
            }

            var spoolElementIds = RevitExtensions2.ToElementIds(spoolElements).ToArray();

            // One group per spool. The continue below leaves the using block without Assimilate,
            // so a failed spool is not merged into the undo history.
            using (var transGroup = new TransactionGroup(Document,
                       string.Format(SharedHolder322.Invoke(), plan.Name)))
            {
                transGroup.Start();

                AssemblyInstance assembly = null;

                // The assembly takes its category from the first spool element.
                RevitExtensions2.Transact(Document, StringResource.ReadString(207351),
                    () => assembly = AssemblyInstance.Create(Document, spoolElementIds,
                        spoolElements.First().Category.Id));

                // When the created assembly fails this check, the user sees a checkout warning
                // only if some element reports a checkout owner. Either way the loop picks again.
                if (!SingletonHolder12313.Call(assembly))
                {
                    if (spoolElements.Any(x =>
                            RevitExtensions2.TryGetCheckoutOwner(x, out _, ResourceData.ReadInt32(107732) != 0)))
                        Dialogs.ShowError(CheckoutWarningText.Invoke(), Holder212.Invoke());

                    continue;
                }

                // The rename and the SpoolChanged event share one transaction, so listeners see
                // the formatted name.
                RevitExtensions2.Transact(Document, StringResource.ReadString(207376), () =>
                {
                    DefaultHolder103.Call(assembly, plan.FormatName(spoolElements, assembly.Document));
                    SpoolManagerBase.RaiseSpoolChanged(assembly.Document,
                        new SpoolManagerBase.SpoolChangedEventArgs(
                            (SpoolManagerBase.SpoolAction)ResourceData.ReadInt32(107748), assembly,
                            (IEnumerable<Element>)null, (IEnumerable<string>)null));
                });

                // The name is recorded before SetAssemblyName may rename the assembly, so the
                // progress text shows the plan-formatted name.
                elementIdNamePairs.Add((assembly.Id, assembly.Name));
                assemblies.Add(assembly);
                SetAssemblyName(assembly);

                // Advancing before Store persists the next name. Without it, the next spool would
                // reuse the same plan name.
                plan.Advance();
                plan.Store(Document, null);

                SpoolGenerationConfig.NextSpoolName = plan.Name;
                RevitConfigurationExtensions.StoreInDocument(Document, SpoolGenerationConfig);

                prompt = string.Format(NameFormat, plan.Name);

                RevitExtensions2.ClearSelection(uiDoc.Selection);

                // Assimilate merges this spool's transactions into a single undo entry.
                transGroup.Assimilate();
            }
        }

        // Only assemblies created in this run are renumbered.
        SpoolManagerBase.RenumberSpools(assemblies, ResourceData.ReadInt32(45604) != 0);

        if (!plan.CreateViews) return (Result)ResourceData.ReadInt32(45608);

        var elementIds = elementIdNamePairs.Select(x => x.Item1).ToArray();

        // Every view generation runs in this group. Assimilate happens only when the dialog's
        // state equals the configured value; any other state rolls everything back.
        var viewGroup = new TransactionGroup(Document, Holder48.Invoke());
        viewGroup.Start();

        var progressState = new ProgressTrackerDialog()
            .SetTitle(ProgressTitleText.Invoke())
            .SetProgressValue(elementIds.Length)
            .Run(dialog =>
            {
                // The counter starts at a configured value and grows by a configured step once per
                // assembly.
                var progress = ResourceData.ReadInt32(107736);

                foreach (var pair in elementIdNamePairs)
                {
                    dialog.SetInfo(string.Format(ProgressInfoFormat.Invoke(), pair.Item2));

                    // A fresh spooler is built for each assembly. Each one receives the ids of all
                    // assemblies from this run, not just its own.
                    var spooler = ServiceHolder23.Invoke(Holder934.Invoke(), Document,
                        SpoolGenerationConfig.LastSelectedTitleBlock, SpoolGenerationConfig.LastSelectedTitleBlockType);

                    // TryExecute is given the steps in order: set the spool context, attach the
                    // spool manager, then generate the views.
                    spooler.TryExecute(out _,
                        () => spooler.SetSpoolContext((AssemblyInstance)Document.GetElement(pair.Item1), pair.Item2,
                            elementIds),
                        () => spooler.AttachSpoolManager(null),
                        spooler.GenerateViews,
                        ResourceData.ReadInt32(107740) != 0);

                    dialog.ReportProgress(progress += ResourceData.ReadInt32(107744));
                }
            });

        // Cleared after the loop, so the annotation cache is shared by all assemblies of this run.
        AnnotationBuilderBase.ClearCache();

        if ((int)progressState == ResourceData.ReadInt32(45612))
            Dialogs.ShowWarning(KeyboardHook.Invoke(), null);

        if ((int)progressState == ResourceData.ReadInt32(45616))
            viewGroup.Assimilate();
        else
            viewGroup.RollBack();

        viewGroup.Dispose();

        if (StaticHolder91.Invoke().IsLevelReceived((Logger2.LogLevel)ResourceData.ReadInt32(45620)))
            ApplicationBase.ShowNotification(StringResource.ReadString(207425), ResourceData.ReadInt32(45624) != 0);

        if (plan.OpenSheets)
        {
            // Ids are mapped back to assemblies to find their sheets; assemblies without a valid
            // sheet are dropped before activation.
            var sheets = RevitExtensions2.ToElements(elementIds, Document)
                .Cast<AssemblyInstance>()
                .Select(x => SpoolingExtensions.FindSpoolSheet(x))
                .Where(x => RevitExtensions2.IsValid(x))
                .ToArray();

            ControlExtensions.TryActivateSheets(uiDoc, sheets);
        }

        return (Result)ResourceData.ReadInt32(45628);
    }

    /// <summary>
    /// Reopens the dialog until a plan is both built and stored. An exception from ParameterItem or
    /// Store is shown and the dialog comes back; a non-accepted result returns null.
    /// </summary>
    private ParameterItem ShowPackageDialog()
    {
        while (true)
        {
            using (var dialog = new CreatePackageOrSpoolDialog(CommandName, SpoolGenerationConfig))
            {
                ControlExtensions.InitializeForm((XtraForm)dialog, this, ResourceData.ReadInt32(45632) != 0);

                if ((int)dialog.ShowDialog(ColorizerSettingsKey.Owner) != ResourceData.ReadInt32(45636))
                    return null;

                try
                {
                    var plan = new ParameterItem(dialog.PackageName, dialog.SpoolName, dialog.StartNumber,
                        dialog.TitleBlockName, dialog.TitleBlockTypeName);
                    plan.Store(Document, null);
                    return plan;
                }
                catch (Exception e)
                {
                    Dialogs.ShowError(e.Message, null);
                }
            }
        }
    }

    /// <summary>
    /// Assemblies and usable elements get one configured answer. Any other element is accepted when
    /// its insulation flag, as 1 or 0, equals another configured value.
    /// </summary>
    private static bool IsSelectable(Element element)
    {
        if (!(element is AssemblyInstance) && !RevitExtensions2.IsUsableElement(element))
            return (RevitExtensions2.IsInsulation(element) ? 1 : 0) == ResourceData.ReadInt32(107724);

        return ResourceData.ReadInt32(107728) != 0;
    }
}
