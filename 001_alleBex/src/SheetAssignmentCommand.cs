/*
 * Runs a Revit command that reassigns elements to a fabrication package and its sheet. The user
 * first picks elements to fix a single package number, unless StringHolder.Text already supplies
 * one. The command then collects that package's sheets, elements and assemblies and offers them as
 * a preselection for a second pick. Inside one transaction it updates package values and validates
 * the spool. It then offers to close views of packages left empty and queues sheet refresh tasks
 * for the other packages touched by the change.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class SheetAssignmentCommand : ExternalCommandBase
    {
        private static string helpLinkUrl;

        protected override string ButtonText => SingletonHolder1294.Invoke();

        protected override string DisplayName => SelfHolder332.Invoke();

        /// <summary>
        /// Backed by a static field, so a value set here is shared by every instance of the
        /// command.
        /// </summary>
        internal static string HelpLinkUrl { get => helpLinkUrl; set => helpLinkUrl = value; }

        public override string HelpUrl => StreamSplicer.Invoke();

        /// <summary>
        /// The property body runs on every get, so the embedded resource is opened again each time
        /// the icon is read.
        /// </summary>
        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(206871));

        /// <summary>
        /// Every exit returns a Result read from ResourceData; sMessage and elements are not used.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string sMessage, ElementSet elements)
        {
            UIDocument uiDocument = StaticHolder1164.Call(SingletonHolder114.Call(commandData));
            Document document = StaticHolder274.Call(uiDocument);
            // When StringHolder.Text is already non-null, the picking loop below never runs and
            // that text is used as the package number.
            string sheetNumber = StringHolder.Text;

            ElementSelectionFilter packageFilter = SharedHolder21.Call(HolderLichen.Invoke(), document)
                .CreateSelectionFilter((SelectionConfigurationFeatures)ResourceData.ReadInt32(45184), out SelectionFilter _);

            // Only elements that carry a package value can be picked
            packageFilter.AddFilter(element =>
            {
                // Non-null elements that pass SingletonHolder12313 are accepted or rejected by
                // comparing whether their package value is empty against a stored flag; every
                // other element gets a stored default.
                if (element != null && SingletonHolder12313.Invoke(element))
                {
                    return (StringExtensions.IsNullOrEmpty(PackageController.GetPackageParameterValue(element)) ? 1 : 0) == ResourceData.ReadInt32(107528);
                }
                return ResourceData.ReadInt32(107532) != 0;
            });

            IEnumerable<Element> pickedElements;
            // Repeats until one package number is found, so a mixed pick sends the user back to
            // pick again.
            while (sheetNumber == null)
            {
                if (!ElementPicker.TryPickElements(packageFilter, uiDocument, ResourceData.ReadInt32(45188) != 0, StaticHolder93.Invoke(), out pickedElements, null, ResourceData.ReadInt32(45192) != 0, ResourceData.ReadInt32(45196) != 0))
                {
                    // Cancelling the pick ends the command before any document change.
                    return (Result)ResourceData.ReadInt32(45200);
                }

                // The picked elements must all belong to a single package
                IEnumerable<string> packageNumbers = pickedElements.Select(element => PackageController.GetPackageParameterValue(element)).Distinct();
                // Distinct counts an empty package value as its own entry; picks carrying P1, P1
                // and P2 give two entries, which are compared with the stored limit.
                if (packageNumbers.Count() > ResourceData.ReadInt32(45204))
                {
                    Dialogs.ShowWarning(SharedHolder902.Invoke(), MultiplePackagesMessage.Invoke());
                }
                else
                {
                    // Relies on the pick returning at least one element, since First throws on an
                    // empty sequence.
                    sheetNumber = packageNumbers.First();
                }
                // Runs on both branches, so each retry starts with an empty selection.
                RevitExtensions2.ClearSelection(DefaultHolder46.Call(uiDocument));
            }

            // CollectSheets is filtered by the package number, and one entry is taken at a stored
            // index.
            SheetInfo packageSheets = SheetInfo.CollectSheets(document, ResourceData.ReadInt32(45208) != 0, ResourceData.ReadInt32(45212) != 0, sheetNumber)[ResourceData.ReadInt32(45216)];
            Element[] packageElements = StaticHolder1072.Call(packageSheets);
            AssemblyInstance[] packageAssemblies = InstanceHolder0242.Call(packageSheets);
            Element[] selectedElements = packageSheets.GetAllElements(ResourceData.ReadInt32(45220) != 0);

            SelectionFilter selectionFilter;
            // The out selectionFilter is kept so the transaction can later collect elements with
            // the same root rule.
            ElementSelectionFilter assignFilter = SharedHolder21.Call(HolderLichen.Invoke(), document)
                .CreateSelectionFilter((SelectionConfigurationFeatures)ResourceData.ReadInt32(45224), out selectionFilter);
            assignFilter.AddFilter(element =>
            {
                // Valid elements that are not usable are accepted or rejected by their insulation
                // exclusion; all others get a stored default.
                if (RevitExtensions2.IsValid(element) && !RevitExtensions2.IsUsableElement(element))
                {
                    return (RevitExtensions2.IsInsulationExcluded(element) ? 1 : 0) == ResourceData.ReadInt32(107536);
                }
                return ResourceData.ReadInt32(107540) != 0;
            });

            // Preselect the package's current elements and assemblies
            List<Reference> preselected = packageElements.Concat<Element>(packageAssemblies)
                .Where(element => assignFilter.AllowElement(element))
                .Select(element => StaticHolder1025.Invoke(element))
                .ToList();

            IEnumerable<Element> assignedElements;
            // Cancelling here also exits before any transaction starts.
            if (!ElementPicker.TryPickElements(assignFilter, uiDocument, ResourceData.ReadInt32(45228) != 0, SelfHolder1104.Invoke(), out assignedElements, preselected, ResourceData.ReadInt32(45232) != 0, ResourceData.ReadInt32(45236) != 0))
            {
                return (Result)ResourceData.ReadInt32(45240);
            }

            SpoolManagerBase.CheckPreFabAddedToSpool();
            // The builder starts from the first of the package's elements, so an empty package
            // makes First throw.
            SheetInfo sheetBuilder = new SheetInfo(selectedElements.First());
            sheetBuilder.FindSheet(ViewSheetsHolder.ViewSheets);
            sheetBuilder.AssignElements(assignedElements);
            // ToDictionary throws if two sheets carry the same package value.
            Dictionary<string, ViewSheet> sheetsByNumber = SheetInfo.GetSheets(document, StringHolder.Text)
                .ToDictionary(sheet => PackageController.GetPackageParameterValue(sheet), sheet => sheet);

            // All later edits run inside this single transaction, whose name combines the command
            // name, a resource string and text built from the builder.
            RevitExtensions2.Transact(document, SingletonHolder055.Invoke(new SheetAssignmentCommand().CommandName, StringResource.ReadString(1962), Alert.Call(sheetBuilder)), () =>
            {
                // Adds the original package number to the non-empty package values of the assigned
                // elements; assigned values P2, empty and P2 with package P1 give [P2, P1].
                string[] sheetNumbers = EnumerableExtensions.AppendItem<string>(EnumerableExtensions.WhereNotEmpty(assignedElements.Select(element => PackageController.GetPackageParameterValue(element))), sheetNumber)
                    .Distinct()
                    .ToArray();

                // Elements that left the package get their package values updated
                HashSet<ElementId> excludedIds = EnumerableExtensions.ToSet<ElementId>(RevitExtensions2.ToElementIds(sheetBuilder.GetAllElements(ResourceData.ReadInt32(107544) != 0)));
                SequenceIterators.ForEach<Element>(
                    selectedElements.Where(element => (HostSetContains.Call(excludedIds, SingletonHolder1314.Call(element)) ? 1 : 0) == ResourceData.ReadInt32(107560)),
                    element => PackageController.HasPackageParameters(element));
                // Called only after package values have been handled for the elements that left.
                sheetBuilder.ValidateSpool(null, ResourceData.ReadInt32(107548) != 0);

                List<string> emptyPackages = StaticHolder694.Invoke();
                Dictionary<string, IEnumerable<Element>> sheetsToUpdate = Holder0336.Invoke();
                // The start index and step are stored values, applied across the full sheetNumbers
                // array.
                for (int index = ResourceData.ReadInt32(107552); index < (int)StringArrayLengthReader.GetLength(sheetNumbers); index += ResourceData.ReadInt32(107556))
                {
                    string number = sheetNumbers[index];
                    // Recollects from the document, so elements whose package value changed
                    // earlier in this transaction are grouped by their current number.
                    Element[] numberElements = CollectorFactory.Call(Holder995.Invoke(BriskKettleHolder.Invoke(document)), selectionFilter.RootOperation.ToElementFilter(document))
                        .Where(element => SingletonHolder0136.Invoke(PackageController.GetPackageParameterValue(element), number))
                        .ToArray();
                    // A number with elements but no existing sheet lands in neither list.
                    if (EnumerableExtensions.IsEmpty<Element>(numberElements))
                    {
                        KeenAnchor.Call(emptyPackages, number);
                    }
                    else if (Slot0662.Call(sheetsByNumber, number))
                    {
                        Holder242.Call(sheetsToUpdate, number, numberElements);
                    }
                }

                if (emptyPackages.Any())
                {
                    // The names are joined with a resource separator; views are closed only if the
                    // user confirms.
                    if (Dialogs.Confirm(Lahar.Invoke(Holder10911.Invoke(), SequenceIterators.JoinText(emptyPackages, StringResource.ReadString(1354))), StringHolder.Text))
                    {
                        Slot127.Call(emptyPackages, name => AssemblyViewPackage.CloseViewsByName(document, name));
                    }
                }

                if (sheetsToUpdate.Any())
                {
                    if (Dialogs.Confirm(Lahar.Invoke(InstanceHolder1067.Invoke(), SequenceIterators.JoinText(HolderRadish.Call(sheetsToUpdate), StringResource.ReadString(1354))), StringHolder.Text))
                    {
                        Dictionary<string, IEnumerable<Element>>.Enumerator enumerator = InstanceHolder0909.Call(sheetsToUpdate);
                        try
                        {
                            while (MoveNextHolder.Invoke(ref enumerator))
                            {
                                KeyValuePair<string, IEnumerable<Element>> entry = Holder1174.Invoke(ref enumerator);
                                // The title block comes from the package's existing sheet, so the
                                // new sheet reuses its name and type.
                                FamilyInstance titleBlock = RevitExtensions2.GetTitleBlock(InstanceHolder00311.Call(sheetsByNumber, InstanceHolder1.Invoke(ref entry)));
                                SheetInfo sheet = new SheetInfo();
                                SelfInstanceHolder079.Call(sheet, InstanceHolder1.Invoke(ref entry));
                                TitleBlockNameSetter.Call(sheet, RevitExtensions2.GetDisplayName(titleBlock));
                                TitleBlockTypeSetter.Call(sheet, RevitExtensions2.GetTypeName(titleBlock));
                                // The new sheet receives the affected package's elements.
                                sheet.AssignElements(SelfInstanceHolder113.Invoke(ref entry));

                                // Queue a sheet refresh for the affected package
                                TypedEventBuilder<SpoolManagerBase.PreFabPackageViewSheetTask> taskBuilder = SlotHolder104.Invoke();
                                SpoolManagerBase.PreFabPackageViewSheetTask task = new SpoolManagerBase.PreFabPackageViewSheetTask();
                                SelfHolder124.Call(task, sheet);
                                taskBuilder.Subscribe(task);
                            }
                        }
                        finally
                        {
                            // Disposes the enumerator even if a task fails, matching what foreach
                            // would do.
                            enumerator.Dispose();
                        }
                    }
                }
            });

            // Reached only after the transaction call returns.
            return (Result)ResourceData.ReadInt32(45244);
        }
    }
}
