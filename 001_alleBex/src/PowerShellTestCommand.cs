/*
 * Runs a PowerShell rule against one picked element and shows the result in a notice. The rule
 * lives in a static field, so dialog edits carry over to later runs in the same process, and the
 * dialog is skipped when IsCommandKeyHeld returns true. Any exception during evaluation is shown
 * as an error dialog rather than failing the command.
 */
namespace alleBex
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Structure;
    using Autodesk.Revit.UI;
    using alleBex.Core.Revit.Framework.Forms;
    using alleBex.Core.Revit.Utilities;
    using alleBex.Utilities;
    using alleBex.Views;

    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    internal sealed class PowerShellTestCommand : ExternalCommandBase
    {
        private static PowerShellTestRule testRule = new PowerShellTestRule();

        protected override string ButtonText
        {
            get
            {
                return "Write Data in PowerShell";
            }
        }

        protected override string DisplayName
        {
            get
            {
                return "Create csv and xlsx and checks Report.";
            }
        }

        public override string HelpUrl
        {
            get
            {
                // Returns the namespace of the runtime type, which here is the text alleBex, not a
                // web address.
                return base.GetType().Namespace;
            }
        }

        public override Stream IconResource
        {
            get
            {
                return Properties.Resources.mphPowerSHellIcon;
            }
        }

        private static PowerShellTestRule TestRule
        {
            get
            {
                return testRule;
            }
            set
            {
                testRule = value;
            }
        }

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uIDocument = commandData.Application.ActiveUIDocument;

            PowerShellTestRule powerShellRule;
            if (!ControlExtensions.IsCommandKeyHeld(uIDocument))
            {
                powerShellRule = TestRule;

                // The dialog receives a reference to the stored rule and may replace it; returning
                // false ends the command before anything is picked or evaluated.
                if (!PowerShellScriptInput<PowerShellTestRule>.ShowDialog(ColorizerSettingsKey.OwnerWindow,
                        ref powerShellRule, null, null, null, null, CommandName))
                {
                    return Result.Cancelled;
                }
                // Stored only after the dialog is confirmed, so a cancelled dialog leaves the
                // previous rule in place.
                TestRule = powerShellRule;
            }

            // A selection of exactly one element is kept, while a selection of two or more is
            // cleared before picking.
            if (uIDocument.Selection.GetElementIds().Count > 1)
            {
                RevitExtensions2.ClearSelection(uIDocument.Selection);
            }

            if (ElementPicker.TryPickElements(new ElementSelectionFilter(), uIDocument, false, PowerShellView.ActiveViewText, out IEnumerable<Element> enumerable, null, false, false))
            {
                     try
                        {
                            Element element = enumerable.First();

                            object tag = PowerShellIntegration.EvaluateValue(TestRule, element, StorageType.None, out _, false, null, null, false);

                            // A null result shows the empty-source message, a result whose text is
                            // empty shows the unsupported-type message, and anything else shows
                            // its own text.
                            Dialogs.ShowNotice(tag == null ? PowerShellScriptInput.SourceParameterEmptyMessage
                                : StringExtensions.IsNullOrEmpty(tag.ToString()) ? PowerShellScriptInput.NotSupportedParameterDataTypeMessage : tag.ToString(), CommandName);
                        }
                        catch (Exception exception)
                        {
                            Dialogs.ShowError(exception.Message, CommandName);
                        }
            }
            // Succeeded is returned even when picking fails or evaluation throws; only cancelling
            // the dialog returns Cancelled.
            return Result.Succeeded;
        }
    }
}
