/*
 * Holds the small capture classes that carry state into the toolbar's delegates. Each keeps the
 * values a callback needs in public fields and exposes methods passed on as Func, Action or
 * EventHandler callbacks over grid rows, columns and menu items. Most reach the outer toolbar
 * through an Owner field to use its View and Grid, and RowUpdater reaches the owner and row handle
 * through a shared ExportCursor. GridViewCommands groups the view-level actions: export to a file,
 * writing one value into qualifying rows, choosing the new-item row position and inserting a
 * context menu item. Fields such as Owner, Column and Context are used without null checks, so
 * they must be set before any callback runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.UI;

namespace alleBex
{
	internal sealed partial class BulkUpdateToolbar<ElementType2> where ElementType2 : new()
	{
		private sealed partial class DelegateCache
		{
			/// <summary>
			/// The pair is passed by reference only so one part of it can be read out; the match
			/// result is whatever InstanceHolder813 returns for that part.
			/// </summary>
			internal bool MatchesColumn(KeyValuePair<GridColumn, ColumnDescriptor> pair)
			{
				return InstanceHolder813.Invoke(InstanceHolder12712.Get(ref pair));
			}

			/// <summary>
			/// Builds a fresh ColumnDescriptor on every call, so two calls for one column give two
			/// separate objects.
			/// </summary>
			internal ColumnDescriptor CreateColumnInfo(GridColumn column)
			{
				return new ColumnDescriptor(column);
			}
		}

		private sealed class BulkUpdateState
		{
			public Dictionary<GridColumn, UnitCategory?> ColumnValues;

			/// <summary>
			/// Splits the pair into its key and value and hands both, together with the
			/// ColumnValues dictionary, to SelfHolder262; ColumnValues must already be assigned.
			/// </summary>
			internal void StoreColumnValue(KeyValuePair<GridColumn, UnitCategory?> column)
			{
				SelfHolder262.Invoke(ColumnValues, SingletonHolder39.Get(ref column), HolderJasmine.Get(ref column));
			}
		}

		/// <summary>
		/// One cursor can serve several RowUpdater instances, so changing RowHandle changes the row
		/// all of them read from.
		/// </summary>
		private sealed class ExportCursor
		{
			public int RowHandle;
			public BulkUpdateToolbar<ElementType2> Owner;
		}

		private sealed class RowUpdater
		{
			public DataRow Row;
			public ExportCursor Context;

			/// <summary>
			/// Writes into Row under the key Aspen3 gives for the column, taking the value from the
			/// owner's view at the cursor's row handle.
			/// </summary>
			internal void SetRowValue(GridColumn column)
			{
				InstanceHolder01110.Invoke(Row, Aspen3.Invoke(column), InstanceHolder524.Invoke(Context.Owner.View, Context.RowHandle, column));
			}

			/// <summary>
			/// Uses the same row key as SetRowValue but takes the value from SharedHolder09 instead
			/// of InstanceHolder524.
			/// </summary>
			internal void ClearRowValue(GridColumn column)
			{
				InstanceHolder01110.Invoke(Row, Aspen3.Invoke(column), SharedHolder09.Invoke(Context.Owner.View, Context.RowHandle, column));
			}
		}

		private sealed class ColumnContext
		{
			public BulkUpdateToolbar<ElementType2> Owner;
			public GridColumn Column;

			/// <summary>
			/// The equality test becomes 0 or 1 and is compared with an integer read from
			/// resources, so whether a focused row passes depends on that stored value.
			/// </summary>
			internal bool IsFocusedRow(int rowHandle)
			{
				return (rowHandle == SingletonHolder0349.Invoke(Owner.View) ? 1 : 0) == ResourceData.ReadInt32(102888);
			}
		}

		private sealed class ColumnFilterMatcher
		{
			public string Pattern;
			public ColumnContext Filter;

			/// <summary>
			/// Converts the cell value to a string and runs an ordinal, case-sensitive prefix
			/// comparison with Pattern, so culture rules play no part.
			/// </summary>
			internal bool MatchesFilter(int rowHandle)
			{
				return StringExtensions.StartsWithOrdinal(Pattern, StringCaster.Cast(InstanceHolder524.Invoke(Filter.Owner.View, rowHandle, Filter.Column)));
			}
		}

		private sealed class CellChangeFilter
		{
			public CellValueChangedEventArgs CellChangeArgs;
			public Func<ValueTuple<int, int, object>, int> RowSelector;

			/// <summary>
			/// Gives one of two resource-read integers, depending on whether the entry's first item
			/// differs from the value taken from the change arguments.
			/// </summary>
			internal int SelectRow(ValueTuple<int, int, object> entry)
			{
				if (entry.Item1 != SocketBridge.Invoke(CellChangeArgs))
				{
					return ResourceData.ReadInt32(102892);
				}
				return ResourceData.ReadInt32(102896);
			}
		}

		private sealed class ListChangeFilter
		{
			public ListChangedEventArgs ListChangeArgs;
			public BulkUpdateToolbar<ElementType2> Owner;
			public Func<KeyValuePair<int, ElementType2>, bool> KeyMatcher;
			public Func<KeyValuePair<int, ElementType2>, bool> ValueFilter;

			/// <summary>
			/// Like IsFocusedRow, the key test is turned into 0 or 1 and compared with a resource
			/// integer.
			/// </summary>
			internal bool MatchesChangedRow(KeyValuePair<int, ElementType2> pair)
			{
				return (pair.Key == Slot093.Invoke(ListChangeArgs) ? 1 : 0) == ResourceData.ReadInt32(102900);
			}

			internal bool PassesOrderFilter(KeyValuePair<int, ElementType2> pair)
			{
				return Owner.OrderRowFilter(pair.Value);
			}
		}

		private sealed class ColumnValueReader
		{
			public ColumnDescriptor Info;
			public PropertyInfo Property;

			/// <summary>
			/// The descriptor's getter is tried first; if there is none, or it yields null, the
			/// value is read through the PropertyInfo instead.
			/// </summary>
			internal object GetCellValue(KeyValuePair<int, ElementType2> entry)
			{
				Func<object, object> getter = Notch.Invoke(Info);
				object value;
				if (getter == null)
				{
					value = null;
				}
				else
				{
					value = Holder001.Invoke(getter, entry.Value);
				}
				// A real null from the getter also falls through to the property read, so a getter
				// cannot report null while the property holds a value.
				if (value == null)
				{
					value = Host121.Invoke(Property, entry.Value);
				}
				return value;
			}
		}

		private sealed class ColumnAccessorClosure<TValue>
		{
			public Func<ElementType2, TValue> Getter;
			public Action<ElementType2, TValue> Setter;

			/// <summary>
			/// The casts throw InvalidCastException when the item is not an ElementType2 or the
			/// value does not fit TValue.
			/// </summary>
			internal object Get(object item)
			{
				return Getter((ElementType2)item);
			}

			internal void Set(object item, object value)
			{
				Setter((ElementType2)item, (TValue)value);
			}
		}

		private sealed class RepositoryItemResolver
		{
			public Func<ElementType2, RepositoryItem> ItemSelector;

			/// <summary>
			/// Lets a per-row selector serve where an object-typed callback is needed; a wrong item
			/// type fails at the cast.
			/// </summary>
			internal RepositoryItem GetRepositoryItem(object item)
			{
				return ItemSelector((ElementType2)item);
			}
		}

		private sealed class GridViewCommands
		{
			public BulkUpdateToolbar<ElementType2> Owner;
			public GridView View2;
			public BandedGridView BandedView;
			public EventHandler ClickHandler;

			internal void ExportToFile()
			{
				XtraSaveFileDialog dialog = ControlExtensions.ApplyDialogDefaults<XtraSaveFileDialog>(InstanceHolder138.Get(), null, MessageFormatter.Get(AllFilesFilter.Get(), Wren.Get(), StringResource.ReadString(1326)));
				try
				{
					// The dialog result, read with the grid as owner, is compared with a resource
					// integer, and only on a match is the chosen path passed on for export.
					if ((int)SelfHolder064.Invoke(dialog, InstanceHolder07712.Invoke(Owner.Grid)) == ResourceData.ReadInt32(102904))
					{
						Holder1152.Invoke(Owner.View, SelfInstanceHolder442.Invoke(dialog));
					}
				}
				finally
				{
					// Running in finally means the dialog is released even when showing it or
					// exporting throws.
					if (dialog != null)
					{
						InstanceHolder0177.Invoke(dialog);
					}
				}
			}

			/// <summary>
			/// The column and value are captured in a CellValueApplier so the row filter and the
			/// write share them.
			/// </summary>
			internal void SetColumnValueForRows(GridColumn column, object value)
			{
				CellValueApplier applier = new CellValueApplier();
				applier.Owner = this;
				applier.Column = column;
				applier.Value = value;
				// Filtering runs before writing, so rows rejected by IsCellValueMatch keep their
				// cell values.
				SequenceIterators.ForEach<int>(Enumerable.Where<int>(ControlExtensions.GetRowHandles(GridViewCaster.AsGridView(Owner.View)), new Func<int, bool>(applier.IsCellValueMatch)), new Action<int>(applier.ApplyValueToRow));
			}

			internal void ApplyNewItemRowPosition()
			{
				GridOptionsView options = Holder085.Invoke(View2);
				// The default position comes from resources and is kept when the toolbar uses its
				// parent control.
				int position = ResourceData.ReadInt32(102912);
				if (!Owner.UseParentControl)
				{
					DefaultBoolean allowAddRows = StaticHolder443.Invoke(GridBehaviorAccessor.Invoke(View2));
					// The second branch runs only when the add-rows option equals a resource-read
					// value and a second behavior flag is also true.
					if (allowAddRows == DefaultBoolean.True
						|| ((int)allowAddRows == ResourceData.ReadInt32(102908) && StaticHolder334.Invoke(GridBehaviorAccessor.Invoke(View2))))
					{
						position = ResourceData.ReadInt32(102916);
					}
				}
				Holder34.Invoke(options, (NewItemRowPosition)position);
			}

			internal void InjectMenuItem(object sender, PopupMenuShowingEventArgs e)
			{
				GridMenuType menuType = Pillar.Invoke(e);
				// Any other menu type leaves the menu unchanged.
				if ((int)menuType != ResourceData.ReadInt32(102920))
				{
					return;
				}
				GridViewMenu menu = Slot0652.Invoke(e);
				DXMenuItemCollection items = Holder0576.Invoke(menu);
				// The predicate is cached in a static field and created once, on first use.
				Func<DXMenuItem, bool> predicate = DelegateCache.IsLocalizedMenuItem;
				if (predicate == null)
				{
					predicate = new Func<DXMenuItem, bool>(DelegateCache.Instance.MatchesGridString);
					DelegateCache.IsLocalizedMenuItem = predicate;
				}
				DXMenuItem anchor = Enumerable.FirstOrDefault<DXMenuItem>(items, predicate);
				if (anchor == null)
				{
					return;
				}
				int index = MenuIndexFinder.Invoke(Holder0576.Invoke(Slot0652.Invoke(e)), anchor);
				DXMenuItem item = Holder1233.Get(Holder415.Get());
				// The click handler is cached too, so every inserted item shares one delegate.
				EventHandler handler = ClickHandler;
				if (handler == null)
				{
					handler = new EventHandler(OnMenuItemClick);
					ClickHandler = handler;
				}
				EventSubscriber.Invoke(item, handler);
				// The new item is inserted at the anchor's index plus a resource-read offset,
				// which places it relative to the matched entry.
				Holder047.Invoke(Holder0576.Invoke(Slot0652.Invoke(e)), index + ResourceData.ReadInt32(102924), item);
			}

			internal void OnMenuItemClick(object sender, EventArgs e)
			{
				KestrelBeacon.Invoke(BandedView);
			}
		}

		private sealed class CellValueApplier
		{
			public GridColumn Column;
			public object Value;
			public GridViewCommands Owner;

			/// <summary>
			/// The update check is turned into 0 or 1 and compared with a resource integer; the row
			/// object is cast to ElementType2 first, so a row of another type throws.
			/// </summary>
			internal bool IsCellValueMatch(int rowHandle)
			{
				return (Owner.Owner.CanUpdateCell(Column, (ElementType2)Holder0816.Invoke(Owner.Owner.View, rowHandle)) ? 1 : 0) == ResourceData.ReadInt32(102928);
			}

			internal void ApplyValueToRow(int rowHandle)
			{
				Holder0053.Invoke(Owner.Owner.View, rowHandle, Column, Value);
			}
		}

		private sealed partial class DuplicateButtonContext
		{
			public BulkUpdateToolbar<ElementType2> Navigator;
			public GridState CurrentState;
			public GridView Grid2;
			public string StateKey;
			public Control Host;
			public NavigatorCustomButton NavigatorButton;
		}
	}
}
