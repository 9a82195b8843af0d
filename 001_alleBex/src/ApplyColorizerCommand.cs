/*
 * Revit external command that applies the saved colorizer settings directly, with no dialog.
 * ExecuteCommand gets the UI document from the command data, then derives from it the Document and
 * an ElementId for ApplyColorizer. ApplyColorizer loads the ColorizerData configuration for the
 * active document and passes it to ColorizerApplier.Apply, together with element ids built from
 * the document and element id, this command's name and the current view.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;

using alleBex.Core.Revit.ParameterSync;


namespace alleBex {
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction for this command, so any model
    /// change made under ExecuteCommand must start its own.
    /// </summary>
    [Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]
    internal sealed class ApplyColorizerCommand : ExternalCommandBase {

        protected override string DisplayName {
            // The label is built from a looked-up value and the CommandName of a new
            // ColorizerCommand, so it follows whatever name that command reports.
            get { return Lahar.Invoke(InstanceHolder0488.Invoke(), new ColorizerCommand().CommandName); }
        }

        protected override string ButtonText {
            get { return InstanceHolder09313.Invoke(); }
        }


        /// <summary>
        /// Static, so one value is shared by every instance and read or written only through
        /// HelpLinkUrl.
        /// </summary>
        private static string helpLinkUrl;


        internal static string HelpLinkUrl {

            get { return helpLinkUrl; }

            set { helpLinkUrl = value; }

        }


        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements) {

            Autodesk.Revit.UI.UIDocument uiDocument = StaticHolder1164.Get(SingletonHolder114.Get(commandData));

            ApplyColorizer(StaticHolder274.Get(uiDocument), SingletonHolder1314.Get(ColorizerElementLookup.Get(uiDocument)));

            // The Result is cast from a stored integer, so this command returns the same status
            // whatever ApplyColorizer did.
            return (Result)ResourceData.ReadInt32(48204);

        }


        /// <summary>
        /// Static, so other code can apply the colorizer for any document and element without
        /// creating a command.
        /// </summary>
        internal static void ApplyColorizer(Document document, ElementId elementId) {
            
            // The fourth argument is passed as null, and the command name comes from a fresh
            // instance because this method has no instance of its own.
            ColorizerApplier.Apply(InstanceHolder0586.Get(RevitConfigurationExtensions.LoadConfiguration<ColorizerData>(ColorizerSettingsKey.ActiveDocument)), RevitExtensions2.GetElementIds(document, elementId, ElementIdCollectionSlot.CachedElementIds), null, new ApplyColorizerCommand().CommandName, ViewHolder.CurrentView);

        }



        public override string HelpUrl {

            get { return SingletonHolder047.Invoke(); }

        }


        public override Stream IconResource {

            get { return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(220374)); }

        }


    }

}
