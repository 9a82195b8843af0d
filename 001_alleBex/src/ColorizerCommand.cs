/*
 * Revit external command that shows the configuration form for ColorizerData on the document taken
 * from the command data, the same settings type that ApplyColorizerCommand loads.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;

using alleBex.Core.Revit.ParameterSync;


namespace alleBex
{
    [Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]
    internal sealed class ColorizerCommand : ExternalCommandBase {

        protected override string DisplayName {
            get { return JadeGrove.Invoke(); }
        }

        protected override string ButtonText {
            get { return StaticHolder374.Invoke(); }
        }


        private static string helpLinkUrl;


        internal static string HelpLinkUrl {

            get { return helpLinkUrl; }

            set { helpLinkUrl = value; }

        }


        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements) {

            // Called with this instance before the form opens, so whatever it does with the
            // command is already done while the form runs.
            CommandContext.Invoke(this);

            // The form's DialogResult is kept but never read, so cancelling and confirming lead to
            // the same return value.
            DialogResult dialogResult = RevitConfigurationExtensions.ShowConfigurationForm<ColorizerData>(StaticHolder274.Get(StaticHolder1164.Get(SingletonHolder114.Get(commandData))));

            // The returned status is cast from a stored integer and does not depend on the form.
            return (Result)ResourceData.ReadInt32(48200);

        }


        public override string HelpUrl {

            get { return InstanceHolder1135.Invoke(); }

        }


        public override Stream IconResource {

            get { return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(220335)); }

        }


    }

}
