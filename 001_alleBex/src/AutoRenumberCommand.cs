/*
 * Opens the renumber configuration form for RenumberConfigurationData, which is the configuration
 * the automatic renumbering loads for each document. The form is built from the command data. Its
 * dialog result is not checked, and the command returns a result code read from resource data.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Renumber;
using System.IO;
using System.Windows.Forms;

namespace alleBex
{
    /// <summary>
    /// With manual transaction mode, any document changes have to be wrapped in transactions by the
    /// code that makes them, such as the configuration form.
    /// </summary>
    [RegenerationAttribute(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    [Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    internal sealed class AutoRenumberCommand : ExternalCommandBase
    {
        private static string helpLinkUrl;

        protected override string ButtonText => InstanceHolder28.Invoke();

        protected override string DisplayName => SingletonHolder11013.Invoke();

        internal static string HelpLinkUrl
        {
            get { return helpLinkUrl; }
            set { helpLinkUrl = value; }
        }

        public override string HelpUrl => SigmaVault.Invoke();

        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(83091));

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            DialogResult dialogResult = RevitConfigurationExtensions.ShowConfigurationForm<RenumberConfigurationData>(StaticHolder274.Invoke(StaticHolder1164.Invoke(SingletonHolder114.Invoke(commandData))));
            return (Result)ResourceData.ReadInt32(15380);
        }
    }
}
