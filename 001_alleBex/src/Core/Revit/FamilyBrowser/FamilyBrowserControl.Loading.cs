/*
 * Builds the family browser's cascading filter lists and the tile grid contents, and starts
 * loading and placing a chosen family in the Revit document. ControlLoaded runs the library,
 * category, subcategory and manufacturer editors in that order. Each editor's choices come from
 * the items that survived the editors before it. It then applies the favorites and recent quick
 * filters and binds the sorted result to the grid. LoadFamily either places a symbol at once or
 * queues a placement task for when the family load event fires.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.DB.Electrical;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using alleBex.Core.Revit.DataAccess;
using alleBex.Core.Revit.DataAccess.FamilyBrowser;
using alleBex.Core.Windows;

namespace alleBex.Core.Revit.FamilyBrowser
{
	internal sealed partial class FamilyBrowserControl : DockablePanelBase
	{
		private void ControlLoaded(object sender, EventArgs e)
		{
			(CheckedComboBoxEdit, Predicate<FamilyItem>, Func<FamilyItem, string>)[] selectionsData = new (CheckedComboBoxEdit, Predicate<FamilyItem>, Func<FamilyItem, string>)[]
			{
				(LibraryCheckedComboBoxEdit, (FamilyItem t) => LibraryCheckedComboBoxEdit.Properties.Items.GetCheckedValues().Contains(t.LibraryName), (FamilyItem t) => t.LibraryName),
				(CategoryCheckedComboBoxEdit, (FamilyItem t) => CategoryCheckedComboBoxEdit.Properties.Items.GetCheckedValues().Contains(t.CategoryId), (FamilyItem t) => t.CategoryId),
				(SubCategoryCheckedComboBoxEdit, (FamilyItem t) => SubCategoryCheckedComboBoxEdit.Properties.Items.GetCheckedValues().Contains(t.SubCategoryId), (FamilyItem t) => t.SubCategoryId),
				(ManufacturerCheckedComboBoxEdit, (FamilyItem t) => ManufacturerCheckedComboBoxEdit.Properties.Items.GetCheckedValues().Contains(t.Manufacturer), (FamilyItem t) => t.Manufacturer)
			};
			Array.ForEach<(CheckedComboBoxEdit, Predicate<FamilyItem>, Func<FamilyItem, string>)>(selectionsData, delegate((CheckedComboBoxEdit, Predicate<FamilyItem>, Func<FamilyItem, string>) selectionData)
			{
				// Detached first so the Text assignments below do not re-enter this handler; the
				// final loop reattaches them.
				selectionData.Item1.EditValueChanged -= ControlLoaded;
			});
			List<FamilyItem> source = FamilyBrowserSession.GetAllItems().ToList<FamilyItem>();
			// When the sender matches this cached value, every editor is reset.
			bool pickAll = sender == ObjectValueSlot.CachedObjectValue;
			int processingIndex = 0;
			while (processingIndex < selectionsData.Length)
			{
				CheckedComboBoxEdit itemsEditor = selectionsData[processingIndex].Item1;
				// The text is captured before Items.Clear so the checked selection can be restored
				// once the list is rebuilt.
				string currentEditText = itemsEditor.Text.Trim();
				if (pickAll)
				{
					itemsEditor.Text = "";
					currentEditText = "";
				}
				else if (itemsEditor == sender)
				{
					// The editor that raised the change keeps its text, and every editor after it
					// in the chain is cleared, because their old choices may no longer exist.
					pickAll = true;
				}
				itemsEditor.Properties.Items.Clear();
				CheckedListBoxItemCollection items = itemsEditor.Properties.Items;
				// The choices are the distinct, non-blank values of the items still in source,
				// sorted. With library "A" checked, the category list holds only categories of
				// library A items.
				object[] newItems = (from t in source.Select((FamilyItem t) => selectionsData[processingIndex].Item3(t)).Distinct<string>()
				where !string.IsNullOrWhiteSpace(t)
				orderby t
				select t).ToArray<string>();
				items.AddRange(newItems);
				// The list is sized to one row more than its item count, capped at the default row
				// count of a fresh repository item. Three values give four rows when the default
				// is larger.
				itemsEditor.Properties.DropDownRows = Math.Min(itemsEditor.Properties.Items.Count + 1, new RepositoryItemCheckedComboBoxEdit().DropDownRows);
				if (!string.IsNullOrWhiteSpace(currentEditText))
				{
					itemsEditor.Text = currentEditText;
					// ToList runs the filter now, while processingIndex still points at this
					// editor, so the lambda never sees the incremented index.
					source = source.Where((FamilyItem t) => selectionsData[processingIndex].Item2(t)).ToList<FamilyItem>();
				}
				int processingIndex2 = processingIndex;
				processingIndex = processingIndex2 + 1;
			}
			source = this.ApplyQuickFilters(source);
			this.ContentTileGridControl.DataSource = new BindingList<FamilyItem>((from t in source
			orderby t.CategoryId, t.SubCategoryId, t.Family
			select t).ToList<FamilyItem>());
			Array.ForEach<(CheckedComboBoxEdit, Predicate<FamilyItem>, Func<FamilyItem, string>)>(selectionsData, delegate((CheckedComboBoxEdit, Predicate<FamilyItem>, Func<FamilyItem, string>) selectionData)
			{
				selectionData.Item1.EditValueChanged += ControlLoaded;
			});
		}

		private List<FamilyItem> ApplyQuickFilters(IEnumerable<FamilyItem> source)
		{
			bool flag = this.FavoritesCheckButton.Checked;
			if (flag)
			{
				source = from t in source
				where t.IsFavorite
				select t;
			}
			bool flag2 = this.RecentCheckButton.Checked;
			if (flag2)
			{
				// Recent names are lowercased but not trimmed, while family names are both
				// lowercased and trimmed before the comparison.
				List<string> recent = (from t in FamilyBrowserRememberedData.Get().RecentItems
				select t.ToLower()).ToList<string>();
				source = from t in source
				where recent.Contains(t.Family.ToLower().Trim())
				select t;
			}
			return source.ToList<FamilyItem>();
		}

		internal static void LoadFamily(FamilyItem item)
		{
			// A simple path is rejected with an error that names the data directory, and nothing
			// is loaded.
			if (TextTools.IsSimplePath(item.FamilyFile))
			{
				Dialogs.ShowError(item.FamilyFile + StringResource.ReadString(1349) + TextTools.DataDirectory, StringHolder.Text);
				return;
			}
			FamilySymbol family;
			string message;
			FamilyLoadApplication.LoadOutcome result;
			bool flag = FamilyLoadApplication.TryLoadSymbol(DocumentProvider.Document, item, true, out family, out message, out result);
			if (flag)
			{
				FamilyBrowserControl.ShowFamilySymbol(family);
				return;
			}
			// If the symbol could not be obtained now, placement waits for the family load event
			// and then runs through the same callback.
			FamilyLoadApplication.FamilyLoadEvent.Subscribe(new PlacementTask
			{
				DataItem = item,
				PlaceOnModelCallback = FamilyBrowserControl.ShowFamilySymbol
			});
		}

		private static void ShowFamilySymbol(FamilySymbol family)
		{
			// Revit carries out the posted placement after the current API call returns, not
			// during this call.
			DocumentProvider.UIDocument.PostRequestForElementTypePlacement(family);
		}

		private void ClearFilters(object sender, EventArgs e)
		{
			// The library editor is left as it is, and category grouping is switched back on while
			// the other groupings are switched off.
			this.CategoryCheckedComboBoxEdit.Text = "";
			this.SubCategoryCheckedComboBoxEdit.Text = "";
			this.SubCategoryGroupCheckButton.Checked = false;
			this.ManufacturerCheckedComboBoxEdit.Text = "";
			this.ManufacturerGroupCheckButton.Checked = false;
			this.CategoryGroupCheckButton.Checked = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				IContainer components = this.components;
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
