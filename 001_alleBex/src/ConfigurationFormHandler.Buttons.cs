using System;
using System.IO;
using System.Windows.Forms;

namespace alleBex
{
	internal sealed partial class ConfigurationFormHandler<TConfiguration>
	{
		/// <summary>
		/// For a form with its own OK and Cancel buttons: each closes the form with its result.
		/// </summary>
		public ConfigurationFormHandler(alleBex.Core.Revit.ValidatableForm ownerForm, DevExpress.XtraEditors.SimpleButton okButton, DevExpress.XtraEditors.SimpleButton cancelButton)
			: this(ownerForm)
		{
			DialogCloseHandler closeHandler = new DialogCloseHandler();
			closeHandler.Form = ownerForm;
			okButton.Click += closeHandler.OnOkClicked;
			cancelButton.Click += closeHandler.OnCancelClicked;
		}

		/// <summary>
		/// OK and Apply accept the form: it closes with OK, and its closing validates it and stores
		/// the configuration.
		/// </summary>
		private void OnOkClicked(object sender, EventArgs e)
		{
			Holder783.Invoke(OwnerForm, DialogResult.OK);
			JuniperIsland.Invoke(OwnerForm);
		}

		private sealed partial class ImportFromFileContext
		{
			/// <summary>
			/// Stores in the active document the configuration read from the imported file, or the
			/// built-in defaults when nothing was imported (restore). A source that does not hold
			/// the configuration is an error, and nothing is stored.
			/// </summary>
			internal void RestoreConfiguration()
			{
				string source = StringExtensions.IsNullOrEmpty(ImportedData) ? ServiceHolder24.Invoke(new TConfiguration()) : ImportedData;
				TConfiguration configuration = LibraryDataFactory.Create<TConfiguration>(source, true, false);
				if (configuration == null)
				{
					throw new InvalidDataException(source);
				}
				RevitConfigurationExtensions.StoreInDocument(DocumentProvider.ActiveDocument, configuration);
			}
		}
	}
}
