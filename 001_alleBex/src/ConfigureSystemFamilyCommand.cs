#region Namespaces
using System;
using System.IO;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraTab;
using alleBex.Core.Revit;
using alleBex.Core.Revit.SystemFamilies.Forms;
#endregion

namespace alleBex
{
    /// <summary>
    /// With manual transaction mode, Revit opens no transaction for this command, so any model
    /// change made from the form must open its own.
    /// </summary>
    [Transaction( TransactionMode.Manual )]
    [Regeneration( RegenerationOption.Manual )]
    internal sealed class ConfigureSystemFamilyCommand : ExternalCommandBase
    {
        #region Private Static Fields
        /// <summary>
        /// Static state is shared across all invocations. Both fields stay null until something
        /// assigns them.
        /// </summary>
        private static string helpLinkUrl;
        private static Func<SystemFamilyConfigurationForm, XtraTabPage[]> getSystemTypeApplicableTabs;
        #endregion

        #region Protected Properties
        /// <summary>
        /// Forms drop-down button description.
        /// </summary>
        protected override string ButtonText => Labels.SYSTEM_FAMILY_UPDATE_TEXT;

        /// <summary>
        /// The command's display name.
        /// </summary>
        protected override string DisplayName => Labels.SYSTEM_FAMILY_UPDATE_TOOLTIP;
        #endregion

        #region Public Properties
        /// <summary>
        /// The command's help link.
        /// </summary>
        /// 
        public override string HelpUrl => Labels.SYSTEM_FAMILY_UPDATE_LABEL;

        /// <summary>
        /// The command's button icon.
        /// </summary>
        /// 
        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource( typeof(ResourceImages).Assembly, ResourceImages.SYSTEM_FAMILY_UPDATE_LARGE );

        /// <summary>
        /// Help portal URL used to instruct users on command usage.
        /// </summary>
        internal static string HelpLinkUrl
        {
            get => helpLinkUrl;
            set => helpLinkUrl = value;
        }
        #endregion

        #region Internal Static Properties
        /// <summary>
        /// Gets If supplied, tabs corresponding to the type of <see cref="SystemFamilyConfigurationForm"/> provided.
        /// </summary>
        internal static Func<SystemFamilyConfigurationForm, XtraTabPage[]> GetSystemTypeApplicableTabs
        {
            // Returns null when no provider has been assigned, so callers must allow for a missing
            // provider.
            get => getSystemTypeApplicableTabs;
            set => getSystemTypeApplicableTabs = value;
        }
        #endregion

        #region Command Implementation
        /// <summary>
        /// Implements the core logic of the command's execution, responsible for setting up and displaying the system family configuration form.
        /// </summary>
        /// <param name="commandData">The external command data from Revit.</param>
        /// <param name="message">Error messages returned from the execution.</param>
        /// <param name="elements">Reserved for future use, currently unused.</param>
        /// <returns>Returns the result of the command's execution, indicating success or failure.</returns>
        protected override Result ExecuteCommand( ExternalCommandData commandData, ref string message, ElementSet elements )
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it when the command returns.
            using( SystemFamilyConfigurationForm configurationForm = new SystemFamilyConfigurationForm() )
            {
                // The form is initialized with the command's name before the shared form setup
                // runs and before it is shown.
                configurationForm.Initialize( CommandName );
                ControlExtensions.InitializeForm( configurationForm, this, true );
                // The dialog is modal, with ColorizerSettingsKey.Owner as its owner window.
                DialogResult result = configurationForm.ShowDialog( ColorizerSettingsKey.Owner );
                return Result.Succeeded;
            }
        }
        #endregion
    }
}
