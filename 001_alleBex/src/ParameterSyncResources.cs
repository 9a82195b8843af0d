namespace alleBex
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts the parameter sync, colour, macro and workset rules show or record: updater
    /// labels, progress text and failure messages, read from the add-in's resources
    /// (ParameterSyncResources.resx).
    /// </summary>
    internal static class ParameterSyncResources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.ParameterSyncResources", typeof(ParameterSyncResources).Assembly));

        internal static CultureInfo Culture { get; set; }

        private static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }

        /// <summary>The parameter a rule writes is not found on the element: {0} is its name.</summary>
        internal static string ParameterNotFoundFormat => GetString(nameof(ParameterNotFoundFormat));

        /// <summary>The macro a rule runs is not found: {0} is its name.</summary>
        internal static string MacroNotFoundFormat => GetString(nameof(MacroNotFoundFormat));

        /// <summary>A workset rule met a document that is not workshared.</summary>
        internal static string DocumentNotWorkshared => GetString(nameof(DocumentNotWorkshared));

        /// <summary>The workset a rule names is not in the document.</summary>
        internal static string WorksetNotFound => GetString(nameof(WorksetNotFound));

        /// <summary>No element of the parameter's kind has the given name: {0} parameter, {1} kind, {2} name.</summary>
        internal static string ElementIdValueNotFoundFormat => GetString(nameof(ElementIdValueNotFoundFormat));

        /// <summary>The label of the updater that runs the required rules.</summary>
        internal static string RequiredUpdaterLabel => GetString(nameof(RequiredUpdaterLabel));

        /// <summary>The label of the updater that runs the optional rules.</summary>
        internal static string OptionalUpdaterLabel => GetString(nameof(OptionalUpdaterLabel));

        /// <summary>The name of the rule updaters: {0} is the parameter sync command's name.</summary>
        internal static string UpdaterNameFormat => GetString(nameof(UpdaterNameFormat));

        /// <summary>The progress text while rules are applied: {0} is the element count.</summary>
        internal static string ProgressInfoFormat => GetString(nameof(ProgressInfoFormat));

        /// <summary>The command name failures of an unknown rule type are logged under.</summary>
        internal static string UnknownCommandName => GetString(nameof(UnknownCommandName));

        /// <summary>The text put before the message of a failed macro.</summary>
        internal static string MacroFailedPrefix => GetString(nameof(MacroFailedPrefix));

        /// <summary>The surface pattern name for which a colour rule sets the pattern overrides too.</summary>
        internal static string PatternOverridesName => GetString(nameof(PatternOverridesName));

        internal static string ParameterUpdateEventName => GetString(nameof(ParameterUpdateEventName));

        internal static string CarryOverEventName => GetString(nameof(CarryOverEventName));

        internal static string CarryOverUpdaterName => GetString(nameof(CarryOverUpdaterName));

        internal static string RefreshUpdaterInformation => GetString(nameof(RefreshUpdaterInformation));

        internal static string RefreshUpdaterName => GetString(nameof(RefreshUpdaterName));

        internal static string FabricationPartsUpdaterInformation => GetString(nameof(FabricationPartsUpdaterInformation));

        internal static string FabricationPartsUpdaterName => GetString(nameof(FabricationPartsUpdaterName));

        internal static string UpdaterFailureMessageFormat => GetString(nameof(UpdaterFailureMessageFormat));

        internal static string UpdaterFailureTitle => GetString(nameof(UpdaterFailureTitle));

        internal static string ParameterSyncCommandName => GetString(nameof(ParameterSyncCommandName));

        internal static string ParameterSyncCommandDescription => GetString(nameof(ParameterSyncCommandDescription));

        internal static string ColorizerDisplayName => GetString(nameof(ColorizerDisplayName));

        internal static string ColorizerButtonText => GetString(nameof(ColorizerButtonText));

        internal static string ApplyColorizerDisplayNameFormat => GetString(nameof(ApplyColorizerDisplayNameFormat));

        internal static string ApplyColorizerButtonText => GetString(nameof(ApplyColorizerButtonText));

        internal static string MacroExecutionDisplayName => GetString(nameof(MacroExecutionDisplayName));

        internal static string MacroExecutionButtonText => GetString(nameof(MacroExecutionButtonText));
    
    }
}
