/*
 * Asks the user for a level, an offset and a scope, then moves every element of that scope that
 * passes the Assign Level filter onto the level, all in one transaction. ExecuteCommand fills
 * LevelInfoLookup, and AssignToLevel reads it to find each element's old level elevation, so the
 * lookup must be built before any element is assigned.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.AssignLevel;
using alleBex.Core.Revit.AssignLevel.Forms;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
    internal sealed partial class AssignLevelButton
    {
        /// <summary>
        /// The level and offset parameters of the kinds of elements a level can be re-assigned on:
        /// family instances, MEP curves and fabrication parts.
        /// </summary>
        private static readonly (BuiltInParameter Level, BuiltInParameter Offset)[] LevelParameters =
        {
            (BuiltInParameter.FAMILY_LEVEL_PARAM, BuiltInParameter.INSTANCE_FREE_HOST_OFFSET_PARAM),
            (BuiltInParameter.RBS_START_LEVEL_PARAM, BuiltInParameter.RBS_OFFSET_PARAM),
            (BuiltInParameter.FABRICATION_LEVEL_PARAM, BuiltInParameter.FABRICATION_OFFSET_PARAM)
        };

        /// <summary>
        /// Asks for a level, an offset and a scope, then puts the elements of the scope that pass
        /// the Assign Level selection filter on that level. Without an offset each element keeps
        /// its height: its offset changes by the difference of the two levels' elevations.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uiDocument = commandData.Application.ActiveUIDocument;
            Document document = uiDocument.Document;
            Level[] levels = new FilteredElementCollector(document).OfClass(typeof(Level)).Cast<Level>().OrderBy(level => level.Elevation).ToArray();
            // Rebuilt on every run so the elevations match the current document; AssignToLevel
            // relies on it being filled here.
            LevelInfoLookup = levels.ToDictionary(level => level.Id, level => (level, level.Elevation));

            // Cancels when the dialog is declined or the chosen element is not a Level.
            if (!AssignLevelDialog.TryPrompt(levels, out Element chosenLevel, out double? offset, out AssignLevelSelectionOptions option) || !(chosenLevel is Level level))
            {
                return Result.Cancelled;
            }

            ElementSelectionFilter filter = SharedHolder21.Call(HolderLichen.Invoke(), document)
                .CreateSelectionFilter(SelectionConfigurationFeatures.AssignLevel, out _);
            // ToArray gathers all candidates before the transaction changes the document, so the
            // collector is not read while elements are being modified.
            Element[] candidates = GetScopeElements(uiDocument, option).Where(filter.AllowElement).ToArray();

            using (var transaction = new Transaction(document, CommandName))
            {
                transaction.Start();
                // Count calls AssignToLevel on every candidate and counts those that had a
                // writable level parameter.
                int assigned = candidates.Count(element => AssignToLevel(element, level, offset));
                // When no element could be changed, the transaction is rolled back and nothing is
                // committed.
                if (assigned == 0)
                {
                    transaction.RollBack();
                    return Result.Cancelled;
                }

                transaction.Commit();
            }

            return Result.Succeeded;
        }

        private static IEnumerable<Element> GetScopeElements(UIDocument uiDocument, AssignLevelSelectionOptions option)
        {
            Document document = uiDocument.Document;
            switch (option)
            {
                case AssignLevelSelectionOptions.Selection:
                    // Ids whose element no longer exists are dropped.
                    return uiDocument.Selection.GetElementIds().Select(document.GetElement).Where(element => element != null);
                case AssignLevelSelectionOptions.View:
                    return new FilteredElementCollector(document, document.ActiveView.Id).WhereElementIsNotElementType();
                default:
                    // Any option other than Selection or View covers the whole document.
                    return new FilteredElementCollector(document).WhereElementIsNotElementType();
            }
        }

        /// <summary>
        /// Puts the element on the level; true when it has a level that could be changed.
        /// </summary>
        private static bool AssignToLevel(Element element, Level level, double? offset)
        {
            // The first pair whose level parameter exists and is writable is used; the later pairs
            // are not tried.
            foreach ((BuiltInParameter levelParameterId, BuiltInParameter offsetParameterId) in LevelParameters)
            {
                Parameter levelParameter = element.get_Parameter(levelParameterId);
                if (levelParameter == null || levelParameter.IsReadOnly)
                {
                    continue;
                }

                Parameter offsetParameter = element.get_Parameter(offsetParameterId);
                ElementId oldLevelId = levelParameter.AsElementId();
                double newOffset;
                if (offset.HasValue)
                {
                    newOffset = offset.Value;
                }
                else
                {
                    // An old level missing from the lookup counts as the new level, so the offset
                    // stays as it is. Example: old level at 10, offset 2, new level at 4 gives 2 +
                    // 10 - 4 = 8, so the element stays at height 12.
                    double oldElevation = LevelInfoLookup.TryGetValue(oldLevelId, out var oldLevel) ? oldLevel.Elevation : level.Elevation;
                    // A missing offset parameter counts as 0.
                    newOffset = (offsetParameter?.AsDouble() ?? 0) + oldElevation - level.Elevation;
                }

                levelParameter.Set(level.Id);
                // The level is still changed when the offset cannot be written, so the element's
                // height may shift.
                if (offsetParameter != null && !offsetParameter.IsReadOnly)
                {
                    offsetParameter.Set(newOffset);
                }

                return true;
            }

            // None of the three level parameters is present and writable on this element.
            return false;
        }
    }
}
