namespace alleBex
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the PowerShell integration: the confirmation asked before scripts may run, the
    /// notice that says whether they may, and the captions of its failure reports, read from the
    /// add-in's resources (PowerShellResources.resx).
    /// </summary>
    internal static class PowerShellResources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("alleBex.PowerShellResources", typeof(PowerShellResources).Assembly));

        internal static CultureInfo Culture { get; set; }

        private static string GetString(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }

        /// <summary>The question whether scripts may run: {0} is the product name.</summary>
        internal static string ExecutionConfirmationFormat => GetString(nameof(ExecutionConfirmationFormat));

        /// <summary>The caption of that question.</summary>
        internal static string ExecutionConfirmationCaption => GetString(nameof(ExecutionConfirmationCaption));

        /// <summary>The notice whether scripts may run: {0} is the enabled or disabled text.</summary>
        internal static string ExecutionNoticeFormat => GetString(nameof(ExecutionNoticeFormat));

        internal static string ExecutionEnabledText => GetString(nameof(ExecutionEnabledText));

        internal static string ExecutionDisabledText => GetString(nameof(ExecutionDisabledText));

        /// <summary>A script was to run before the user allowed scripts to run.</summary>
        internal static string ExecutionNotAllowed => GetString(nameof(ExecutionNotAllowed));

        /// <summary>The text put before the message of a script that does not parse.</summary>
        internal static string ParseErrorPrefix => GetString(nameof(ParseErrorPrefix));

        /// <summary>The caption line of a failure report: {0} is the command's name.</summary>
        internal static string FailureCaptionFormat => GetString(nameof(FailureCaptionFormat));

        /// <summary>The text a script cell shows in place of the script.</summary>
        internal static string ScriptCellText => GetString(nameof(ScriptCellText));

        internal static string ActiveViewPickPrompt => GetString(nameof(ActiveViewPickPrompt));
    }
}
