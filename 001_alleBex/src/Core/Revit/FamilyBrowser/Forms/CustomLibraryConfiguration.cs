/*
 * A modal settings form that edits the family browser's custom library folder, the flag that turns
 * off the default library, and the captions of five custom columns. ApplyConfiguration copies
 * FamilyBrowserSettings.Current into the controls, shows the dialog and writes the values back
 * only for one dialog result. Two buttons work from the folder shown in the text box. One reads a
 * chosen Excel definition workbook row by row inside a progress dialog and saves the rows as
 * library data beside it. The other runs a generator and writes its items into a new definition
 * workbook under the same header names.
 */
using alleBex.Core.Library;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using alleBex.Core.Revit.FamilyBrowser.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alleBex.Core.Revit.FamilyBrowser.Forms;

internal sealed partial class CustomLibraryConfiguration : ValidatableForm
{
	/// <summary>
	/// Designer container; Dispose releases it together with the form.
	/// </summary>
	private IContainer components;

	private SimpleButton CustomLibraryLocationBrowseButton;

	private TextEdit CustomLibraryLocationTextEdit;

	private LabelControl InfoLabelControl;

	private SimpleButton CreateLibraryButton;

	private GroupControl LocationGroupControl;

	/// <summary>
	/// Button strip whose OK, Apply, Cancel, logo and restore-default visibility is set from
	/// resource flags in InitializeComponent.
	/// </summary>
	private ConfigurationFormAction ConfigurationFormAction;

	private SimpleButton CreateDefinitionFileButton;

	private CheckEdit DisableDefaultLibraryCheckEdit;

	private GroupControl CustomColumnGroupControl;

	private TextEdit Custom5TextEdit;

	private TextEdit Custom4TextEdit;

	private TextEdit Custom3TextEdit;

	private TextEdit Custom2TextEdit;

	private TextEdit Custom1TextEdit;

	private LabelControl Custom5LabelControl;

	private LabelControl Custom4LabelControl;

	private LabelControl Custom3LabelControl;

	private LabelControl Custom2LabelControl;

	private LabelControl Custom1LabelControl;

	private LabelControl CustomColumnNamingInfoLabel;

	private LabelControl LibraryConfigRebuildNoticeLabel;

	/// <summary>
	/// Private so the form is only created inside ApplyConfiguration, which also owns its disposal.
	/// </summary>
	private CustomLibraryConfiguration()
	{
		InitializeComponent();
		// The designer caption is a format string, so it must be filled after InitializeComponent
		// has set it; the placeholders take the application name and the API product name.
		DisableDefaultLibraryCheckEdit.Text = string.Format(DisableDefaultLibraryCheckEdit.Text, DocumentProvider.ApplicationName, ProductInfo.API.ProductName);
		// Validation is wired to Shown rather than run here, so the dirty tracker is only created
		// after ApplyConfiguration has loaded the saved settings into the controls.
		Shown += OnShown;
	}

	/// <summary>
	/// Starts as the family browser command's help link and can be reassigned by other code in the
	/// assembly.
	/// </summary>
	internal static string HelpLinkUrl { get; set; } = FamilyBrowserCommand.HelpLinkUrl;

	/// <summary>
	/// Every path disposes the form in the finally block. The return value is a resource-read flag,
	/// with one value for a discarded dialog and another for a saved one.
	/// </summary>
	public static bool ApplyConfiguration()
	{
		CustomLibraryConfiguration customLibraryConfiguration = new CustomLibraryConfiguration();
		try
		{
			customLibraryConfiguration.CustomLibraryLocationTextEdit.Text = FamilyBrowserSettings.Current.CustomLibraryPath;
			customLibraryConfiguration.DisableDefaultLibraryCheckEdit.Checked = FamilyBrowserSettings.Current.DisableDefaultLibrary;
			customLibraryConfiguration.Custom1TextEdit.Text = FamilyBrowserSettings.Current.CustomColumnNames.Custom1;
			customLibraryConfiguration.Custom2TextEdit.Text = FamilyBrowserSettings.Current.CustomColumnNames.Custom2;
			customLibraryConfiguration.Custom3TextEdit.Text = FamilyBrowserSettings.Current.CustomColumnNames.Custom3;
			customLibraryConfiguration.Custom4TextEdit.Text = FamilyBrowserSettings.Current.CustomColumnNames.Custom4;
			customLibraryConfiguration.Custom5TextEdit.Text = FamilyBrowserSettings.Current.CustomColumnNames.Custom5;
			ControlExtensions.InitializeForm(customLibraryConfiguration, Strings.CustomLibraryConfigurationTitle, ApplicationForms.Main, ResourceData.ReadInt32(14624) != 0);
			// Any other dialog result returns at once and leaves FamilyBrowserSettings.Current
			// exactly as it was.
			if ((int)customLibraryConfiguration.ShowDialog(DocumentProvider.MainWindow) != ResourceData.ReadInt32(14628))
			{
				return ResourceData.ReadInt32(14632) != 0;
			}
			// Text is stored exactly as typed, with no trimming or path check, in the same order
			// it was loaded.
			FamilyBrowserSettings.Current.CustomLibraryPath = customLibraryConfiguration.CustomLibraryLocationTextEdit.Text;
			FamilyBrowserSettings.Current.DisableDefaultLibrary = customLibraryConfiguration.DisableDefaultLibraryCheckEdit.Checked;
			FamilyBrowserSettings.Current.CustomColumnNames.Custom1 = customLibraryConfiguration.Custom1TextEdit.Text;
			FamilyBrowserSettings.Current.CustomColumnNames.Custom2 = customLibraryConfiguration.Custom2TextEdit.Text;
			FamilyBrowserSettings.Current.CustomColumnNames.Custom3 = customLibraryConfiguration.Custom3TextEdit.Text;
			FamilyBrowserSettings.Current.CustomColumnNames.Custom4 = customLibraryConfiguration.Custom4TextEdit.Text;
			FamilyBrowserSettings.Current.CustomColumnNames.Custom5 = customLibraryConfiguration.Custom5TextEdit.Text;
			return ResourceData.ReadInt32(14636) != 0;
		}
		finally
		{
			((IDisposable)customLibraryConfiguration)?.Dispose();
		}
	}

	/// <summary>
	/// The picker starts in the typed folder only when Directory.Exists confirms it. A missing or
	/// mistyped path starts it at an empty SelectedPath instead.
	/// </summary>
	private void OnCustomLibraryLocationBrowseButtonClick(object? sender, EventArgs e)
	{
		XtraFolderBrowserDialog xtraFolderBrowserDialog = new XtraFolderBrowserDialog();
		xtraFolderBrowserDialog.Title = LocationGroupControl.Text;
		XtraFolderBrowserDialog xtraFolderBrowserDialog2 = xtraFolderBrowserDialog;
		string selectedPath;
		if (!Directory.Exists(CustomLibraryLocationTextEdit.Text))
		{
			selectedPath = "";
		}
		else
		{
			selectedPath = CustomLibraryLocationTextEdit.Text;
		}
		xtraFolderBrowserDialog2.SelectedPath = selectedPath;
		// ApplyDialogDefaults returns the dialog that is shown, read and disposed from here on.
		XtraFolderBrowserDialog xtraFolderBrowserDialog3 = ControlExtensions.ApplyDialogDefaults(xtraFolderBrowserDialog, null, StringHolder.Text);
		try
		{
			if ((int)xtraFolderBrowserDialog3.ShowDialog(this) == ResourceData.ReadInt32(14640))
			{
				CustomLibraryLocationTextEdit.Text = xtraFolderBrowserDialog3.SelectedPath;
			}
		}
		finally
		{
			((IDisposable)xtraFolderBrowserDialog3)?.Dispose();
		}
	}

	/// <summary>
	/// When the import fails, an error box appears only if it returned a message. Early exits that
	/// already showed a dialog, or that the user cancelled, leave the message null and close
	/// silently.
	/// </summary>
	private void OnCreateLibraryButtonClick(object? sender, EventArgs e)
	{
		string selectedPath;
		ContentLibraryData contentLibraryData;
		string message;
		if (!ValidateAndImportContentLibraryExcelFile(this, out selectedPath, out contentLibraryData, out message))
		{
			if (!StringExtensions.IsNullOrEmpty(message))
			{
				Dialogs.ShowError(message, Strings.CustomLibraryConfigurationTitle);
			}
			return;
		}
		// The output goes beside the chosen workbook under the same base name. For example,
		// C:\Lib\defs.xlsx becomes C:\Lib\defs followed by the suffix string read at 80221.
		string filePath = Path.Combine(Path.GetDirectoryName(selectedPath), string.Concat(Path.GetFileNameWithoutExtension(selectedPath), StringResource.ReadString(80221)));
		LibraryDataFactory.Save(contentLibraryData, filePath);
		Dialogs.ShowNotice(string.Format(Strings.LibraryCreatedFormat, Strings.ContentLibrary), StringHolder.Text);
		// Only the folder of the saved file is offered as the new library location.
		SetCustomLibraryPath(Path.GetDirectoryName(filePath));
	}

	/// <summary>
	/// The ordinal prefix test skips the prompt when the typed location already begins with this
	/// folder. If the box holds C:\Lib\Sub and the folder is C:\Lib, nothing is asked and the text
	/// stays as it is.
	/// </summary>
	private void SetCustomLibraryPath(string? filePath)
	{
		if (!StringExtensions.StartsWithOrdinal(CustomLibraryLocationTextEdit.Text, filePath))
		{
			if (Dialogs.Confirm(string.Concat(Strings.UseLibraryLocationPrompt, StringResource.ReadString(1349), filePath), StringHolder.Text))
			{
				CustomLibraryLocationTextEdit.Text = filePath;
			}
		}
	}

	/// <summary>
	/// filePath is assigned on every return path. The result is true only when message ends up null
	/// or empty, so every early exit is decided by its own resource flag.
	/// </summary>
	private bool ValidateAndImportContentLibraryExcelFile(Control owner, out string filePath, out ContentLibraryData contentLibraryData, out string message)
	{
		LateBoundObject worksheet;
		ContentLibraryData contentResult;
		contentLibraryData = null;
		message = null;
		string text = CustomLibraryLocationTextEdit.Text;
		// An error box appears here when the folder has no visible files, and message stays null
		// so the caller does not show a second one.
		if (FileDialogHelper.GetVisibleFileNames(text).Length == 0)
		{
			Dialogs.ShowError(Strings.NoFilesInLibraryLocation, StringHolder.Text);
			filePath = null;
			return ResourceData.ReadInt32(14644) != 0;
		}
		// A null return means the user picked nothing, and the method returns before opening
		// Excel.
		string selectedFile = FileDialogHelper.PromptForChoice(this, text, string.Format(Strings.SelectFileTitleFormat, Strings.ContentLibrary), string.Format(Strings.SelectFilePromptFormat, Strings.DefinitionFile), ResourceData.ReadInt32(14648) != 0);
		filePath = selectedFile;
		if (selectedFile == null)
		{
			return ResourceData.ReadInt32(14652) != 0;
		}
		LateBoundSession application;
		LateBoundItem workbook;
		if (!FileDialogHelper.OpenWorkbook(selectedFile, out application, out workbook, out worksheet))
		{
			return ResourceData.ReadInt32(14656) != 0;
		}
		// The import starts from the library held by ContentLibraryHolder. Only a delegate run
		// that reaches its last statement replaces it, so a run that stops early hands that held
		// library to the out parameter.
		contentResult = ContentLibraryHolder.Library;
		ProgressTrackerDialog progressTrackerDialog = new ProgressTrackerDialog();
		// Run executes the delegate under the progress dialog and returns a state. That state,
		// together with the dialog's Message and Error, decides the final message.
		ProgressDialogState status = progressTrackerDialog.SetTitle(string.Format(Strings.ImportingProgressTitleFormat, Path.GetFileNameWithoutExtension(selectedFile))).SetOwner(owner).Run(delegate(ProgressTrackerDialog dialog)
		{
			dialog.ReportProgress(ResourceData.ReadInt32(100564), Strings.ReadingColumnsLabel);
			// Each map links the names declared as constants in the nested class to worksheet
			// column indexes. Later lookups of required names use the indexer, so a name that is
			// missing from the map throws KeyNotFoundException and ends the delegate.
			Dictionary<string, int> requiredHeaders = FileDialogHelper.BuildColumnMap(worksheet, typeof(RequiredColumnNames), ResourceData.ReadInt32(100568) != 0);
			Dictionary<string, int> optionalHeaders = FileDialogHelper.BuildColumnMap(worksheet, typeof(OptionalColumnNames), ResourceData.ReadInt32(100572) != 0);
			// The last row comes from the column of the first required name. It serves as the
			// progress maximum and as the inclusive bound of the row loop.
			int lastRow = worksheet.IndexOf(requiredHeaders[StringResource.ReadString(5518)]);
			dialog.SetProgressValue(lastRow);
			dialog.ReportProgress(ResourceData.ReadInt32(100576), Strings.ImportingLibraryContentLabel);
			List<ContentItemData> contentItems = new List<ContentItemData>();
			for (int row = ResourceData.ReadInt32(100580); row <= lastRow; row += ResourceData.ReadInt32(100584))
			{
				ContentItemData contentItemData = new ContentItemData();
				contentItemData.Family = worksheet.GetValue<string>(row, requiredHeaders[StringResource.ReadString(5518)]);
				contentItemData.Type = worksheet.GetValue<string>(row, requiredHeaders[StringResource.ReadString(322268)]);
				contentItemData.TypeDisplay = worksheet.GetValue<string>(row, requiredHeaders[StringResource.ReadString(376309)]);
				contentItemData.Path = worksheet.GetValue<string>(row, requiredHeaders[StringResource.ReadString(376344)]);
				contentItemData.CategoryId = worksheet.GetValue<string>(row, requiredHeaders[StringResource.ReadString(376361)]);
				contentItemData.SubCategoryId = worksheet.GetValue<string>(row, requiredHeaders[StringResource.ReadString(376394)]);
				contentItemData.Manufacturer = worksheet.GetValue<string>(row, requiredHeaders[StringResource.ReadString(376433)]);
				// Optional columns go through GetOptionalValue, so a header that is absent from
				// the sheet leaves the field null instead of failing the import.
				contentItemData.Model = GetOptionalValue(row, StringResource.ReadString(5957));
				contentItemData.HardwareFinish = GetOptionalValue(row, StringResource.ReadString(376458));
				contentItemData.HardwareSize = GetOptionalValue(row, StringResource.ReadString(376503));
				contentItemData.HardwareType = GetOptionalValue(row, StringResource.ReadString(376544));
				contentItemData.Custom1 = GetOptionalValue(row, StringResource.ReadString(75562));
				contentItemData.Custom2 = GetOptionalValue(row, StringResource.ReadString(75577));
				contentItemData.Custom3 = GetOptionalValue(row, StringResource.ReadString(75592));
				contentItemData.Custom4 = GetOptionalValue(row, StringResource.ReadString(75607));
				contentItemData.Custom5 = GetOptionalValue(row, StringResource.ReadString(75622));
				contentItemData.CustomImageFile = GetOptionalValue(row, StringResource.ReadString(376585));
				ContentItemData value = contentItemData;
				// Category and subcategory ids are the only fields rewritten, so any length text
				// inside them is replaced by a plain formatted number.
				value.CategoryId = FormatLengthValues(value.CategoryId);
				value.SubCategoryId = FormatLengthValues(value.SubCategoryId);
				contentItems.Add(value);
				dialog.ReportProgress(row);
			}
			ContentLibraryData contentLibraryData3 = new ContentLibraryData();
			// Each item is mapped to 1 when Family is null or empty and to 0 otherwise, and only
			// items whose value equals the resource value read at 100560 are kept.
			contentLibraryData3.ContentItems = contentItems.Where((ContentItemData x) => (StringExtensions.IsNullOrEmpty(x.Family) ? 1 : 0) == ResourceData.ReadInt32(100560)).ToArray();
			contentResult = contentLibraryData3;

			// Local function that captures optionalHeaders and worksheet from the enclosing
			// delegate, so it can only run inside this import.
			string GetOptionalValue(int row, string columnName)
			{
				int column;
				if (!optionalHeaders.TryGetValue(columnName, out column))
				{
					return null;
				}
				return worksheet.GetValue<string>(row, column);
			}
		});
		contentLibraryData = contentResult;
		// The workbook is closed once Run returns, whatever state it reports, and before the state
		// is examined.
		FileDialogHelper.CloseWorkbook(application, workbook, ResourceData.ReadInt32(14660) != 0);
		string text19;
		// One state builds the message from the dialog message, a separator and the exception
		// text. Another gives the cancelled notice. Any other state keeps message null, which the
		// return below treats as success.
		if ((int)status != ResourceData.ReadInt32(14664))
		{
			if ((int)status != ResourceData.ReadInt32(14668))
			{
				text19 = message;
			}
			else
			{
				text19 = Strings.ImportCancelled;
			}
		}
		else
		{
			text19 = string.Concat(progressTrackerDialog.Message, StringResource.ReadString(1973), progressTrackerDialog.Error.Message);
		}
		message = text19;
		return StringExtensions.IsNullOrEmpty(message);
	}

	/// <summary>
	/// Finds each run of text that starts at a digit and parses as a length in the active
	/// document's units. It replaces each run with the parsed number formatted by the format string
	/// read at 80230 and keeps the text between runs. A null value is returned unchanged, and so is
	/// a value where no digit is found.
	/// </summary>
	private static string FormatLengthValues(string value)
	{
		if (value == null)
		{
			return value;
		}
		List<(int Index, string Text, double Length)> matches = new List<(int Index, string Text, double Length)>();
		int start = FindNextDigit(ResourceData.ReadInt32(14672));
		while (start != ResourceData.ReadInt32(14700))
		{
			// Initial length and empty text, kept for this digit when no candidate substring
			// parses.
			double length = ResourceData.ReadDouble(14676);
			string text = "";
			int nextSearchIndex = start;
			int index = start;
			while (index < value.Length)
			{
				// Characters equal to the resource value read at 14684 are not tried as the end of
				// a candidate.
				if (value[index] != ResourceData.ReadInt32(14684))
				{
					string candidate = value.Substring(start, index + ResourceData.ReadInt32(14688) - start);
					double parsedLength;
					// Each accepted candidate overwrites the previous one, so the last substring
					// that parses, and therefore the longest one tried, wins for this digit.
					if (RevitExtensions2.TryParseLength(candidate, DocumentProvider.Document, UnitCategory.Length, out parsedLength))
					{
						text = candidate;
						length = parsedLength;
						nextSearchIndex = index + ResourceData.ReadInt32(14692);
					}
				}
				index += ResourceData.ReadInt32(14696);
			}
			// A match is recorded even when nothing parsed, with empty text and the initial
			// length.
			matches.Add((start, text, length));
			start = FindNextDigit(nextSearchIndex);
		}
		if (EnumerableExtensions.IsEmpty(matches))
		{
			return value;
		}
		string result = "";
		int end = value.Length;
		// Rebuilding runs from the last match backwards, so each match's Index still points into
		// the untouched original string. Each step prepends the formatted length plus the original
		// text up to the previous boundary, then moves end to the match start.
		foreach ((int matchIndex, string matchText, double matchLength) in matches.OrderByDescending(match => match.Index))
		{
			int afterMatch = matchIndex + matchText.Length;
			result = string.Concat(matchLength.ToString(StringResource.ReadString(80230)), value.Substring(afterMatch, end - afterMatch), result);
			end = matchIndex;
		}
		// Text before the first match was not covered by the loop and is copied in front
		// unchanged.
		if (end > ResourceData.ReadInt32(14704))
		{
			result = string.Concat(value.Substring(ResourceData.ReadInt32(14708), end), result);
		}
		return result;

		// Returns the index of the next char.IsDigit character at or after startIndex, or the
		// value read at 14828 when none is found. The outer loop stops when start equals the value
		// read at 14700.
		int FindNextDigit(int startIndex)
		{
			for (int i = startIndex; i < value.Length; i += ResourceData.ReadInt32(14824))
			{
				if (char.IsDigit(value[i]))
				{
					return i;
				}
			}
			return ResourceData.ReadInt32(14828);
		}
	}

	/// <summary>
	/// The flow is: check the folder text, build a generator, pick the target file, replace it with
	/// a fresh workbook, then fill the sheet under a progress dialog inside a
	/// BeginOperation/EndOperation bracket.
	/// </summary>
	private void OnCreateDefinitionFileButtonClick(object? sender, EventArgs e)
	{
		FamilyBrowserExcelFileGenerator generator;
		LateBoundObject worksheet;
		string text = CustomLibraryLocationTextEdit.Text;
		// Trimming makes a whitespace-only location count as empty.
		if (StringExtensions.IsNullOrEmpty(text.Trim()))
		{
			Dialogs.ShowError(string.Format(Strings.FieldRequiredFormat, LocationGroupControl.Text), StringHolder.Text);
			return;
		}
		// A false result means no generator was produced, and nothing has been touched yet.
		if (!GenerateExcelFileDialog.TryGenerateExcelFile(CreateDefinitionFileButton.Text, text, out generator))
		{
			return;
		}
		string text2 = FileDialogHelper.PromptForChoice(this, text, Strings.SelectDefinitionFileTitle, string.Format(Strings.SelectFileTitleFormat, Strings.DefinitionFile), ResourceData.ReadInt32(14712) != 0);
		if (text2 == null)
		{
			return;
		}
		LateBoundSession application;
		LateBoundItem workbook;
		// Because of short-circuit evaluation, the workbook is only created after the existing
		// file was deleted successfully.
		if (!TextTools.TryDeleteFile(text2, ResourceData.ReadInt32(14716) != 0, ResourceData.ReadInt32(14720) != 0) || !FileDialogHelper.SaveWorkbook(text2, out application, out workbook, out worksheet))
		{
			return;
		}
		string operationName = Text;
		// Paired with the EndOperation call below; the switch has no early return, so once Run
		// returns, the operation is always ended.
		ApplicationBase.BeginOperation(operationName, StringResource.ReadString(80263), ResourceData.ReadInt32(14724) != 0, StringHolder.Text);
		Logger2.Instance.LogInfo(string.Concat(StringResource.ReadString(80276), generator.Folder));
		// Preset from a resource flag; only the cancel and error cases overwrite it before it
		// chooses the end status and how the workbook is closed.
		bool aborted = ResourceData.ReadInt32(14728) != 0;
		ProgressTrackerDialog progressTrackerDialog = new ProgressTrackerDialog();
		ProgressDialogState status = progressTrackerDialog.SetOwner(this).SetTitle(string.Format(Strings.CreatingFileTitleFormat, Strings.DefinitionFile)).SetInfo(Strings.CreatingDefinitionFileInfo).Run(delegate(ProgressTrackerDialog dialog)
		{
			// A generator error is shown to the user, then OperationCanceledException stops the
			// run so Run reports a non-success state.
			generator.Generate();
			if (!StringExtensions.IsNullOrEmpty(generator.ErrorMessage))
			{
				Dialogs.ShowError(generator.ErrorMessage, StringHolder.Text);
				throw new OperationCanceledException();
			}
			dialog.SetInfo(Strings.WritingColumnHeadersInfo);
			// Header texts come from the same string entries the import uses to find its columns.
			// The second argument is the key that the row writes below reuse for the four data
			// columns.
			worksheet.SetValue(ResourceData.ReadInt32(100588), StringResource.ReadString(376608), StringResource.ReadString(5518));
			worksheet.SetValue(ResourceData.ReadInt32(100592), StringResource.ReadString(376611), StringResource.ReadString(322268));
			worksheet.SetValue(ResourceData.ReadInt32(100596), StringResource.ReadString(376614), StringResource.ReadString(376309));
			worksheet.SetValue(ResourceData.ReadInt32(100600), StringResource.ReadString(321435), StringResource.ReadString(376344));
			worksheet.SetValue(ResourceData.ReadInt32(100604), StringResource.ReadString(376617), StringResource.ReadString(376361));
			worksheet.SetValue(ResourceData.ReadInt32(100608), StringResource.ReadString(376620), StringResource.ReadString(376394));
			worksheet.SetValue(ResourceData.ReadInt32(100612), StringResource.ReadString(376623), StringResource.ReadString(376626));
			worksheet.SetValue(ResourceData.ReadInt32(100616), StringResource.ReadString(270805), StringResource.ReadString(376433));
			worksheet.SetValue(ResourceData.ReadInt32(100620), StringResource.ReadString(376667), StringResource.ReadString(5957));
			worksheet.SetValue(ResourceData.ReadInt32(100624), StringResource.ReadString(376670), StringResource.ReadString(376458));
			worksheet.SetValue(ResourceData.ReadInt32(100628), StringResource.ReadString(376673), StringResource.ReadString(376503));
			worksheet.SetValue(ResourceData.ReadInt32(100632), StringResource.ReadString(376676), StringResource.ReadString(376544));
			worksheet.SetValue(ResourceData.ReadInt32(100636), StringResource.ReadString(376679), StringResource.ReadString(75562));
			worksheet.SetValue(ResourceData.ReadInt32(100640), StringResource.ReadString(356309), StringResource.ReadString(75577));
			worksheet.SetValue(ResourceData.ReadInt32(100644), StringResource.ReadString(166683), StringResource.ReadString(75592));
			worksheet.SetValue(ResourceData.ReadInt32(100648), StringResource.ReadString(376682), StringResource.ReadString(75607));
			worksheet.SetValue(ResourceData.ReadInt32(100652), StringResource.ReadString(376685), StringResource.ReadString(75622));
			worksheet.SetValue(ResourceData.ReadInt32(100656), StringResource.ReadString(321438), StringResource.ReadString(376585));
			// With no items the sheet keeps only its header row, and the run still completes.
			if (!generator.ContentLibrary.ContentItems.Any())
			{
				return;
			}
			dialog.SetProgressValue(generator.ContentLibrary.ContentItems.Length);
			dialog.ReportProgress(ResourceData.ReadInt32(100660), Strings.ExportingContentRowsLabel);
			int num = ResourceData.ReadInt32(100664);
			ContentItemData[] contentItems = generator.ContentLibrary.ContentItems;
			// Only Family, path, category id and subcategory id are written for each item; the
			// other header columns stay empty.
			foreach (ContentItemData contentItemData in contentItems)
			{
				worksheet.SetValue(num, StringResource.ReadString(376608), contentItemData.Family);
				worksheet.SetValue(num, StringResource.ReadString(321435), contentItemData.Path);
				worksheet.SetValue(num, StringResource.ReadString(376617), contentItemData.CategoryId);
				worksheet.SetValue(num, StringResource.ReadString(376620), contentItemData.SubCategoryId);
				dialog.Increment();
				num += ResourceData.ReadInt32(100672);
			}
		});
		// The state is offset by a resource value. Case 0 saves over the same file name in the
		// resource-read format, case 2 and case 1 set aborted, and case 1 also reports the
		// captured exception. Any other value leaves aborted as it was preset.
		switch ((int)status - ResourceData.ReadInt32(14732))
		{
		case 0:
			workbook.SaveAs(workbook.FullName, (FileFormats.SaveFormat)ResourceData.ReadInt32(14736), "");
			Dialogs.ShowNotice(Strings.DefinitionFileCreated, StringHolder.Text);
			break;
		case 2:
			aborted = ResourceData.ReadInt32(14740) != 0;
			break;
		case 1:
			ApplicationBase.ReportError(progressTrackerDialog.Error, operationName);
			aborted = ResourceData.ReadInt32(14744) != 0;
			break;
		}
		// The end status string and the close call both follow aborted, so a cancelled or failed
		// run is ended and closed differently from a successful one.
		ApplicationBase.EndOperation(operationName, (!aborted) ? StringResource.ReadString(1883) : StringResource.ReadString(1898));
		FileDialogHelper.CloseWorkbook(application, workbook, aborted);
	}

	/// <summary>
	/// Disposes the designer container before the base form.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout: controls are created, then resource text and positions are applied inside
	/// BeginInit/EndInit and SuspendLayout/ResumeLayout, and the three button click handlers are
	/// attached.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomLibraryConfiguration));
		CustomLibraryLocationBrowseButton = new SimpleButton();
		CustomLibraryLocationTextEdit = new TextEdit();
		InfoLabelControl = new LabelControl();
		CreateLibraryButton = new SimpleButton();
		DisableDefaultLibraryCheckEdit = new CheckEdit();
		LocationGroupControl = new GroupControl();
		CreateDefinitionFileButton = new SimpleButton();
		ConfigurationFormAction = new ConfigurationFormAction();
		CustomColumnGroupControl = new GroupControl();
		CustomColumnNamingInfoLabel = new LabelControl();
		Custom5LabelControl = new LabelControl();
		Custom4LabelControl = new LabelControl();
		Custom3LabelControl = new LabelControl();
		Custom2LabelControl = new LabelControl();
		Custom1LabelControl = new LabelControl();
		Custom5TextEdit = new TextEdit();
		Custom4TextEdit = new TextEdit();
		Custom3TextEdit = new TextEdit();
		Custom2TextEdit = new TextEdit();
		Custom1TextEdit = new TextEdit();
		LibraryConfigRebuildNoticeLabel = new LabelControl();
		((ISupportInitialize)CustomLibraryLocationTextEdit.Properties).BeginInit();
		((ISupportInitialize)DisableDefaultLibraryCheckEdit.Properties).BeginInit();
		((ISupportInitialize)LocationGroupControl).BeginInit();
		LocationGroupControl.SuspendLayout();
		((ISupportInitialize)CustomColumnGroupControl).BeginInit();
		CustomColumnGroupControl.SuspendLayout();
		((ISupportInitialize)Custom5TextEdit.Properties).BeginInit();
		((ISupportInitialize)Custom4TextEdit.Properties).BeginInit();
		((ISupportInitialize)Custom3TextEdit.Properties).BeginInit();
		((ISupportInitialize)Custom2TextEdit.Properties).BeginInit();
		((ISupportInitialize)Custom1TextEdit.Properties).BeginInit();
		SuspendLayout();
		resources.ApplyResources(CustomLibraryLocationBrowseButton, StringResource.ReadString(80313));
		CustomLibraryLocationBrowseButton.Name = StringResource.ReadString(80313);
		CustomLibraryLocationBrowseButton.Click += OnCustomLibraryLocationBrowseButtonClick;
		resources.ApplyResources(CustomLibraryLocationTextEdit, StringResource.ReadString(80380));
		CustomLibraryLocationTextEdit.Name = StringResource.ReadString(80380);
		InfoLabelControl.Appearance.Options.UseTextOptions = ResourceData.ReadInt32(14748) != 0;
		InfoLabelControl.Appearance.TextOptions.VAlignment = (VertAlignment)ResourceData.ReadInt32(14752);
		resources.ApplyResources(InfoLabelControl, StringResource.ReadString(37868));
		InfoLabelControl.Name = StringResource.ReadString(37868);
		resources.ApplyResources(CreateLibraryButton, StringResource.ReadString(80439));
		CreateLibraryButton.Name = StringResource.ReadString(80439);
		CreateLibraryButton.Click += OnCreateLibraryButtonClick;
		resources.ApplyResources(DisableDefaultLibraryCheckEdit, StringResource.ReadString(80478));
		DisableDefaultLibraryCheckEdit.Name = StringResource.ReadString(80478);
		DisableDefaultLibraryCheckEdit.Properties.AutoWidth = ResourceData.ReadInt32(14756) != 0;
		DisableDefaultLibraryCheckEdit.Properties.Caption = resources.GetString(StringResource.ReadString(80539));
		resources.ApplyResources(LocationGroupControl, StringResource.ReadString(80638));
		LocationGroupControl.Controls.Add(CreateDefinitionFileButton);
		LocationGroupControl.Controls.Add(CreateLibraryButton);
		LocationGroupControl.Controls.Add(CustomLibraryLocationBrowseButton);
		LocationGroupControl.Controls.Add(CustomLibraryLocationTextEdit);
		LocationGroupControl.Controls.Add(InfoLabelControl);
		LocationGroupControl.Name = StringResource.ReadString(80638);
		resources.ApplyResources(CreateDefinitionFileButton, StringResource.ReadString(80679));
		CreateDefinitionFileButton.Name = StringResource.ReadString(80679);
		CreateDefinitionFileButton.Click += OnCreateDefinitionFileButtonClick;
		resources.ApplyResources(ConfigurationFormAction, StringResource.ReadString(19228));
		ConfigurationFormAction.ApplyButtonVisible = ResourceData.ReadInt32(14760) != 0;
		ConfigurationFormAction.CancelButtonVisible = ResourceData.ReadInt32(14764) != 0;
		ConfigurationFormAction.LogoVisible = ResourceData.ReadInt32(14768) != 0;
		ConfigurationFormAction.Name = StringResource.ReadString(19228);
		ConfigurationFormAction.OKButtonVisible = ResourceData.ReadInt32(14772) != 0;
		ConfigurationFormAction.RestoreDefaultButton.Visible = ResourceData.ReadInt32(14776) != 0;
		resources.ApplyResources(CustomColumnGroupControl, StringResource.ReadString(80732));
		CustomColumnGroupControl.Controls.Add(CustomColumnNamingInfoLabel);
		CustomColumnGroupControl.Controls.Add(Custom5LabelControl);
		CustomColumnGroupControl.Controls.Add(Custom4LabelControl);
		CustomColumnGroupControl.Controls.Add(Custom3LabelControl);
		CustomColumnGroupControl.Controls.Add(Custom2LabelControl);
		CustomColumnGroupControl.Controls.Add(Custom1LabelControl);
		CustomColumnGroupControl.Controls.Add(Custom5TextEdit);
		CustomColumnGroupControl.Controls.Add(Custom4TextEdit);
		CustomColumnGroupControl.Controls.Add(Custom3TextEdit);
		CustomColumnGroupControl.Controls.Add(Custom2TextEdit);
		CustomColumnGroupControl.Controls.Add(Custom1TextEdit);
		CustomColumnGroupControl.Name = StringResource.ReadString(80732);
		resources.ApplyResources(CustomColumnNamingInfoLabel, StringResource.ReadString(80781));
		CustomColumnNamingInfoLabel.Appearance.Options.UseTextOptions = ResourceData.ReadInt32(14780) != 0;
		CustomColumnNamingInfoLabel.Appearance.TextOptions.VAlignment = (VertAlignment)ResourceData.ReadInt32(14784);
		CustomColumnNamingInfoLabel.Appearance.TextOptions.WordWrap = (WordWrap)ResourceData.ReadInt32(14788);
		CustomColumnNamingInfoLabel.Name = StringResource.ReadString(80781);
		resources.ApplyResources(Custom5LabelControl, StringResource.ReadString(80836));
		Custom5LabelControl.Name = StringResource.ReadString(80836);
		resources.ApplyResources(Custom4LabelControl, StringResource.ReadString(80875));
		Custom4LabelControl.Name = StringResource.ReadString(80875);
		resources.ApplyResources(Custom3LabelControl, StringResource.ReadString(80914));
		Custom3LabelControl.Name = StringResource.ReadString(80914);
		resources.ApplyResources(Custom2LabelControl, StringResource.ReadString(80953));
		Custom2LabelControl.Name = StringResource.ReadString(80953);
		resources.ApplyResources(Custom1LabelControl, StringResource.ReadString(80992));
		Custom1LabelControl.Name = StringResource.ReadString(80992);
		resources.ApplyResources(Custom5TextEdit, StringResource.ReadString(81031));
		Custom5TextEdit.Name = StringResource.ReadString(81031);
		resources.ApplyResources(Custom4TextEdit, StringResource.ReadString(81062));
		Custom4TextEdit.Name = StringResource.ReadString(81062);
		resources.ApplyResources(Custom3TextEdit, StringResource.ReadString(81093));
		Custom3TextEdit.Name = StringResource.ReadString(81093);
		resources.ApplyResources(Custom2TextEdit, StringResource.ReadString(81124));
		Custom2TextEdit.Name = StringResource.ReadString(81124);
		resources.ApplyResources(Custom1TextEdit, StringResource.ReadString(81155));
		Custom1TextEdit.Name = StringResource.ReadString(81155);
		resources.ApplyResources(LibraryConfigRebuildNoticeLabel, StringResource.ReadString(81186));
		LibraryConfigRebuildNoticeLabel.Appearance.FontStyleDelta = (FontStyle)resources.GetObject(StringResource.ReadString(81249));
		LibraryConfigRebuildNoticeLabel.Appearance.Options.UseFont = ResourceData.ReadInt32(14792) != 0;
		LibraryConfigRebuildNoticeLabel.Appearance.Options.UseTextOptions = ResourceData.ReadInt32(14796) != 0;
		LibraryConfigRebuildNoticeLabel.Appearance.TextOptions.HAlignment = (HorzAlignment)ResourceData.ReadInt32(14800);
		LibraryConfigRebuildNoticeLabel.Name = StringResource.ReadString(81186);
		resources.ApplyResources(this, StringResource.ReadString(19275));
		AutoScaleMode = (AutoScaleMode)ResourceData.ReadInt32(14804);
		Controls.Add(LibraryConfigRebuildNoticeLabel);
		Controls.Add(CustomColumnGroupControl);
		Controls.Add(ConfigurationFormAction);
		Controls.Add(LocationGroupControl);
		Controls.Add(DisableDefaultLibraryCheckEdit);
		Name = StringResource.ReadString(81364);
		((ISupportInitialize)CustomLibraryLocationTextEdit.Properties).EndInit();
		((ISupportInitialize)DisableDefaultLibraryCheckEdit.Properties).EndInit();
		((ISupportInitialize)LocationGroupControl).EndInit();
		LocationGroupControl.ResumeLayout(ResourceData.ReadInt32(14808) != 0);
		LocationGroupControl.PerformLayout();
		((ISupportInitialize)CustomColumnGroupControl).EndInit();
		CustomColumnGroupControl.ResumeLayout(ResourceData.ReadInt32(14812) != 0);
		CustomColumnGroupControl.PerformLayout();
		((ISupportInitialize)Custom5TextEdit.Properties).EndInit();
		((ISupportInitialize)Custom4TextEdit.Properties).EndInit();
		((ISupportInitialize)Custom3TextEdit.Properties).EndInit();
		((ISupportInitialize)Custom2TextEdit.Properties).EndInit();
		((ISupportInitialize)Custom1TextEdit.Properties).EndInit();
		ResumeLayout(ResourceData.ReadInt32(14816) != 0);
		PerformLayout();
	}

	/// <summary>
	/// Runs on each Shown event and creates a FormDirtyTracker for this form with a resource flag,
	/// passing it to the base validation.
	/// </summary>
	private void OnShown(object? sender, EventArgs e)
	{
		OnValidateForm(new FormDirtyTracker(this, ResourceData.ReadInt32(14820) != 0));
	}

	/// <summary>
	/// Passed as a type to BuildColumnMap; each constant names a header the import reads through
	/// the map's indexer, which throws when the header is absent.
	/// </summary>
	private static class RequiredColumnNames
	{
		public const string Family = "Family";

		public const string Type = "Type";

		public const string TypeDisplay = "alleBexTypeDisplay";

		public const string FilePath = "FilePath";

		public const string CategoryId = "alleBexCategoryId";

		public const string SubCategoryId = "alleBexSubCategoryId";

		public const string Manufacturer = "Manufacturer";
	}

	/// <summary>
	/// Passed as a type to BuildColumnMap; headers named here are read through TryGetValue, so a
	/// missing one gives a null field.
	/// </summary>
	private static class OptionalColumnNames
	{
		public const string Model = "Model";

		public const string UnitOfMeasure = "alleBex_UnitofMeasure";

		public const string HardwareFinish = "alleBex_Hardware_Finish";

		public const string HardwareSize = "alleBex_Hardware_Size";

		public const string HardwareType = "alleBex_Hardware_Type";

		public const string CustomImage = "CustomImage";

		public const string Custom1 = "Custom1";

		public const string Custom2 = "Custom2";

		public const string Custom3 = "Custom3";

		public const string Custom4 = "Custom4";

		public const string Custom5 = "Custom5";
	}
}
