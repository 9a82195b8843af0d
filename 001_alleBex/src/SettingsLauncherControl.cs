using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// The settings launcher pane: one button for each command of the ribbon's settings split
    /// button. A button runs its command in Revit's context the way the ribbon runs it, through
    /// <see cref="ExternalCommandBase.Execute"/> and so through its licence check.
    /// </summary>
    internal sealed class SettingsLauncherControl : DockablePanelBase
    {
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel
        {
            Dock = DockStyle.Fill,
            FlowDirection = FlowDirection.TopDown,
            WrapContents = false,
            AutoScroll = true,
        };

        public SettingsLauncherControl()
        {
            Controls.Add(buttonPanel);
        }

        /// <summary>
        /// Shows a button for each command, in the order of the split button; a button is shown and
        /// enabled as its ribbon button is.
        /// </summary>
        internal void SetCommandButtons(Dictionary<ExternalCommandBase, RibbonButton> commandButtons)
        {
            buttonPanel.Controls.Clear();
            foreach (KeyValuePair<ExternalCommandBase, RibbonButton> pair in commandButtons)
            {
                ExternalCommandBase command = pair.Key;
                var button = new SimpleButton
                {
                    Text = command.CommandName,
                    AutoSize = true,
                    Enabled = pair.Value.Enabled,
                    Visible = pair.Value.Visible,
                };
                button.Click += (sender, e) => RevitEventDispatcher.GlobalEvent.Subscribe(command.CommandName, () => RunCommand(command));
                buttonPanel.Controls.Add(button);
            }
        }

        /// <summary>
        /// Runs the command with the application and active view, as Revit hands them to a command
        /// started from the ribbon; a failure's message is shown as Revit shows it.
        /// </summary>
        private static void RunCommand(ExternalCommandBase command)
        {
            var commandData = new ExternalCommandData
            {
                Application = ApplicationBase.UIApplication,
                View = ApplicationBase.ActiveView,
            };
            string message = null;
            Result result = command.Execute(commandData, ref message, new ElementSet());
            if (result == Result.Failed && !StringExtensions.IsNullOrEmpty(message))
            {
                Dialogs.ShowError(message, command.CommandName);
            }
        }
    }
}
