/*
 * Moves user-picked elements into a chosen assembly in Revit. The user first picks a target
 * assembly and confirms if it already has a package value. Inside a transaction, with the view
 * temporarily isolated, the user then picks members, starting from the target's current members.
 * Picked assemblies contribute their members, and other picks are expanded;
 * ExpandCompoundStructures then adds or drops elements by connectivity. Every other assembly that
 * loses members is trimmed or disassembled, the target receives the final list, and only after a
 * successful commit does RecordAssembly queue a view-sheet task for each surviving assembly.
 */
using Autodesk.Revit.DB;

using alleBex.Core.Revit;

using System;
using System.Collections.Generic;
using System.Linq;
using alleBex.Core.Revit.Settings;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal abstract partial class ElementSelectionCommand2 : ExternalCommandBase
    {
        /// <summary>
        /// Decides which elements ExpandCompoundStructures treats as standalone members; any other
        /// element acts as a link that pulls its connected neighbours into the list.
        /// </summary>
        protected abstract bool IsValidElement(Element e);

        /// <summary>
        /// The first pick takes the target assembly, so only assemblies may be picked.
        /// </summary>
        private static bool IsSelectableElement(Element e) => e is AssemblyInstance;

        protected override string ButtonText => "Generate\nParents";

        protected override string DisplayName =>
            "Generates parent family instances for selected elements.\n" +
            "Hotkey: 'hp'.";

        /// <summary>
        /// A valid element is dropped unless a connected element or its host is in the list. An
        /// invalid element adds its connected elements that are outside the list and are either
        /// invalid or connected only to list elements. The passed list is extended in place and a
        /// filtered copy returned; an element can be added twice if two invalid elements share it.
        /// </summary>
        private List<Element> ExpandCompoundStructures(List<Element> els)
        {
            List<Element> empList = new List<Element>();

            // Built before anything is appended, so every check is made against the original list
            // only.
            var externalRefs = els.ToElementIds().ToHashSet();
            var processedIds = new HashSet<ElementId>();

            foreach (Element e in els)
            {
                if (IsValidElement(e) == true)
                {
                    if (e.GetConnectedElements(
                            ConnectorPredicateHolder.ConnectorPredicate).None(
                            r => externalRefs.Contains(r.Id)))
                    {
                        FamilyInstance fi = e as FamilyInstance;
                        if (fi != null)
                        {
                            // Host?.Id is null for an unhosted instance, which the set never
                            // contains, so such an instance is dropped.
                            if (externalRefs.Contains(
                                fi.Host?.Id))
                            {
                                continue;
                            }
                        }
                        processedIds.Add(e.Id);
                    }
                }
                else
                {
                    // Example: fitting F (invalid) is in the list and connects to pipe Q outside
                    // it. If Q connects only to F, Q is added; if Q also connects to R outside the
                    // list, it is not.
                    empList.AddRange(e.GetConnectedElements(
                            ConnectorPredicateHolder.ConnectorPredicate)
                        .Where(r =>
                            externalRefs.Contains(r.Id) == false &&
                            (IsValidElement(r) == false ||
                             r.GetConnectedElements(
                                 ConnectorPredicateHolder.ConnectorPredicate).None(
                                 c => externalRefs.Contains(c.Id) == false))));
                }
            }

            els.AddRange(empList);
            // Only original elements can be in processedIds, so appended elements always survive
            // this filter.
            return els.Where(r => processedIds.Contains(r.Id) == false).ToList();
        }

        protected override Result ExecuteCommand(ExternalCommandData commandData,
            ref string message, ElementSet elements)
        {
            UIDocument uidoc = commandData.Application.ActiveUIDocument;
            Document doc = uidoc.Document;
            View av = doc.ActiveView;

            // The first pick admits only assemblies. Outside the family editor, the member pick
            // uses the spooling selection configuration and also rejects insulation-excluded
            // elements.
            var filter = new ElementSelectionFilter(
                new Predicate<Element>[] { IsSelectableElement });
            ElementSelectionFilter memberFilter = uidoc.IsFamilyEditor()
                ? filter
                : SelectionSettings.Current.GetConfiguration(doc)
                    .CreateSelectionFilter(
                        SelectionConfigurationFeatures.Spooling, out _)
                    .AddFilter(r => r.IsInsulationExcluded() == false);

            if (!ElementPicker.TryPickElements(filter, uidoc, false,
                    "Select elements",
                    out IEnumerable<Element> els, null, false, false))
            {
                return Result.Cancelled;
            }

            // The first pick's filter admits only assemblies, so the first element becomes the
            // target.
            AssemblyInstance assembly = els.First() as AssemblyInstance;
            // A non-empty package value means the target is already packaged; without confirmation
            // the command stops before any transaction starts.
            if (!PackageController.GetPackageParameterValue(assembly).IsNullOrEmpty())
            {
                if (Dialogs.ConfirmLocalized("AssemblyAlreadyPackaged",
                        StringHolder.Text))
                {
                    SpoolManagerBase.CheckPreFabAddedToSpool();
                }
                else
                {
                    return Result.Cancelled;
                }
            }

            Transaction tx = new Transaction(doc, CommandName);
            try
            {
                tx.Start();
                // Isolates every non-type element in the active view; each return below switches
                // this mode off again.
                av.IsolateElementsTemporary(
                    new FilteredElementCollector(doc, av.Id)
                        .WhereElementIsNotElementType().ToElementIds());

                // Current target members are preselected; a null result means the user cancelled
                // the pick.
                ElementPicker.TryPickElements(memberFilter, uidoc, true,
                    "Select elements",
                    out IEnumerable<Element> selEls,
                    assembly.GetMemberIds().ToElements(doc)
                        .Select(r => new Reference(r)).ToList(),
                    false, false);
                // Returning without Commit lets Dispose in the finally block roll back the started
                // transaction.
                if (selEls == null)
                {
                    av.DisableTemporaryViewMode(
                        TemporaryViewMode.TemporaryHideIsolate);
                    return Result.Cancelled;
                }

                List<Element> selElsMap = selEls.ToList();
                // An empty pick commits only the view-mode change and still reports Cancelled.
                if (selElsMap.None())
                {
                    av.DisableTemporaryViewMode(
                        TemporaryViewMode.TemporaryHideIsolate);
                    tx.Commit();
                    return Result.Cancelled;
                }

                AssemblyInstance[] assemblies =
                    selElsMap.OfType<AssemblyInstance>().ToArray();
                HashSet<ElementId> selAssemIds =
                    assemblies.ToElementIds().ToHashSet();
                // Picked assemblies are removed here, and the remaining picks are expanded and
                // deduplicated by id; the loop below appends the assemblies' members instead.
                selElsMap = selElsMap
                    .Where(r => selAssemIds.Contains(r.Id) == false)
                    .SelectMany(r => r.GetElements(true))
                    .DistinctBy(r => r.Id)
                    .ToList();
                foreach (AssemblyInstance asm in assemblies)
                {
                    selElsMap.AddRange(
                        asm.GetMemberIds().ToElements(doc));
                    asm.GetMemberIds();
                }

                // The returned list replaces the old one, since the call also extends the passed
                // list.
                selElsMap = ExpandCompoundStructures(
                    selElsMap);

                List<AssemblyInstance> asmResults
                    = new List<AssemblyInstance>();
                asmResults.Add(assembly);

                // Groups the chosen elements by their current assembly, skipping those already in
                // the target or in no assembly, so each source assembly can be trimmed once.
                IEnumerable<IGrouping<ElementId, Element>>
                    selAssemblies = selElsMap
                    .Where(r => r.IsUsableElement())
                    .Where(r => r.AssemblyInstanceId != assembly.Id)
                    .Where(r => r.AssemblyInstanceId.IsValid())
                    .GroupBy(r => r.AssemblyInstanceId);

                foreach (IGrouping<ElementId, Element> assem in selAssemblies)
                {
                    // Each group key is a valid assembly id other than the target's.
                    var assemIRef = doc.GetElement(assem.Key)
                        as AssemblyInstance;

                    HashSet<ElementId> selAssemblyElRefIds =
                        assem.ToElementIds().ToHashSet();

                    // Keeps members that pass memberFilter and were not moved to the target, so
                    // members failing the filter also leave the source.
                    List<Element> memMap = assemIRef.GetMemberIds()
                        .ToElements(doc)
                        .Where(memberFilter.AllowElement)
                        .Where(r => selAssemblyElRefIds.Contains(r.Id) == false)
                        .ToList();
                    // A source left with no members is disassembled here and gets no view-sheet
                    // task.
                    if (memMap.Any())
                    {
                        // The remaining members get the same connectivity pass as the target's
                        // list.
                        memMap = ExpandCompoundStructures(
                            memMap);

                        assemIRef.SetMemberIds(
                            memMap.ToElementIds().ToList());

                        asmResults.Add(assemIRef);
                    }
                    else
                    {
                        assemIRef.Disassemble();
                    }
                }

                // Replaces the target's membership entirely, so preselected members that the user
                // deselected leave the target.
                assembly.SetMemberIds(
                    selElsMap.ToElementIds().ToList());

                av.DisableTemporaryViewMode(
                    TemporaryViewMode.TemporaryHideIsolate);
                // Tasks are queued only after a successful commit, and IsValid skips assemblies
                // that are no longer valid.
                if (tx.Commit() == TransactionStatus.Committed)
                {
                    asmResults.Where(r => r.IsValid()).ForEach(RecordAssembly);
                }

                return Result.Succeeded;
            }
            finally
            {
                if (tx != null)
                {
                    tx.Dispose();
                }
            }
        }

        /// <summary>
        /// Subscribes one view-sheet task carrying the assembly's id and name, with the command
        /// name as its message id.
        /// </summary>
        private void RecordAssembly(AssemblyInstance assemblyInstance)
        {
            var eventBuilder =
                SpoolManagerBase.CreateViewSheetEvent;
            var task = new SpoolManagerBase.CreateViewSheetTask
            {
                SpoolAssemblyId = assemblyInstance.Id,
                SpoolNumber = assemblyInstance.Name,
                MessageId = CommandName
            };
            eventBuilder.Subscribe(task);
        }
    }
}
