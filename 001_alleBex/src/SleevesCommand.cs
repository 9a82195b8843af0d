/*
 * Revit external command that loads the sleeve configuration for the active document, warns about
 * any issues found in it, and then opens the configuration form. The button text, display name,
 * help URL and icon all come from helper lookups instead of literals. In manual transaction mode
 * Revit opens no transaction around ExecuteCommand.
 */
using Autodesk.Revit.UI;
namespace alleBex
{
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    internal sealed class SleevesCommand : ExternalCommandBase
    {
        /// <summary>
        /// This value is static, so one value is shared across all instances; HelpUrl does not read
        /// it.
        /// </summary>
        private static string helpLinkUrl;

        public SleevesCommand()
        {
        }

        protected override string ButtonText
        {
            get
            {
                return BriskGableHolder.Get();
            }
        }

        protected override string DisplayName
        {
            get
            {
                return Holder0962.Get();
            }
        }

        internal static string HelpLinkUrl
        {
            get
            {
                return helpLinkUrl;
            }
            set
            {
                helpLinkUrl = value;
            }
        }

        public override string HelpUrl
        {
            get
            {
                return Holder1118.Get();
            }
        }

        public override System.IO.Stream IconResource
        {
            get
            {
                // Each read of this property runs the resource lookup again, so no stream is
                // cached.
                return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), StringResource.ReadString(21761));
            }
        }

        protected override Autodesk.Revit.UI.Result ExecuteCommand(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
                alleBex.Core.Revit.Sleeves.SleevesConfigurationData configuration = RevitConfigurationExtensions.LoadConfiguration<alleBex.Core.Revit.Sleeves.SleevesConfigurationData>(ColorizerSettingsKey.ActiveDocument);
                string[] issues;
                // Issues only produce a warning, and execution still reaches the form when issues
                // are reported.
                if (configuration.TryGetIssues(ColorizerSettingsKey.ActiveDocument, out issues))
                {
                    Dialogs.ShowWarning(configuration.FormatIssues(issues, InstanceHolder1164.Get()), StringHolder.Text);
                }
                // The form's argument is built by passing commandData through three helper calls
                // in turn.
                RevitConfigurationExtensions.ShowConfigurationForm<alleBex.Core.Revit.Sleeves.SleevesConfigurationData>(StaticHolder274.Invoke(StaticHolder1164.Invoke(SingletonHolder114.Invoke(commandData))));
                // The result code is read from resource data and cast to Result.
                return (Autodesk.Revit.UI.Result)ResourceData.ReadInt32(3176);
        }
    }
}
