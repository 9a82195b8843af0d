/*
 * Connects the buttons of a validatable configuration form to handlers for cancel, saving as
 * default, export to a file, and restore or import. The public constructor first runs the private
 * one, which stores the owner form and finds its action controls. It then binds every button that
 * is present. Each handler that changes data validates the form and usually asks for confirmation.
 * It then builds a small context object whose method does the work, and runs that method through
 * RunWithMessages, which reports success or error in a dialog.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace alleBex
{
    internal sealed partial class ConfigurationFormHandler<TConfiguration> where TConfiguration : alleBex.Core.Revit.Framework.ConfigurationDataBase, new()
	{
		private readonly IConfigurationProvider<TConfiguration> configurationForm;

		private readonly alleBex.Core.Revit.ValidatableForm ownerForm;

		private readonly alleBex.Core.Revit.UI.ConfigurationFormAction configurationFormAction;

		/// <summary>
		/// The chained private constructor runs before this body, so ConfigurationFormActionControl
		/// is already set when the button table below reads it. The Where filter drops entries
		/// whose control is null, so a form without some of these buttons binds only the ones it
		/// has. Apply shares the OK handler, and Restore and Import share one handler that tells
		/// them apart by sender.
		/// </summary>
		public ConfigurationFormHandler(IConfigurationProvider<TConfiguration> configurationForm)
			: this(ValidatableFormCaster.CastToValidatableForm(configurationForm))
		{
			this.configurationForm = configurationForm;
			System.ValueTuple<System.Windows.Forms.Control, System.EventHandler>[] actions = ControlEventHandlerArrayFactory.CreateArray(ResourceData.ReadInt32(50044));
			actions[ResourceData.ReadInt32(50048)] = new ValueTuple<System.Windows.Forms.Control, System.EventHandler>(ConfigurationFormActionControl.OKButton, OnOkClicked);
			actions[ResourceData.ReadInt32(50052)] = new ValueTuple<System.Windows.Forms.Control, System.EventHandler>(ConfigurationFormActionControl.ApplyButton, OnOkClicked);
			actions[ResourceData.ReadInt32(50056)] = new ValueTuple<System.Windows.Forms.Control, System.EventHandler>(ConfigurationFormActionControl.Cancel_Button, OnCancelClicked);
			actions[ResourceData.ReadInt32(50060)] = new ValueTuple<System.Windows.Forms.Control, System.EventHandler>(ConfigurationFormActionControl.SaveAsDefaultButton, OnSaveAsDefaultClicked);
			actions[ResourceData.ReadInt32(50064)] = new ValueTuple<System.Windows.Forms.Control, System.EventHandler>(ConfigurationFormActionControl.ExportToFileButton, OnExportToFileClicked);
			actions[ResourceData.ReadInt32(50068)] = new ValueTuple<System.Windows.Forms.Control, System.EventHandler>(ConfigurationFormActionControl.RestoreDefaultButton, OnRestoreOrImportClicked);
			actions[ResourceData.ReadInt32(50072)] = new ValueTuple<System.Windows.Forms.Control, System.EventHandler>(ConfigurationFormActionControl.ImportFromFileButton, OnRestoreOrImportClicked);
			SequenceIterators.ForEach<System.ValueTuple<System.Windows.Forms.Control, System.EventHandler>>(System.Linq.Enumerable.Where<System.ValueTuple<System.Windows.Forms.Control, System.EventHandler>>(actions, (ValueTuple<System.Windows.Forms.Control, System.EventHandler> a) => a.Item1 != null), delegate(ValueTuple<System.Windows.Forms.Control, System.EventHandler> a)
			{
				ButtonClickBinder.Invoke(a.Item1, a.Item2);
			});
		}

		private IConfigurationProvider<TConfiguration> ConfigurationForm
		{
			get
			{
				return configurationForm;
			}
		}

		private alleBex.Core.Revit.ValidatableForm OwnerForm
		{
			get
			{
				return ownerForm;
			}
		}

		private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormActionControl
		{
			get
			{
				return configurationFormAction;
			}
		}

		/// <summary>
		/// The action controls are found from the owner form, so every button lookup in this class
		/// depends on this ownerForm.
		/// </summary>
		private ConfigurationFormHandler(alleBex.Core.Revit.ValidatableForm ownerForm)
		{
			this.ownerForm = ownerForm;
			configurationFormAction = alleBex.Core.Revit.UI.ConfigurationFormAction.FindConfigurationForm(OwnerForm);
		}

		/// <summary>
		/// Passes a DialogResult read from resource data to Holder783 for the owner form, then
		/// hands the form to JuniperIsland. No validation or saving happens on this path.
		/// </summary>
		private void OnCancelClicked(object sender, EventArgs e)
		{
			Holder783.Invoke(OwnerForm, (DialogResult)ResourceData.ReadInt32(49992));
			JuniperIsland.Invoke(OwnerForm);
		}

		/// <summary>
		/// Built again on each read by combining the AllFilesFilter and Holder863 texts with a
		/// resource string. The export and import dialogs both use it.
		/// </summary>
		private static string FileFilter
		{
			get
			{
				return MessageFormatter.Call(AllFilesFilter.Call(), Holder863.Call(), StringResource.ReadString(80221));
			}
		}

		private void OnSaveAsDefaultClicked(object sender, EventArgs e)
		{
			SaveAsDefaultContext context = new SaveAsDefaultContext();
			context.Parent = this;
			context.Sender = sender;
			// Nothing is saved unless the form's own validation passes.
			if (!OwnerForm.ValidateForm())
			{
				return;
			}
			// When SingletonHolder642 rejects a fresh default configuration and Slot0882 has a
			// non-empty value, the handler only shows a formatted notice and returns. The four
			// format arguments are the form's text, the export button's text, the StaticHolder243
			// value and that Slot0882 value.
			if (!SingletonHolder642.Invoke(new TConfiguration()))
			{
				if (!StringExtensions.IsNullOrEmpty(Slot0882.Call().Value))
				{
					string format = CloudMarker.Call();
					object[] args = ObjectArrayFactory.CreateArray(ResourceData.ReadInt32(49996));
					args[ResourceData.ReadInt32(50000)] = ComboBoxValueReader.Invoke(OwnerForm);
					args[ResourceData.ReadInt32(50004)] = ComboBoxValueReader.Invoke(ConfigurationFormActionControl.ExportToFileButton);
					args[ResourceData.ReadInt32(50008)] = StaticHolder243.Invoke(new TConfiguration());
					args[ResourceData.ReadInt32(50012)] = Slot0882.Call().Value;
					Dialogs.ShowNotice(DocumentIndex.Call(format, args), NoticeCaption.Call());
					return;
				}
			}
			// The confirmation text joins the PebbleSlot text with the configuration form's title.
			// Declining ends the handler without saving.
			if (!Dialogs.ConfirmLocalized(Lahar.Call(PebbleSlot.Call(), FormTitleReader.Invoke(ConfigurationForm)), StringHolder.Text))
			{
				return;
			}
			ConfigurationFormHandler<TConfiguration>.RunWithMessages(new Action(context.SaveConfiguration), Holder1208.Call(), Holder0743.Call());
		}

		private void OnExportToFileClicked(object sender, EventArgs e)
		{
			ExportToFileContext context = new ExportToFileContext();
			context.Parent = this;
			context.Sender = sender;
			if (!OwnerForm.ValidateForm())
			{
				return;
			}
			// The dialog is kept on the context because ExportConfiguration reads its result from
			// context.SaveDialog after it closes.
			context.SaveDialog = ControlExtensions.ApplyDialogDefaults<DevExpress.XtraEditors.XtraSaveFileDialog>(InstanceHolder138.Call(), null, ConfigurationFormHandler<TConfiguration>.FileFilter);
			try
			{
				// The export runs only when the dialog's result equals the value read from
				// resource data. Any other result returns, but the finally block still hands the
				// dialog to InstanceHolder0177.
				if ((int)SelfHolder064.Invoke(context.SaveDialog, OwnerForm) != ResourceData.ReadInt32(50016))
				{
					return;
				}
				ConfigurationFormHandler<TConfiguration>.RunWithMessages(new Action(context.ExportConfiguration), ExportSuccessMessage.Call(), SelfHolder032.Call());
			}
			finally
			{
				if (context.SaveDialog != null)
				{
					InstanceHolder0177.Invoke(context.SaveDialog);
				}
			}
		}

		/// <summary>
		/// Shared by the Restore Default and Import From File buttons. YokeSlot compares the sender
		/// with each button to choose the prompt and whether to show a file dialog.
		/// </summary>
		private void OnRestoreOrImportClicked(object sender, EventArgs e)
		{
			ImportFromFileContext context = new ImportFromFileContext();
			context.Sender = sender;
			context.Parent = this;
			context.Args = e;
			string text = Slot0302.Call();
			if (YokeSlot.Invoke(context.Sender, ConfigurationFormActionControl.RestoreDefaultButton))
			{
				// For restore, the prompt includes a serialization of a new TConfiguration, so the
				// user sees the default values before confirming.
				text = SingletonHolder055.Call(Lahar.Call(text, SingletonHolder0673.Call()), StringResource.ReadString(1349), RevitConfigurationExtensions.SerializeConfiguration(new TConfiguration(), ResourceData.ReadInt32(50020) != 0));
			}
			else
			{
				text = Lahar.Call(text, StrokeBuilder.Call());
			}
			if (!Dialogs.Confirm(text, StringHolder.Text))
			{
				return;
			}
			// The restore branch keeps this value. The import branch below replaces it with the
			// data read from the chosen file.
			context.ImportedData = "";
			if (YokeSlot.Invoke(context.Sender, ConfigurationFormActionControl.ImportFromFileButton))
			{
				DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog = InstanceHolder12018.Call();
				StaticHolder864.Invoke(xtraOpenFileDialog, ResourceData.ReadInt32(50024) != 0);
				DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog2 = ControlExtensions.ApplyDialogDefaults<DevExpress.XtraEditors.XtraOpenFileDialog>(xtraOpenFileDialog, null, ConfigurationFormHandler<TConfiguration>.FileFilter);
				try
				{
					if ((int)SelfHolder064.Invoke(xtraOpenFileDialog2, OwnerForm) != ResourceData.ReadInt32(50028))
					{
						return;
					}
					context.ImportedData = SelfInstanceHolder442.Invoke(xtraOpenFileDialog2);
				}
				finally
				{
					if (xtraOpenFileDialog2 != null)
					{
						InstanceHolder0177.Invoke(xtraOpenFileDialog2);
					}
				}
			}
			// The success message adds ReopenFormMessage. The owner form gets a DialogResult and
			// is passed to JuniperIsland only when RunWithMessages returns true.
			if (ConfigurationFormHandler<TConfiguration>.RunWithMessages(new Action(context.RestoreConfiguration), SingletonHolder055.Call(RestoreSuccessMessage.Call(), StringResource.ReadString(1349), ReopenFormMessage), Bounds.Call()))
			{
				Holder783.Invoke(OwnerForm, (DialogResult)ResourceData.ReadInt32(50032));
				JuniperIsland.Invoke(OwnerForm);
			}
		}

		/// <summary>
		/// Joins the Vortex2 text with the owner form's text, and is used in the message after a
		/// restore or import.
		/// </summary>
		private string ReopenFormMessage
		{
			get
			{
				return Lahar.Call(Vortex2.Call(), ComboBoxValueReader.Invoke(OwnerForm));
			}
		}

		/// <summary>
		/// Catching every exception here means a failed save, export or restore shows an error
		/// dialog instead of escaping the click handler. The message is errorMessage, a resource
		/// separator and the InstanceHolder063 text of the exception. The return values come from
		/// resource data and tell OnRestoreOrImportClicked whether to act on the owner form.
		/// </summary>
		private static bool RunWithMessages(Action action, string successMessage, string errorMessage)
		{
			try
			{
				StaticHolder28.Invoke(action);
				Dialogs.ShowNotice(successMessage, StringHolder.Text);
				return ResourceData.ReadInt32(50036) != 0;
			}
			catch (Exception ex)
			{
				Dialogs.ShowError(SingletonHolder055.Call(errorMessage, StringResource.ReadString(1349), InstanceHolder063.Invoke(ex)), StringHolder.Text);
				return ResourceData.ReadInt32(50040) != 0;
			}
		}

		/// <summary>
		/// Both handlers act on the public Form field, so it must be set before either is bound or
		/// raised. They differ only in the DialogResult read from resource data.
		/// </summary>
		private sealed class DialogCloseHandler
		{
			public DialogCloseHandler()
			{
			}

			internal void OnOkClicked(object sender, EventArgs e)
			{
				Holder783.Invoke(Form, (DialogResult)ResourceData.ReadInt32(108476));
				JuniperIsland.Invoke(Form);
			}

			internal void OnCancelClicked(object sender, EventArgs e)
			{
				Holder783.Invoke(Form, (DialogResult)ResourceData.ReadInt32(108480));
				JuniperIsland.Invoke(Form);
			}

			public alleBex.Core.Revit.ValidatableForm Form;
		}

		/// <summary>
		/// Carries the handler and clicked control into SaveConfiguration, so RunWithMessages can
		/// run it as an Action with no parameters.
		/// </summary>
		private sealed class SaveAsDefaultContext
		{
			public SaveAsDefaultContext()
			{
			}

			internal void SaveConfiguration()
			{
				// Form values are applied onto the provider's current Configuration before saving,
				// so saving stores what is on screen.
				RevitConfigurationExtensions.SaveConfiguration<TConfiguration>(RevitConfigurationExtensions.ApplyFormToConfiguration<TConfiguration>(Parent.ConfigurationForm.Configuration, Parent.OwnerForm));
				DevExpress.XtraEditors.BaseControl senderControl = BaseControlCaster.AsBaseControl(Sender);
				// The usage record uses the sender's text only when the sender is a DevExpress
				// BaseControl, and null otherwise. The form title follows after a resource
				// separator.
				UsageTracker.RecordCommand(SingletonHolder055.Call((senderControl != null) ? ComboBoxValueReader.Invoke((System.Windows.Forms.Control)(object)senderControl) : null, StringResource.ReadString(31793), FormTitleReader.Invoke(Parent.ConfigurationForm)), ResourceData.ReadInt32(108484) != 0);
			}

			public ConfigurationFormHandler<TConfiguration> Parent;

			public object Sender;
		}

		private sealed class ExportToFileContext
		{
			public ExportToFileContext()
			{
			}

			internal void ExportConfiguration()
			{
				// Serializes the configuration after applying the form's values to it. It passes
				// the result to SingletonHolder0827 along with the value SelfInstanceHolder442
				// reads from SaveDialog.
				SingletonHolder0827.Call(SelfInstanceHolder442.Invoke(SaveDialog), RevitConfigurationExtensions.ApplyFormToConfiguration<TConfiguration>(Parent.ConfigurationForm.Configuration, Parent.OwnerForm).SerializedData);
				DevExpress.XtraEditors.BaseControl senderControl = BaseControlCaster.AsBaseControl(Sender);
				UsageTracker.RecordCommand(SingletonHolder055.Call((senderControl != null) ? ComboBoxValueReader.Invoke((System.Windows.Forms.Control)(object)senderControl) : null, StringResource.ReadString(31793), FormTitleReader.Invoke(Parent.ConfigurationForm)), ResourceData.ReadInt32(108488) != 0);
			}

			public ConfigurationFormHandler<TConfiguration> Parent;

			public object Sender;

			/// <summary>
			/// Set by OnExportToFileClicked before the export runs, and handed to
			/// InstanceHolder0177 there afterward.
			/// </summary>
			public DevExpress.XtraEditors.XtraSaveFileDialog SaveDialog;
		}

		private sealed partial class ImportFromFileContext
		{
			public ImportFromFileContext()
			{
			}

			public object Sender;

			public ConfigurationFormHandler<TConfiguration> Parent;

			public System.EventArgs Args;

			/// <summary>
			/// Starts unset and is filled in by OnRestoreOrImportClicked before
			/// RestoreConfiguration runs.
			/// </summary>
			public string ImportedData;
		}
	}
}
