/*
 * Declares read-write settings for running a PowerShell script: script and display text, a
 * parameter template, boolean scope flags, a selection filter string and table names.
 */
namespace alleBex
{
    /// <summary>
    /// Being internal, only this assembly can implement or use it; implementers must let callers
    /// both read and replace every value.
    /// </summary>
    internal interface IPowerShellRunSettings
    {
        string SourceParameterTemplate { get; set; }

        string PowerShellScript { get; set; }

        string PowerShellScriptDisplay { get; set; }

        bool PowerShellActiveView { get; set; }

        bool PowerShellConnectedElements { get; set; }

        bool PowerShellContainedElements { get; set; }

        bool PowerShellLinkedModels { get; set; }

        bool PowerShellNestedElements { get; set; }

        bool PowerShellRunElements { get; set; }

        string PowerShellRunElementsSelectionFilterData { get; set; }

        bool PowerShellRunElementsProcessBranches { get; set; }

        string[] PowerShellDataTableNames { get; set; }
    }
}
