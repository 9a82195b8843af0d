/*
 * Runs as a Revit command that lets the user pick elements passing a predicate built on each
 * element's GetPackageParameterValue result, then gathers the distinct values. It lists those
 * values in a confirmation dialog. Once confirmed, it opens a transaction on the active document
 * in which BatchContext visits each value, closes views by that name and runs
 * SheetInfo.ValidateSpool. Every Result it returns comes from an integer read through
 * ResourceData.
 */
using System;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class ElementCollectionCommand : ExternalCommandBase
    {
        /// <summary>
        /// Static backing field for HelpLinkUrl, so every instance of this command sees the same
        /// value.
        /// </summary>
        static string helpLinkUrl;

        protected override string ButtonText => Artist.Get();

        protected override string DisplayName => SentinelHolder19.Get();

        internal static string HelpLinkUrl
        {
            get => helpLinkUrl;
            set => helpLinkUrl = value;
        }

        public override string HelpUrl => SelfHolder058.Get();

        public override System.IO.Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), StringResource.ReadString(207290));

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elementSet)
        {
            // ProcessEntries reads Document and Names from this context, so both must be set
            // before the transaction runs it.
            var context = new BatchContext();
            var uiDocument = StaticHolder1164.Invoke(SingletonHolder114.Invoke(commandData));
            context.Document = StaticHolder274.Invoke(uiDocument);
            var predicates = ElementPredicateArrayFactory.CreateArray(ResourceData.ReadInt32(45536));
            // Both the predicate slot and the compared integer come from resources; the emptiness
            // test yields 1 for an empty value and 0 otherwise before the comparison.
            predicates[ResourceData.ReadInt32(45540)] = element =>
            {
                if (element != null && SingletonHolder12313.IsValid(element))
                    return (StringExtensions.IsNullOrEmpty(PackageController.GetPackageParameterValue(element)) ? 1 : 0) == ResourceData.ReadInt32(107704);
                return ResourceData.ReadInt32(107708) != 0;
            };

            // A failed or cancelled pick returns a resource-defined Result before any transaction
            // starts.
            if (!ElementPicker.TryPickElements(new ElementSelectionFilter(predicates), uiDocument, ResourceData.ReadInt32(45544) != 0, SentinelHolder024.Get(), out var elements, null, ResourceData.ReadInt32(45548) != 0, ResourceData.ReadInt32(45552) != 0))
                return (Result)ResourceData.ReadInt32(45556);

            // Distinct keeps each value once, so picks valued A, A and B give the names A and B.
            context.Names = elements.Select(new Func<Element, string>(PackageController.GetPackageParameterValue)).Distinct().ToArray();
            // Stops without a transaction when no names were collected or the user declines.
            if (EnumerableExtensions.IsNullOrEmpty(context.Names) || !Dialogs.ConfirmLocalized(Lahar.Format(SelfHolder16.Get(), StringExtensions2.JoinWith(context.Names, StringResource.ReadString(1354))), CommandName))
                return (Result)ResourceData.ReadInt32(45560);

            var status = RevitExtensions2.Transact(context.Document, CommandName, new Action(context.ProcessEntries));
            return (Result)ResourceData.ReadInt32(45564);
        }

        private sealed class BatchContext
        {
            public string[] Names;
            public Document Document;

            internal void ProcessEntries()
            {
                var names = Names;
                // Start, step and bound all come from calls, so the visited indices depend on
                // those resource values.
                for (var index = ResourceData.ReadInt32(107712); index < StringArrayLengthReader.GetLength(names); index += ResourceData.ReadInt32(107720))
                {
                    var name = names[index];
                    // Views for this name are closed before its SheetInfo is built.
                    AssemblyViewPackage.CloseViewsByName(Document, name);
                    var sheetInfo = new SheetInfo();
                    SelfInstanceHolder079.Invoke(sheetInfo, name);
                    var isValid = sheetInfo.ValidateSpool(null, ResourceData.ReadInt32(107716) != 0);
                }
            }
        }
    }
}
