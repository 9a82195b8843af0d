/*
 * Adds a Revit command that opens a DevExpress input box. The box holds a text editor formatted
 * with the active document's units and starts with a stored number. The user's entry is written
 * back to that store only when the dialog returns a value.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using alleBex.Extensions;
using alleBex.Utilities;

namespace alleBex
{
    [Transaction (TransactionMode.Manual)]
    [Regeneration (RegenerationOption.Manual)]
    internal sealed class InputBoxCommand : ExternalCommandBase
    {
        /// <summary>
        /// Each access builds a new FabricationConnectCommand just to append its command name.
        /// </summary>
        protected override string ButtonText => string.Concat ("Add New Parameters to Mechanical Equipment", new FabricationConnectCommand ().CommandName);

        protected override string DisplayName =>
            string.Concat ("This command goes to Mechanical Equipment and adds the following new project parameters: In alleBex Mechanics, Equipment - Tag Hash, Equipment - Tag Note, and Unit Cost across the selected categories", new FabricationConnectCommand ().CommandName);

        public override string HelpUrl => new FabricationConnectCommand ().HelpUrl;

        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource (Assembly.GetExecutingAssembly (), "16_B.png");

        protected override Result ExecuteCommand (ExternalCommandData commandData, ref string errorMessage,
            ElementSet elements)
        {
            TextEdit editor = new TextEdit ();
            // The editor gets its unit formatting before it is attached to the box, so the shown
            // value uses the document's units.
            ControlExtensions.ApplyUnitFormat (editor.Properties, commandData.Application.ActiveUIDocument.Document, EpsilonAnchor.Get ());

            IWin32Window owner = ColorizerSettingsKey.RevitWindow;
            string prompt = "Customer List";
            string caption = CommandName;
            double value = SingletonHolder0839.Get ().Value;
            XtraInputBoxArgs args = new XtraInputBoxArgs (owner, prompt, caption, value.ToString ());
            args.Editor = editor;
            // The handler initializes the dialog form just before it is displayed.
            args.Showing += OnInputBoxShowing;
            var result = XtraInputBox.Show (args);
            // A null result means the dialog was cancelled, and the stored value is left
            // unchanged.
            if (result != null) {
                // double.Parse uses the current culture and throws if the text is not a number.
                SingletonHolder0839.Get ().Value = double.Parse (result.ToString ());
            }

            // Succeeded is returned whether or not a value was entered.
            return Result.Succeeded;
        }

        void OnInputBoxShowing (object sender, XtraMessageShowingArgs e)
        {
            ControlExtensions.InitializeForm (e.Form, this, false);
        }
    }
}
