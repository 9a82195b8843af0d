/*
 * Runs a Revit external command that opens the location configuration dialog for the current
 * document. ExecuteCommand resolves the Document from commandData and passes it to
 * ShowConfigurationDialog. It then returns a Result read from resource data.
 * ShowConfigurationDialog is internal and static, so other code can open the same dialog without
 * running the command.
 */
using alleBex;
using alleBex.Core.Revit.LocationArea;
using System.Windows.Forms;

namespace alleBex
{
    [Autodesk.Revit.Attributes.RegenerationAttribute(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    [Autodesk.Revit.Attributes.TransactionAttribute(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    internal sealed class LocationConfigCommand : ExternalCommandBase
    {
        /// <summary>
        /// Static backing field for HelpLinkUrl, shared by all instances; HelpUrl gets its value
        /// elsewhere.
        /// </summary>
        private static string helpLinkUrl;

        public LocationConfigCommand()
        {
        }

        protected override string ButtonText => SingletonHolder10711.Get();

        protected override string DisplayName => SentinelHolder106.Get();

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

        public override string HelpUrl => SlotHolder029.Get();

        public override System.IO.Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), StringResource.ReadString(52358));

        protected override Autodesk.Revit.UI.Result ExecuteCommand(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            // The calls run innermost first: SingletonHolder114 on commandData, then
            // StaticHolder1164, then StaticHolder274, which yields the Document.
            var document = StaticHolder274.Invoke(StaticHolder1164.Invoke(SingletonHolder114.Invoke(commandData)));
            DialogResult dialogResult = ShowConfigurationDialog(document);
            return (Autodesk.Revit.UI.Result)ResourceData.ReadInt32(9356);
        }

        internal static DialogResult ShowConfigurationDialog(Autodesk.Revit.DB.Document document)
        {
            // The type argument selects LocationConfigurationData as the settings type the generic
            // form edits for this document.
            return RevitConfigurationExtensions.ShowConfigurationForm<LocationConfigurationData>(document);
        }
    }
}
