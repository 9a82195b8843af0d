/*
 * Connects a generic bulk-update toolbar to a DevExpress grid view. When the view's data changes
 * it hooks the bound list's change events. It answers read-only and status-column checks, builds
 * status captions, and registers a navigator button with a table export. A nested ICommand wraps
 * an Action and hands it to StaticHolder28.Invoke. A nested cache pairs static delegate slots with
 * instance methods used as grid callbacks, including a painter that outlines rows whose change
 * tracker is in one chosen state.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.UI;
using System.ComponentModel;
using System.Windows.Input;
using DevExpress.XtraGrid;

namespace alleBex
{
    sealed partial class BulkUpdateToolbar<ElementType2> where ElementType2 : new()
	{

		/// <summary>
		/// Runs whenever the view's data changes, so a BindingList assigned after setup also gets
		/// the ListChanged handler.
		/// </summary>
		void OnViewDataChanged(object sender, EventArgs e)
		{
			AttachListChanged();
		}

		void AttachListChanged()
		{
			var list = View.DataSource as BindingList<ElementType2>;

			// A DataSource that is null or not a BindingList<ElementType2> is skipped, and no
			// handler is attached.
			if (list == default)
				return;

			// Removing before adding keeps OnListChanged attached at most once, however often the
			// data changes. Removing a handler that was never attached does nothing.
			list.ListChanged -= OnListChanged;
			list.ListChanged += OnListChanged;
		}

		bool IsItemReadOnly(ElementType2 item)
		{
			// The predicate result becomes 1 or 0 and is compared with a stored integer. Whether a
			// true predicate counts as read-only depends on that value.
			return (ItemReadOnlyPredicate(item) ? 1 : 0) == ResourceData.ReadInt32(28468);
		}

		void RegisterDataTableButton()
		{
			// ExportGridToTable is subscribed on the object from Holder0744.GetDispatcher(), using
			// the hint read from ToDataTableButton as the key.
			Holder0744.GetDispatcher().Subscribe(NavigatorButtonHintReader.GetHint(ToDataTableButton), ExportGridToTable);
		}

		bool IsStatusColumn(GridColumn column)
		{
			// Membership in the pending or error status columns becomes 1 or 0 and is compared
			// with a stored integer, as in IsItemReadOnly.
			return (EnumerableExtensions.IsOneOf<GridColumn>(column, new GridColumn[] { PendingStatusColumn, ErrorStatusColumn }) ? 1 : 0) == ResourceData.ReadInt32(28484);
		}
		
		internal static string GetStatusText(GridColumn column)
		{
			// The text is joined in this order: the column caption, a resource string, then the
			// data-table display suffix.
			return SingletonHolder055.Concat(Holder1024.GetCaption(column), StringResource.ReadString(1962), SingletonHolder056.GetDataTableDisplayColumnSuffix());
		}

		/// <summary>
		/// The command ignores its parameter. CanExecute returns a stored flag, and the empty
		/// CanExecuteChanged accessors mean subscribers are never notified of a change.
		/// </summary>
		sealed class ButtonClickHandler : ICommand
		{

			private readonly Action executeAction;

			public ButtonClickHandler(Action action)
			{
				executeAction = action;
			}

			public event EventHandler CanExecuteChanged
			{
				add { }
				remove { }
			}

			Action Action => executeAction;

			public bool CanExecute(object parameter)
			{
				return ResourceData.ReadInt32(102772) != 0;
			}

			public void Execute(object parameter)
			{
				StaticHolder28.Invoke(Action);
			}

		}

		[Serializable]
		sealed partial class DelegateCache
		{

			/// <summary>
			/// Static delegate slots, each with a matching instance method on Instance below, so a
			/// callback can be held as one shared delegate.
			/// </summary>
			public static Func<GridColumn, GridColumn> IdentityColumnSelector;

			public static Func<GridColumn, ColumnDescriptor> ColumnWrapperFactory;

			public static Func<ElementType2, bool> ItemReadOnlyTest;

			public static Action<ElementType2, ElementType2> ItemAssignAction;

			public static Func<ElementType2, bool> ItemEnabledTest;

			public static Action<NavigatorButton> ConfigureNavigatorButton;

			public static RowCellCustomDrawEventHandler DrawStatusCellHandler;

			public static Func<DXMenuItem, bool> IsLocalizedMenuItem;

			public static Func<GridColumn, bool> ColumnPredicate;

			public static Action<GridColumn> ConfigureColumn;

			public static Action<Action> DispatchAction;

			public static Func<ElementType2, (ElementType2, ElementType2)> ItemPairSelector;

			public static Action<(ElementType2, ElementType2)> ApplyItemPair;

			public static Func<KeyValuePair<GridColumn, ColumnDescriptor>, GridColumn> PairKeySelector;

			public static Func<KeyValuePair<GridColumn, ColumnDescriptor>, UnitCategory?> PairOptionalSelector;

			public static Func<Element, ElementId> ElementIdSelector;

			public static Func<GridColumn, bool> IsEditableColumn;

			public static Func<GridColumn, bool> IsReadOnlyColumn;

			public static Func<GridColumn, int> ColumnIndexSelector;

			public static Func<(int colNumber1, int colNumber2, object selectedCriteria), int> TupleValueSelector;

			public static Func<KeyValuePair<GridColumn, ColumnDescriptor>, bool> PairMatchPredicate;

			public static Func<GridColumn, ColumnDescriptor> ColumnWrapperSelector;

			public static readonly BulkUpdateToolbar<ElementType2>.DelegateCache Instance = new BulkUpdateToolbar<ElementType2>.DelegateCache();

			internal GridColumn IdentityColumn(GridColumn column) => column;

			internal ColumnDescriptor CreateWrapper(GridColumn column) => new ColumnDescriptor(column);

			internal bool IsEnabled(ElementType2 item) => ResourceData.ReadInt32(102776) != 0;

			internal void AssignItem(ElementType2 first, ElementType2 second)
			{
			}

			internal bool CanDelete(ElementType2 item) => ResourceData.ReadInt32(102780) != 0;

			internal void SetButtonVisible(NavigatorButton button)
			{
				NavigatorButtonVisibilitySetter.SetVisible(button, ResourceData.ReadInt32(102784) != 0);
			}

			/// <summary>
			/// Default drawing runs first and the lines are drawn over it. The event is then marked
			/// handled so the grid does not repaint the cell on top of them.
			/// </summary>
			internal void DrawStatusCell(object sender, RowCellCustomDrawEventArgs e)
			{
				var column = StaticHolder02.GetColumn(e);
				var statusProvider = DescriptorTryCaster.TryCastToDescriptor(Holder0816.GetRow(ZephyrSlot.GetView(column), InstanceHolder12311.GetRowHandle(e)));
				// Rows that do not cast to a descriptor, or whose tracker is missing or in another
				// state, keep normal drawing.
				if (statusProvider == null)
					return;

				var tracker = SingletonHolder80.GetStatusInfo(statusProvider);
				if (tracker == null || (int)tracker.State != ResourceData.ReadInt32(102788))
					return;

				Holder202.DefaultDraw(e);

				var bounds = CellBoundsReader.GetBounds(e);
				var pen = InstanceHolder0412.GetPen(CellGraphicsCacheReader.GetCache(e), SelfHolder084.GetRed());

				// Top and bottom lines run across every such cell. The left edge is drawn only in
				// the first visible column, and the right edge only where the visible index equals
				// the visible column count minus a stored offset.
				SingletonHolder812.DrawLine(StaticHolder342.GetGraphics(e), pen, bounds.Left - ResourceData.ReadInt32(102792), bounds.Top - ResourceData.ReadInt32(102796), bounds.Right + ResourceData.ReadInt32(102800), bounds.Top - ResourceData.ReadInt32(102804));
				SingletonHolder812.DrawLine(StaticHolder342.GetGraphics(e), pen, bounds.Left - ResourceData.ReadInt32(102808), bounds.Bottom, bounds.Right + ResourceData.ReadInt32(102812), bounds.Bottom);

				if (WatermarkOverlay.GetVisibleIndex(column) == 0)
				{
					SingletonHolder812.DrawLine(StaticHolder342.GetGraphics(e), pen, bounds.Left - ResourceData.ReadInt32(102816), bounds.Top, bounds.Left - ResourceData.ReadInt32(102820), bounds.Bottom);
				}

				if (WatermarkOverlay.GetVisibleIndex(column) == Palette.GetCount(SingletonHolder86.GetVisibleColumns(ZephyrSlot.GetView(StaticHolder02.GetColumn(e)))) - ResourceData.ReadInt32(102824))
				{
					SingletonHolder812.DrawLine(StaticHolder342.GetGraphics(e), pen, bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
				}

				InstanceHolder12414.SetHandled(e, ResourceData.ReadInt32(102828) != 0);
			}

			/// <summary>
			/// A menu item whose tag is a GridStringId matches only if its id equals a stored
			/// value. Any other tag gets a stored default.
			/// </summary>
			internal bool MatchesGridString(DXMenuItem menuItem)
			{
				object caption = Holder1212.GetTag(menuItem);

				if (caption is GridStringId gridStringId)
					return (int)gridStringId == ResourceData.ReadInt32(102832);

				return ResourceData.ReadInt32(102836) != 0;
			}

			/// <summary>
			/// A column of one stored unbound type returns a fixed flag. A bound column is checked
			/// through the ElementType2 property named by its FieldName, and that property's type
			/// must be string. A missing property leaves propertyType null.
			/// </summary>
			internal bool HasMatchingProperty(GridColumn column)
			{
				if ((int)GridColumnUnboundTypeReader.GetUnboundType(column) == ResourceData.ReadInt32(102840))
					return ResourceData.ReadInt32(102848) != 0;

				if (GridColumnUnboundTypeReader.GetUnboundType(column) == DevExpress.Data.UnboundColumnType.Bound)
				{
					var property = StaticHolder12.GetProperty(TypeResolver.GetTypeFromHandle(typeof(ElementType2).TypeHandle), Holder653.GetFieldName(column));
					Type propertyType = property == null ? null : StaticHolder1193.GetPropertyType(property);
					return ObjectEquality.AreEqual(propertyType, TypeResolver.GetTypeFromHandle(StringTypeHandle.GetTypeHandle()));
				}

				return ResourceData.ReadInt32(102844) != 0;
			}
			
			internal void SetColumnSortMode(GridColumn column)
			{
				SelfInstanceHolder662.SetSortMode(column, (ColumnSortMode)ResourceData.ReadInt32(102852));
			}

			internal void InvokeAction(Action action)
			{
				StaticHolder28.Invoke(action);
			}

			/// <summary>
			/// Each item is paired with a copy from ReflectionExtensions.CreateCopy, so edits can
			/// go to the copy while the original is kept.
			/// </summary>
			internal (ElementType2, ElementType2) ToItemPair(ElementType2 item) => (item, ReflectionExtensions.CreateCopy(item));

			internal void ApplyPairState((ElementType2, ElementType2) pair)
			{
				// Only the copy (Item2) gets the change state, and only if it casts to a
				// descriptor.
				var trackable = DescriptorTryCaster.TryCastToDescriptor(pair.Item2);
				if (trackable != null)
					ChangeTrackerGrid.SetChangeState(trackable, (ChangeTrackerState)ResourceData.ReadInt32(102856));
			}

			internal GridColumn GetPairKey(KeyValuePair<GridColumn, ColumnDescriptor> pair) => pair.Key;
			
			internal UnitCategory? GetPairOptionalValue(KeyValuePair<GridColumn, ColumnDescriptor> pair) => SharedHolder91.GetUnitType(pair.Value);

			internal ElementId GetElementId(Element element) => SingletonHolder1314.GetId(element);

			internal bool MatchesParameterTypes(GridColumn column)
			{
				Type columnType = GridColumnTypeReader.GetColumnType(column);
				// A column passes only if its type is exactly one of these six: string, bool, int,
				// decimal, double or DateTime.
				Type[] types =
				{
					TypeResolver.GetTypeFromHandle(StringTypeHandle.GetTypeHandle()),
					TypeResolver.GetTypeFromHandle(BoolTypeHandle.GetTypeHandle()),
					TypeResolver.GetTypeFromHandle(IntTypeAccess.IntTypeHandle()),
					TypeResolver.GetTypeFromHandle(DecimalTypeHandle.GetTypeHandle()),
					TypeResolver.GetTypeFromHandle(DoubleTypeProvider.GetDoubleTypeHandle()),
					TypeResolver.GetTypeFromHandle(DateTimeTypeHandleProvider.GetTypeHandle())
				};
				return EnumerableExtensions.IsOneOf<Type>(columnType, types);
			}

			/// <summary>
			/// True when the column's tag equals a resource string.
			/// </summary>
			internal bool HasTagFlag(GridColumn column) => InstanceHolder71.AreEqual(Fern.GetTag(column), StringResource.ReadString(379833));

			internal int GetColumnIndex(GridColumn column) => WatermarkOverlay.GetVisibleIndex(column);

			/// <summary>
			/// Returns colNumber2 and ignores the other two fields.
			/// </summary>
			internal int GetTupleValue((int colNumber1, int colNumber2, object selectedCriteria) tuple) => tuple.colNumber2;

		}

	}

}
