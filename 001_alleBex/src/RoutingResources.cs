namespace alleBex
{
    /// <summary>
    ///   A strongly-typed resource class for the routing, connector and fabrication commands'
    ///   texts. The .resx it reads is not part of this build, so every lookup finds nothing.
    /// </summary>
    internal sealed class RoutingResources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal RoutingResources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("alleBex.RoutingResources", typeof(RoutingResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static string Get(string name) => ResourceManager.GetString(name, resourceCulture);

        internal static string AutoCouplingButtonText => Get("AutoCouplingButtonText");

        internal static string AutoCouplingDisplayName => Get("AutoCouplingDisplayName");

        internal static string AutoCouplingHelpUrl => Get("AutoCouplingHelpUrl");

        internal static string AutoCouplingPickElementsPrompt => Get("AutoCouplingPickElementsPrompt");

        internal static string AutoCouplingAlreadyCoupledMessage => Get("AutoCouplingAlreadyCoupledMessage");

        internal static string AutoCouplingAlreadyCoupledCaption => Get("AutoCouplingAlreadyCoupledCaption");

        internal static string AutoCouplingAbortedMessage => Get("AutoCouplingAbortedMessage");

        internal static string AutoCouplingFlaggedTraysMessage => Get("AutoCouplingFlaggedTraysMessage");

        internal static string AutoCouplingSkippedRunsMessage => Get("AutoCouplingSkippedRunsMessage");

        internal static string PickRunPointPrompt => Get("PickRunPointPrompt");

        internal static string PickSplitPointPrompt => Get("PickSplitPointPrompt");

        internal static string RunAlignmentSettingsButtonText => Get("RunAlignmentSettingsButtonText");

        internal static string RunAlignmentSettingsHelpUrl => Get("RunAlignmentSettingsHelpUrl");
    

        internal static string SpacingInvalidValueMessage => Get("SpacingInvalidValueMessage");

        internal static string SpacingInvalidRoundingMessage => Get("SpacingInvalidRoundingMessage");
    }
}
