/*
 * Wraps file dialogs and a late-bound spreadsheet session so callers can pick a file, create or
 * open a workbook, and get the session, workbook and worksheet back as out parameters. The dialog
 * overloads of SaveWorkbook and OpenWorkbook call the generic ShowFileDialog and, only on OK, hand
 * the chosen name to the file-name overloads, which show an error dialog and return false instead
 * of throwing. CloseWorkbook either releases what those calls returned or keeps the session alive.
 * BuildColumnMap matches worksheet column names to a record type's fields, and PromptForChoice
 * offers a directory's file names in a combo-box input prompt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using alleBex.Core.Revit.Framework;
namespace alleBex;
internal static class FileDialogHelper
{
	/// <summary>
	/// Generic over the dialog type so one body serves both open and save; fileName stays null
	/// whenever false is returned, and the dialog is disposed in the finally block on every path.
	/// </summary>
	private static bool ShowFileDialog<ElementType2>(Control owner, string title, string initialPath, out string fileName) where ElementType2 : FileDialogBase, new()
	{
		fileName = null;
		ElementType2 newDialog = new ElementType2();
		string dialogTitle = title;
		string filter = MessageFormatter.Invoke(AllFilesFilter.Invoke(), Wren.Invoke(), StringResource.ReadString(1326));
		string extraFilter;
		// Save dialogs get an extra filter entry appended to the base filter, while open dialogs
		// use the base filter alone.
		if (typeof(ElementType2) == typeof(XtraSaveFileDialog))
		{
			extraFilter = Canyon3.Invoke(StringResource.ReadString(1337), MessageFormatter.Invoke(AllFilesFilter.Invoke(), Holder0435.Invoke(), StringResource.ReadString(1340)));
		}
		else
		{
			extraFilter = "";
		}
		ElementType2 dialog = ControlExtensions.ApplyDialogDefaults<ElementType2>(newDialog, dialogTitle, Canyon3.Invoke(filter, extraFilter));
		try
		{
			// The initial path is used only when it is non-empty and passes the check; two dialog
			// properties are then set from values derived from it.
			if (!StringExtensions.IsNullOrEmpty(initialPath) && SingletonHolder10611.Invoke(initialPath))
			{
				RoomNumbering.Call(dialog, InstanceHolder0299.Invoke(initialPath));
				InstanceHolder00813.Call(dialog, InstanceHolder10317.Invoke(initialPath));
			}
			// Any result other than OK, cancel included, returns false.
			if (SelfHolder064.Call(dialog, owner) != DialogResult.OK)
			{
				return false;
			}
			fileName = SelfInstanceHolder442.Call(dialog);
			return true;
		}
		finally
		{
			((IDisposable)dialog)?.Dispose();
		}
	}

	public static LateBoundSession CreateExcelApplication()
	{
		try
		{
			return new LateBoundSession
			{
				Enabled = true
			};
		}
		catch (Exception e)
		{
			// A construction failure is rethrown as a new exception whose text includes the
			// original exception's message.
			throw ExceptionFactory.Invoke(SingletonHolder055.Invoke(ScopedHolder.Invoke(), StringResource.ReadString(1349), InstanceHolder063.Call(e)));
		}
	}

	public static bool SaveWorkbook(Control owner, string title, out LateBoundSession application, out LateBoundItem workbook, out LateBoundObject worksheet, string initialPath = null)
	{
		application = null;
		workbook = null;
		worksheet = null;
		string fileName;
		if (ShowFileDialog<XtraSaveFileDialog>(owner, title, initialPath, out fileName))
		{
			return SaveWorkbook(fileName, out application, out workbook, out worksheet);
		}
		return false;
	}

	/// <summary>
	/// Creates a session and a new item, adds an unnamed worksheet, then saves to fileName at once.
	/// If a later step throws, the error is shown and false is returned, but outs assigned before
	/// the failure keep their values.
	/// </summary>
	public static bool SaveWorkbook(string fileName, out LateBoundSession application, out LateBoundItem workbook, out LateBoundObject worksheet)
	{
		application = null;
		workbook = null;
		worksheet = null;
		try
		{
			application = CreateExcelApplication();
			workbook = application.CreateItem();
			worksheet = workbook.GetOrAddChild("", null, null, true);
			workbook.SaveAs(fileName, FileFormats.SaveFormat.Default, "");
			return true;
		}
		catch (Exception ex)
		{
			Dialogs.ShowError(InstanceHolder063.Call(ex), StringHolder.Text);
		}
		return false;
	}

	public static bool OpenWorkbook(Control owner, string title, out LateBoundSession application, out LateBoundItem workbook, out LateBoundObject worksheet, string initialPath = null)
	{
		application = null;
		workbook = null;
		worksheet = null;
		string fileName;
		if (ShowFileDialog<XtraOpenFileDialog>(owner, title, initialPath, out fileName))
		{
			return OpenWorkbook(fileName, out application, out workbook, out worksheet);
		}
		return false;
	}

	public static bool OpenWorkbook(string fileName, out LateBoundSession application, out LateBoundItem workbook, out LateBoundObject worksheet)
	{
		application = null;
		workbook = null;
		worksheet = null;
		try
		{
			application = CreateExcelApplication();
			workbook = application.CreateItem(fileName, "");
			// The worksheet is picked by an index read from resource data.
			worksheet = workbook.WrapObject(ResourceData.ReadInt32(504));
			return true;
		}
		catch (Exception ex)
		{
			Dialogs.ShowError(InstanceHolder063.Call(ex), StringHolder.Text);
		}
		return false;
	}

	public static void CloseWorkbook(LateBoundSession application, LateBoundItem workbook, bool close)
	{
		// With close, the workbook is released before the session and null arguments are skipped;
		// otherwise both stay alive and only the session's Enabled flag is set.
		if (close)
		{
			workbook?.Release();
			application?.Release();
		}
		else if (application != null)
		{
			application.Enabled = true;
		}
	}

	public static Dictionary<string, int> BuildColumnMap(this LateBoundObject worksheet, Type recordType, bool required = false)
	{
		string[] fieldNames = FieldReflector.Call(recordType).Select(field => StringCaster.Cast(Slot107.Call(field))).ToArray();
		// A column is kept when some field name starts with its key, and it maps to the first such
		// field. With fields "Name" and "NameLong", a column keyed "Name" maps to "Name". Two
		// columns that both map to the same field make ToDictionary throw on the duplicate key.
		Dictionary<string, int> columnIndexes = worksheet.GetColumnNames(ResourceData.ReadInt32(520), ResourceData.ReadInt32(524) != 0, ResourceData.ReadInt32(528) != 0).Where(column => fieldNames.Any(name => StringExtensions.StartsWithOrdinal(name, column.Key))).ToDictionary(column => fieldNames.First(name => StringExtensions.StartsWithOrdinal(name, column.Key)), column => column.Value);
		if (required)
		{
			// Missing fields are sorted and joined into the thrown message, so every absent column
			// is reported at once.
			IEnumerable<string> missingFields = from name in fieldNames
				where !InstanceHolder0599.Call(columnIndexes, name)
				select name;
			if (missingFields.Any())
			{
				throw Holder0993.Invoke(Canyon3.Invoke(HolderGum.Invoke(), StringExtensions2.JoinWith(missingFields.OrderBy(name => name), StringResource.ReadString(1354))));
			}
		}
		return columnIndexes;
	}

	public static string[] GetVisibleFileNames(string directory)
	{
		if (!InstanceHolder10810.Invoke(directory))
		{
			return Array.Empty<string>();
		}
		// Only bare file names are returned, and any name containing the excluded resource text is
		// dropped.
		return SlotHolder059.Invoke(directory, StringResource.ReadString(1359)).Select(Path.GetFileName).Where(name => !StringContainsChecker.Call(name, StringResource.ReadString(297212))).ToArray();
	}

	public static string PromptForChoice(Form owner, string directory, string caption, string prompt, bool restrictToList)
	{
		string[] fileNames = GetVisibleFileNames(directory);
		// The default value is the first visible name, or null when the directory has none.
		XtraInputBoxArgs args = SentinelHolder35.Invoke(owner, caption, prompt, fileNames.FirstOrDefault());
		ComboBoxEdit editor = new ComboBoxEdit();
		ComboBoxItemCollection items = Holder0862.Call(SingletonHolder1016.Call(editor));
		object[] values = fileNames;
		HolderCR.Call(items, values);
		RepositoryItemComboBox properties = SingletonHolder1016.Call(editor);
		TextEditStyles style;
		// With restrictToList the text editor is disabled, so only listed names can be chosen.
		if (!restrictToList)
		{
			style = TextEditStyles.Standard;
		}
		else
		{
			style = TextEditStyles.DisableTextEditor;
		}
		Mere.Call(properties, style);
		Holder0566.Call(args, editor);
		IndigoDelta.Call(args, (sender, e) => ControlExtensions.InitializeForm((XtraForm)StaticHolder1104.Call(e), ApplicationBase.IconStream, null, false));
		string result = StringCaster.Cast(SharedHolder302.Invoke(args));
		// A null result means no choice was made; otherwise it is combined with the directory, and
		// the suffix also used in the dialog filter is appended when missing.
		if (result != null)
		{
			result = SingletonHolder004.Invoke(directory, result);
			if (!StringExtensions.EndsWithIgnoreCase(result, StringResource.ReadString(1326)))
			{
				result = Canyon3.Invoke(result, StringResource.ReadString(1326));
			}
		}
		return result;
	}
}
