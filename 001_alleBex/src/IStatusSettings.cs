/*
 * Declares a settings contract that pairs a read-only array of status definitions with settable
 * status-name and renumbering options.
 */
namespace alleBex
{
    internal interface IStatusSettings
    {
        Core.Revit.UI.StatusDefinition[] StatusDefinitions { get; }

        string StatusAfterPackageSheetName { get; set; }

        bool RenumberOnCreateOrModify { get; set; }

        alleBex.Core.Revit.Renumber.RenumberCollectionMode RenumberCollectionMode { get; set; }

        void InitializeStatusDefinitions(System.Collections.Generic.IEnumerable<string> existingStatusNames);
    }
}
