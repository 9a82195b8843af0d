using System;
using System.IO;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Revit.ProductInfo;
using alleBex.Core.Revit.ProductInfo.Forms;
using Global = alleBex.Global;

namespace alleBex
{
    #pragma warning disable SA1640
    #pragma warning disable AV1564

    /// <summary>
    /// External command that shows the notifications configuration dialog.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class NotificationsCommand : ExternalCommandBase
    {
        /// <summary>
        /// Gets the text displayed in the command.
        /// </summary>
        protected override string ButtonText => Strings.NotificationsButtonText;

        /// <inheritdoc/>
        protected override string DisplayName => Strings.NotificationsDisplayName;

        /// <summary>
        /// Gets the HTML address linked from the help button of the associated user interface.
        /// </summary>
        internal static string HelpLinkUrl { get; set; }

        /// <inheritdoc/>
        public override string HelpUrl => Strings.NotificationsHelpUrl;

        /// <inheritdoc/>
        public override Stream IconResource
            => ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(),
                                                         ManifestResourceNames.NotificationsCommandIcon);

        /// <inheritdoc/>
        protected override Type CommandType => typeof(DefaultCommandAvailability);

        /// <inheritdoc/>
        protected override Result ExecuteCommand(ExternalCommandData commandData,
                                                 ref string message,
                                                 ElementSet elements)
        {
            // The dialog result is discarded, so cancelling and confirming both end the command
            // the same way.
            _ = NotificationConfigurationDialog.ShowConfigurationDialog();

            // Success is reported even when the user cancels, because the dialog handles its own
            // settings and the model is left untouched, so the host has nothing to roll back.
            return Result.Succeeded;
        }
    }
}
