/*
 * Revit external command that asks the user for a value in a DevExpress input box and stores it.
 * ExecuteCommand builds the input-box arguments and gives them a combo box whose items and length
 * format come from the active document. It then hooks the Showing event, shows the box, and on a
 * non-null answer writes the value as a double through SettingsWriter.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using System;
using System.IO;

namespace alleBex
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class AngleSelectionCommand : ExternalCommandBase
    {
        protected override string ButtonText => CursorTracker.GetValue();
        protected override string DisplayName => CommandDescriptions.GetValue();
        public override string HelpUrl => SelfHolder0632.GetValue();
        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.GetValue(), StringResource.ReadString(19659));
        protected override bool UsesTransactionGroup => ResourceData.ReadInt32(2120) != 0;

        private static string helpLinkUrl;

        /// <summary>
        /// Starts as an empty array, so readers never see null before anything assigns it.
        /// </summary>
        private static string[] availableAngleSelections = Array.Empty<string>();

        internal static string HelpLinkUrl { get => helpLinkUrl; set => helpLinkUrl = value; }
        internal static string[] AvailableAngleSelections { get => availableAngleSelections; set => availableAngleSelections = value; }

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Get UI Application from command data
            var uiApplication = commandData.Application;
            var uiDocument = uiApplication.ActiveUIDocument;
            var document = uiDocument.Document;

            var inputArgs = SentinelHolder35.GetValue(ColorizerSettingsKey.Instance, RevitExtensions2.GetBuiltInParameterName((BuiltInParameter)ResourceData.ReadInt32(2124)), CommandName, RevitExtensions2.FormatLength(SelfHolder1105.Invoke(DuskyCanopyHolder.GetValue()), document, Holder1065.GetValue(), ResourceData.ReadInt32(2128) != 0));

            var comboBox = AngleComboBoxFactory.GetValue();

            comboBox.Properties.Items.AddRange(SelfHolder692.GetValue());

            ControlExtensions.ApplyLengthFormat(comboBox.Properties, document, Holder1065.GetValue());

            inputArgs.Editor = comboBox;
            // Subscribed before Show, so the handler runs when the dialog form is created.
            inputArgs.Showing += OnInputBoxShowing;

            var result = XtraInputBox.Show(inputArgs);

            // When the answer resolves to null nothing is written, and the stored setting keeps
            // its prior value.
            if (ObjectHelper2.Resolve(result) != null)
            {
                // The unboxing cast succeeds only if the returned object is a boxed double.
                var value = (double)result;

                SettingsWriter.Invoke(DuskyCanopyHolder.GetValue(), value);
            }

            // The same command result is returned whether or not a value was written.
            return (Result)ResourceData.ReadInt32(2132);
        }

        private void OnInputBoxShowing(object sender, XtraMessageShowingArgs e)
        {
            // Showing supplies the dialog's form, cast here to XtraForm, so this command can set
            // it up before it appears.
            ControlExtensions.InitializeForm((XtraForm)e.Form, this, ResourceData.ReadInt32(2136) != 0);
        }
    }
}
