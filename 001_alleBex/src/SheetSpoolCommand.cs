/*
 * Runs a Revit command that repeatedly asks for a package name and lets the user pick elements for
 * it. Each pick becomes a SheetInfo built by the PackageController, which is created from the
 * document's loaded SpoolGenerationData. When no name is entered, or the user stops picking, the
 * collected sheets may receive values and parameters and be renamed, and may then have view
 * templates assigned. The nested Callbacks singleton supplies the predicates and projections used
 * by the filter and the LINQ queries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Spooling;

namespace alleBex
{
    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    internal sealed partial class SheetSpoolCommand : ExternalCommandBase
    {
        internal static string HelpLinkUrl { get; set; }

        protected override string ButtonText
        {
            get { return SharedHolder1102.Get(); }
        }

        protected override string DisplayName
        {
            get { return Holder0403.Get(); }
        }

        public override string HelpUrl
        {
            get { return SharedHolder111.Get(); }
        }

        /// <summary>
        /// Replaceable delegate; by default it yields the empty string from
        /// Callbacks.GetEmptyStatus.
        /// </summary>
        internal static Func<string> GetDefaultStatus { get; set; } = Callbacks.Instance.GetEmptyStatus;

        /// <summary>
        /// Replaceable delegate; by default it reads its flag through
        /// Callbacks.ShouldAssignTemplate.
        /// </summary>
        internal static Func<bool> GetAssignTemplateSetting { get; set; } = Callbacks.Instance.ShouldAssignTemplate;

        public override Stream IconResource
        {
            get
            {
                return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), StringResource.ReadString(207040));
            }
        }

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument ui_doc = commandData.Application.ActiveUIDocument;
            Document doc = ui_doc.Document;

            var generationData = new PackageController(doc,
                RevitConfigurationExtensions.LoadConfiguration<SpoolGenerationData>(doc), ValidatableFormHolder.Form);
            // A null or empty name here ends the command before any picking happens.
            var status = generationData.SelectPackageName();

            if (StringExtensions.IsNullOrEmpty(status))
            {
                return (Result)ResourceData.ReadInt32(45252);
            }

            alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionFilter;
            ElementSelectionFilter filter = SharedHolder21.Invoke(HolderLichen.Get(), doc)
                .CreateSelectionFilter((SelectionConfigurationFeatures)ResourceData.ReadInt32(45256), out selectionFilter);
            // Adds IsPrintableElement as a further filter, so elements that already carry a
            // package value can't be picked.
            filter.AddFilter(Callbacks.Instance.IsPrintableElement);
            var spoolData = new List<SheetInfo>();
            IEnumerable<Element> items;
            // Each loop pass handles one completed pick, and the prompt is built from the current
            // status. If the pick does not complete, the loop ends and the sheets collected so far
            // are processed.
            while (ElementPicker.TryPickElements(filter, ui_doc, ResourceData.ReadInt32(45260) != 0,
                       Lahar.Get(SelfHolder0202.Get(), status), out items, null,
                       ResourceData.ReadInt32(45264) != 0, ResourceData.ReadInt32(45268) != 0))
            {
                // Lazy query: assembly instances are replaced by their members, and the other
                // picked elements are added when IsSelectableElement accepts them.
                var selectedItems = items
                    .OfType<AssemblyInstance>()
                    .SelectMany<AssemblyInstance, Element>(Callbacks.Instance.GetAssemblyMembers)
                    .Concat(items.Where<Element>(Callbacks.Instance.IsSelectableElement));

                // The writer may change the name, and the returned value is the one the package
                // set is built with.
                status = SpoolWriterFactory.Invoke(generationData).ResolveStatus(selectedItems, status);

                SpoolManagerBase.CheckPreFabAddedToSpool();

                // Each pick adds one SheetInfo, built from the picked items as they were returned.
                spoolData.Add(generationData.BuildPackageSet(items, status));

                generationData.SetPackageParameter();

                // Asks for the next name; an empty answer ends the loop below.
                status = generationData.SelectPackageName();

                // Clears the selection before the exit check, so it is cleared even on the last
                // pass.
                RevitExtensions2.ClearSelection(ui_doc.Selection);

                if (StringExtensions.IsNullOrEmpty(status))
                {
                    break;
                }
            }

            // The post-processing of the collected sheets runs only when this writer check passes;
            // note that SpoolWriterFactory is invoked again for each use.
            if (InstanceHolder0784.Invoke(SpoolWriterFactory.Invoke(generationData)))
            {
                spoolData.ForEach(sheet =>
                {
                    SharedInstanceHolder81.Invoke(sheet, SpoolValueProvider.Invoke(SpoolWriterFactory.Invoke(generationData)));
                    SheetParameterWriter.Invoke(sheet, SharedHolder32.Invoke(SpoolWriterFactory.Invoke(generationData)));
                    string newName;
                    // The new name produced by the rename is not used afterwards.
                    sheet.TryRename(out newName);
                });

                if (SentinelHolder051.Invoke(SpoolWriterFactory.Invoke(generationData)))
                {
                    // Maps each SheetInfo to its ViewSheet and drops any that are not valid before
                    // the templates are assigned.
                    var sheets = spoolData
                        .Select<SheetInfo, ViewSheet>(Callbacks.Instance.ToViewSheet)
                        .Where<ViewSheet>(Callbacks.Instance.IsSheetIncluded)
                        .ToArray();
                    ControlExtensions.AssignViewTemplates(ColorizerSettingsKey.Default, sheets);
                }
            }

            return (Result)ResourceData.ReadInt32(45272);
        }

        [Serializable]
        internal sealed partial class Callbacks
        {
            /// <summary>
            /// Shared instance whose methods are passed as delegates in the command and as the
            /// property defaults.
            /// </summary>
            public static readonly Callbacks Instance = new Callbacks();

            /// <summary>
            /// An element passes when it is valid, not usable and not insulation, and has a null or
            /// empty package parameter value. All other elements get a fixed flag read from
            /// resources.
            /// </summary>
            internal bool IsPrintableElement(Element element)
            {
                if (RevitExtensions2.IsValid(element)
                    && !RevitExtensions2.IsUsableElement(element)
                    && !RevitExtensions2.IsInsulation(element))
                {
                    return StringExtensions.IsNullOrEmpty(PackageController.GetPackageParameterValue(element));
                }

                return ResourceData.ReadInt32(107564) != 0;
            }

            internal IEnumerable<Element> GetAssemblyMembers(AssemblyInstance assembly)
            {
                return RevitExtensions2.GetAssemblyMembers(assembly);
            }

            internal ViewSheet ToViewSheet(SheetInfo sheet)
            {
                return LagoonSlot.Invoke(sheet);
            }

            internal bool IsSheetIncluded(ViewSheet sheet)
            {
                return RevitExtensions2.IsValid(sheet);
            }

            internal string GetEmptyStatus()
            {
                return "";
            }

            internal bool ShouldAssignTemplate()
            {
                return ResourceData.ReadInt32(107572) != 0;
            }
        }
    }
}
