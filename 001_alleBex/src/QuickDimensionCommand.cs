using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using alleBex.Core.Revit.QuickTools;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
    /// <summary>
    /// Dimensions picked elements in the active view with the quick dimension settings of the
    /// document (the DialogResources command edits them): the user picks the elements of one
    /// string, and where its line goes when the settings ask for it; the string is drawn with the
    /// chosen dimension type. With continuous dimensioning set, picking goes on until the user
    /// stops.
    /// </summary>
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    internal sealed class QuickDimensionCommand : ExternalCommandBase
    {
        internal static string HelpLinkUrl { get; set; }

        protected override string ButtonText => RoutingResources.QuickDimensionButtonText;

        public override string HelpUrl => HelpLinkUrl ?? RoutingResources.QuickDimensionHelpUrl;

        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), RoutingResources.QuickDimensionIconName);

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uiDocument = commandData.Application.ActiveUIDocument;
            Document document = uiDocument.Document;
            View view = uiDocument.ActiveView;
            QuickDimensionConfigurationData configuration = RevitConfigurationExtensions.LoadConfiguration<QuickDimensionConfigurationData>(document);
            DimensionType dimensionType = RevitExtensions2.GetDimensionTypes(document)
                .FirstOrDefault(type => type.FamilyName == configuration.DimensionFamilyName && type.Name == configuration.DimensionTypeName);
            ElementSelectionFilter filter = SharedHolder21.Invoke(HolderLichen.Get(), document)
                .CreateSelectionFilter(SelectionConfigurationFeatures.QuickDimension, out _);
            // Linked models are picked as linked elements; otherwise edges or points on elements,
            // so that each reference carries the point it was picked at.
            ObjectType objectType = configuration.SelectLinkedModelOrigins ? ObjectType.LinkedElement
                : configuration.SelectEdges ? ObjectType.Edge : ObjectType.PointOnElement;

            int created = 0;
            do
            {
                IList<Reference> references = SelectionHelpers.PickObjects(uiDocument.Selection, objectType, RoutingResources.QuickDimensionPickElementsPrompt,
                    filter, null, configuration.SelectLinkedModelOrigins, true);
                if (references == null || references.Count < 2)
                {
                    break;
                }

                var finder = new ParallelMepPicker(view);
                finder.ApplyDimensionSettings(dimensionType, configuration.DimensionMethod);
                // Nothing is picked yet: the first pick becomes the main selection.
                finder.MainSelectionIsEmpty = true;
                ConnectorPickInfo[] picks = references.Take(configuration.MaxElementsPerString).Select(finder.CreatePickedReference).ToArray();

                // The string runs from the first pick to the last, flattened onto the view; its
                // line is pushed out across that direction, in the view.
                if (picks.First().Point == null || picks.Last().Point == null)
                {
                    continue;
                }

                XYZ span = picks.Last().Point - picks.First().Point;
                XYZ direction = span - view.ViewDirection * span.DotProduct(view.ViewDirection);
                if (direction.IsZeroLength())
                {
                    continue;
                }

                direction = direction.Normalize();
                XYZ offsetDirection = view.ViewDirection.CrossProduct(direction).Normalize();
                XYZ dimensionLinePoint = null;
                if (configuration.PromptForDimensionLocation)
                {
                    dimensionLinePoint = SelectionHelpers.PickPoint(uiDocument.Selection, ObjectSnapTypes.None, RoutingResources.QuickDimensionPickLocationPrompt, false, true);
                    if (dimensionLinePoint == null)
                    {
                        break;
                    }
                }

                RevitExtensions2.Transact(document, CommandName, () =>
                {
                    if (finder.TryCreateDimension(picks, offsetDirection, direction, dimensionLinePoint))
                    {
                        created++;
                    }
                });
            }
            while (configuration.ContinuousDimension);

            return created > 0 ? Result.Succeeded : Result.Cancelled;
        }
    }
}
