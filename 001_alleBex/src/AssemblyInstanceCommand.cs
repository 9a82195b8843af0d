/*
 * Lets the user pick elements in the active Revit document through a selection filter built from
 * one predicate, then opens a transaction named after the command in which each picked element is
 * cast to an assembly instance and its member ids are read. Cancelling the pick returns Cancelled
 * before any transaction starts. Label, tooltip, help key and icon come from resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using UIFramework;

namespace alleBex
{
    [TransactionAttribute(TransactionMode.Manual), RegenerationAttribute(RegenerationOption.Manual)]
    internal sealed partial class AssemblyInstanceCommand : ExternalCommandBase
    {
        protected override string ButtonText => Tools.Lib.LabelResources.Label_Renumbering_BH;
        protected override string DisplayName =>Tools.Lib.LabelResources.TooltipsResource.Tooltip_Renumbering_BH;


        internal static string HelpLinkUrl { get; set; } = null;
        /// <summary>
        /// For this non-nested class the key is "alleBex.AssemblyInstanceCommand".
        /// </summary>
        public override string HelpUrl => this.GetType().FullName;

        public override System.IO.Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(typeof(AssemblyInstanceCommand).Assembly, Icons.deck_column);

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string messsage, ElementSet elements)
        {
            IEnumerable<Element> selectedElements;
            var uidoc = commandData.Application.ActiveUIDocument;
            var doc = uidoc.Document;

            // The filter takes an array of predicates; only IsSelectableElement is in it.
            var predicates = new Predicate<Element>[1];
            predicates[0] = IsSelectableElement;

            // When picking returns false, the command ends as Cancelled and the document is left
            // unchanged.
            if (!ElementPicker.TryPickElements(new ElementSelectionFilter(predicates), uidoc, true, SelectionFilterNameProvider.GetName(), out selectedElements, null, true, true))
            {
                return Result.Cancelled;
            }

            var transaction = RevitExtensions2.Transact(doc, CommandName, () => {
                // Cast is deferred, so an element that is not an AssemblyInstance throws
                // InvalidCastException only when ForEach reaches it, inside the transaction.
                var list = selectedElements.Cast<AssemblyInstance>();

                list.ForEach(aElem => {
                    var memberIds = aElem.GetMemberIds();
                });
            });
            return Result.Succeeded;


        }
    }
}
