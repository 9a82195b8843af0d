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
using Global = alleBex.Global;

namespace alleBex
{
    #pragma warning disable SA1640
    #pragma warning disable AV1564

    /// <summary>
    /// External command that opens the license data folder.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class LicenseCommand : ExternalCommandBase
    {
        /// <summary>
        /// Gets the text displayed in the command.
        /// </summary>
        protected override string ButtonText => Strings.LicenseButtonText;

        /// <summary>
        /// Gets the HTML address linked from the help button of the associated user interface.
        /// </summary>
        internal static string HelpLinkUrl { get; set; }

        /// <inheritdoc/>
        public override string HelpUrl => Strings.LicenseHelpUrl;

        /// <inheritdoc/>
        public override Stream IconResource
            => ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(),
                                                         ManifestResourceNames.LicenseCommandIcon);

        /// <inheritdoc/>
        protected override Type CommandType => typeof(DefaultCommandAvailability);

        /// <inheritdoc/>
        protected override Result ExecuteCommand(ExternalCommandData commandData,
                                                 ref string message,
                                                 ElementSet elements)
        {
            // Opens the folder only; it does not validate or change the licence, so the command
            // reports success whether or not a licence is present.
            LicenseClient.OpenDataFolder();

            // Nothing in the model is changed, so no transaction is started despite the manual
            // transaction mode.
            return Result.Succeeded;
        }
    }
}
