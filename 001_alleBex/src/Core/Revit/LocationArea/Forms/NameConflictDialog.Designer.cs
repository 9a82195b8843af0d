using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.LocationArea.Forms;

internal sealed partial class NameConflictDialog
{
   private IContainer components = null;
   
   private ConfigurationFormAction ConfigurationFormAction;
   private LabelControl            PromptLabelControl;
   private CheckEdit               ApplyToAllCheckEdit;
   private LookUpEdit              ConflictOptionsLookUpEdit;

   protected override void Dispose(bool disposing)
   {
      if (disposing)
      {
         components?.Dispose();
      }
      
      base.Dispose(disposing);
   }

   private void InitializeComponent()
   {
      var resources = new ComponentResourceManager(typeof( NameConflictDialog ));
      
      ConfigurationFormAction = new ConfigurationFormAction();
      PromptLabelControl      = new LabelControl();
      ApplyToAllCheckEdit     = new CheckEdit();
      ConflictOptionsLookUpEdit   = new LookUpEdit();
      
      ApplyToAllCheckEdit.Properties.BeginInit();
      ConflictOptionsLookUpEdit.Properties.BeginInit();
      
      SuspendLayout();
      
      // ConfigurationFormAction
      resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
      ConfigurationFormAction.ExportImportVisible = true;
      ConfigurationFormAction.LogoVisible = true;
      ConfigurationFormAction.Name = "ConfigurationFormAction";
      ConfigurationFormAction.TakeOwnershipVisible = false;
      
      // PromptLabelControl
      resources.ApplyResources(PromptLabelControl, "PromptLabelControl");
      PromptLabelControl.Name = "PromptLabelControl";
      
      // ApplyToAllCheckEdit
      resources.ApplyResources(ApplyToAllCheckEdit, "ApplyToAllCheckEdit");
      ApplyToAllCheckEdit.Name = "ApplyToAllCheckEdit";
      ApplyToAllCheckEdit.Properties.AutoHeight = false;
      ApplyToAllCheckEdit.Properties.Caption = resources.GetString("ApplyToAllCheckEdit.Properties.Caption");
      
      // ConflictOptionsLookUpEdit
      resources.ApplyResources(ConflictOptionsLookUpEdit, "ConflictOptionsLookUpEdit");
      ConflictOptionsLookUpEdit.Name = "ConflictOptionsLookUpEdit";
      ConflictOptionsLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                               new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ConflictOptionsLookUpEdit.Properties.Buttons2"))))});
      ConflictOptionsLookUpEdit.Properties.NullValuePrompt = resources.GetString("ConflictOptionsLookUpEdit.Properties.NullValuePrompt");
      ConflictOptionsLookUpEdit.Properties.NullValuePromptShowForEmptyValue = true;
      ConflictOptionsLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      
      // Form
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(ApplyToAllCheckEdit);
      Controls.Add(PromptLabelControl);
      Controls.Add(ConfigurationFormAction);
      Controls.Add(ConflictOptionsLookUpEdit);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      Name = nameof( NameConflictDialog );
      
      ApplyToAllCheckEdit.Properties.EndInit();
      ConflictOptionsLookUpEdit.Properties.EndInit();
      ResumeLayout(false);
      PerformLayout();
   }
}
