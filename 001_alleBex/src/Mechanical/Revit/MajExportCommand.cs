using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using alleBex.Core.Revit;
using alleBex.Core.Revit.UI;

namespace alleBex.Mechanical.Revit
{
    /// <summary>
    /// Exports the selected fabrication parts to a MAJ job file. The options (MajExportOptionsUserControl)
    /// are the status the parts are given before they are written and whether dynamic holes go
    /// into the job; the choices are remembered in the user settings.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class MajExportCommand : ExternalCommandBase
    {
        protected override string ButtonText => RibbonResources.MajExportButtonText;

        protected override string DisplayName => RibbonResources.MajExportToolTipText;

        /// <summary>
        /// No help page of its own: the button takes the shared contextual help.
        /// </summary>
        public override string HelpUrl => null;

        /// <summary>
        /// No icon of its own: the button takes the image it is given, else the shared default.
        /// </summary>
        public override Stream IconResource => null;

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uiDocument = commandData.Application.ActiveUIDocument;
            Document document = uiDocument.Document;
            FabricationPart[] parts = uiDocument.Selection.GetElementIds()
                .Select(document.GetElement)
                .OfType<FabricationPart>()
                .ToArray();
            if (!parts.Any())
            {
                Dialogs.ShowNotice(alleBex.Properties.Resources.MajExportNoPartsMessage, CommandName);
                return Result.Cancelled;
            }

            GlobalUserSettingsData settings = Application.UserSettingsData;
            Dictionary<string, int> statuses = FabricationExtensions.GetPropertiesData(document).Statuses;
            MajExportRememberedData options = PromptOptions(settings.MajExport ?? new MajExportRememberedData(), statuses.Keys.ToArray());
            if (options == null)
            {
                return Result.Cancelled;
            }

            settings.MajExport = options;

            string fileName;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = CommandName;
                dialog.Filter = alleBex.Properties.Resources.MajExportFileFilter;
                if (dialog.ShowDialog(ColorizerSettingsKey.DialogOwner) != DialogResult.OK)
                {
                    return Result.Cancelled;
                }

                fileName = dialog.FileName;
            }

            // An empty or unknown status name leaves the parts' status as it is.
            if (!StringExtensions.IsNullOrEmpty(options.StatusName) && statuses.TryGetValue(options.StatusName, out int statusId))
            {
                RevitExtensions2.Transact(document, CommandName, () =>
                {
                    foreach (FabricationPart part in parts)
                    {
                        part.PartStatus = statusId;
                    }
                });
            }

            FabricationPart.SaveAsFabricationJob(document, new HashSet<ElementId>(parts.Select(part => part.Id)), fileName,
                new FabricationSaveJobOptions(options.IncludeDynamicHoles));
            return Result.Succeeded;
        }

        /// <summary>
        /// Shows the options in a dialog of their own; null when the dialog is not accepted.
        /// </summary>
        private MajExportRememberedData PromptOptions(MajExportRememberedData rememberedData, string[] statusNames)
        {
            using (ValidatableForm form = new ValidatableForm())
            {
                form.Text = CommandName;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;

                MajExportOptionsUserControl optionsControl = new MajExportOptionsUserControl { Dock = DockStyle.Top };
                SimpleButton okButton = new SimpleButton { Text = alleBex.Properties.Resources.OkButtonText, DialogResult = DialogResult.OK };
                SimpleButton cancelButton = new SimpleButton { Text = alleBex.Properties.Resources.CancelButtonText, DialogResult = DialogResult.Cancel };
                FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
                buttonPanel.Controls.Add(cancelButton);
                buttonPanel.Controls.Add(okButton);
                form.Controls.Add(optionsControl);
                form.Controls.Add(buttonPanel);
                form.AcceptButton = okButton;
                form.CancelButton = cancelButton;

                // The control finds its form when it loads the choices, so it is placed first.
                optionsControl.LoadRememberedData(rememberedData, statusNames);
                ControlExtensions.InitializeForm(form, this, false);
                if (form.ShowDialog(ColorizerSettingsKey.DialogOwner) != DialogResult.OK)
                {
                    return null;
                }

                return optionsControl.GetRememberedData();
            }
        }
    }
}
