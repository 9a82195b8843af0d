using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.Framework.Forms
{
    /// <summary>
    /// Edits the PowerShell script of a rule, field or test (and the source parameter template
    /// when the caller names that parameter) in the script input dialog. The item is edited on a
    /// copy, handed back only when the user confirms with OK.
    /// </summary>
    internal static class PowerShellScriptInput<T> where T : class, IPowerShellRunSettings, new()
    {
        /// <param name="owner">The window the dialog belongs to.</param>
        /// <param name="settings">The item; replaced by the edited copy on OK.</param>
        /// <param name="sourceParameterCaption">The caption of the source parameter; null hides its box.</param>
        /// <param name="sourceParameterDescription">A tool tip for the source parameter box.</param>
        /// <param name="commandName">The command the script belongs to; the caption when no title is given.</param>
        /// <param name="title">The dialog's caption.</param>
        /// <param name="description">A text shown above the script.</param>
        /// <returns>True when the user confirmed the dialog.</returns>
        internal static bool ShowDialog(IWin32Window owner, ref T settings, string sourceParameterCaption, string sourceParameterDescription, string commandName, string title, string description)
        {
            T copy = settings == null ? new T() : ReflectionExtensions.CreateCopy(settings);

            using (var form = new PowerShellScriptInput())
            using (var scriptEdit = new MemoEdit())
            using (var sourceParameterEdit = new TextEdit())
            using (var sourceParameterLabel = new LabelControl())
            using (var descriptionLabel = new LabelControl())
            using (var buttonPanel = new PanelControl())
            using (var okButton = new SimpleButton())
            using (var cancelButton = new SimpleButton())
            {
                form.Text = string.IsNullOrEmpty(title) ? commandName ?? form.Text : title;
                form.StartPosition = FormStartPosition.CenterParent;
                form.Size = new System.Drawing.Size(640, 480);

                scriptEdit.Dock = DockStyle.Fill;
                scriptEdit.Text = copy.PowerShellScript;

                descriptionLabel.Dock = DockStyle.Top;
                descriptionLabel.Text = description;
                descriptionLabel.Visible = !string.IsNullOrEmpty(description);

                sourceParameterLabel.Dock = DockStyle.Top;
                sourceParameterLabel.Text = sourceParameterCaption;
                sourceParameterEdit.Dock = DockStyle.Top;
                sourceParameterEdit.Text = copy.SourceParameterTemplate;
                sourceParameterEdit.ToolTip = sourceParameterDescription;
                sourceParameterLabel.Visible = sourceParameterEdit.Visible = sourceParameterCaption != null;

                okButton.Text = "OK";
                okButton.DialogResult = DialogResult.OK;
                okButton.Dock = DockStyle.Right;
                cancelButton.Text = "Cancel";
                cancelButton.DialogResult = DialogResult.Cancel;
                cancelButton.Dock = DockStyle.Right;
                buttonPanel.Dock = DockStyle.Bottom;
                buttonPanel.Height = 32;
                buttonPanel.Controls.Add(okButton);
                buttonPanel.Controls.Add(cancelButton);
                form.CancelButton = cancelButton;

                form.Controls.Add(scriptEdit);
                form.Controls.Add(sourceParameterEdit);
                form.Controls.Add(sourceParameterLabel);
                form.Controls.Add(descriptionLabel);
                form.Controls.Add(buttonPanel);

                if (form.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }

                copy.PowerShellScript = scriptEdit.Text;
                if (sourceParameterCaption != null)
                {
                    copy.SourceParameterTemplate = sourceParameterEdit.Text;
                }
            }

            settings = copy;
            return true;
        }
    }
}
