/*
 * Extension helpers for DevExpress WinForms controls: they build an open-file dialog from an
 * extension and a path, tie a CheckEdit to another control, collect and select grid row handles,
 * bind typed getters and setters to unbound grid columns, expose tree list contents as sequences,
 * and attach combo-box and lookup editors to grid columns. Each typed BindUnboundColumn overload
 * wraps its delegates in a binding object with object-based GetValue and SetValue. All of them
 * then go through the private overload, which sets the column's unbound type and registers the
 * binding's CustomColumnData handler.
 */
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    static partial class ControlExtensions
    {
        /// <summary>
        /// The directory starts as the raw path. A null or empty path stays as it is, and the
        /// extension only changes the first filter argument, so either may be empty.
        /// </summary>
        public static XtraOpenFileDialog CreateOpenFileDialog(string extension, string path)
        {
			var directory = path;
			if (!StringExtensions.IsNullOrEmpty(path))
			{
				// When either path check selects the path, it is converted through
				// InstanceHolder0299. Any exception from that call is swallowed and leaves an
				// empty directory, so a bad path never stops the dialog from being created.
				if (SingletonHolder10611.Invoke(path) || !InstanceHolder10810.Invoke(path))
				{
					try
					{
						directory = InstanceHolder0299.Invoke(path);
					}
					catch
					{
						directory = "";
					}
				}
			}

			// The dialog receives the directory and a flag that is true when resource value 1400
			// is nonzero, then goes to ApplyDialogDefaults.
			var dialog = InstanceHolder12018.Invoke();

			RoomNumbering.Call(dialog, directory);
			StaticHolder864.Call(dialog, ResourceData.ReadInt32(1400) != 0);

			// With a null or empty extension the first argument is built from an empty string;
			// otherwise the extension is placed between resource strings 3785 and 4480.
			return
				ApplyDialogDefaults<XtraOpenFileDialog>
				(
					dialog,
					Canyon3.Invoke(StringExtensions.IsNullOrEmpty(extension) ? "" : SingletonHolder055.Invoke(StringResource.ReadString(3785), extension, StringResource.ReadString(4480)), InstanceHolder0449.Invoke()),
					MessageFormatter.Invoke(AllFilesFilter.Invoke(), FamilyLoaderHelper.Invoke(), StringResource.ReadString(4485))
				);
        }

        public static void BindCheckEditToControl
        (
            this CheckEdit check,
            System.Windows.Forms.Control parent
        )
        {
            // The binding object keeps both controls, so the registered OnCheckChanged handler can
            // reach the target on each change.
            var binding = new ControlExtensions.CheckBoxBinding
            {
                Target = parent,
                Checkbox = check
            };
			InstanceHolder06511.Call(binding.Checkbox, new EventHandler(binding.OnCheckChanged));
			// Runs once at bind time, after the handler is registered, rather than waiting for the
			// first change event.
			binding.SyncCheckState();
        }

        public static IEnumerable<int> GetMatchingRowHandles(this GridView view, int groupRowHandle)
        {
			var context = new ControlExtensions.GridRowMatchContext
			{
				View = view
			};
			// The row count is taken once for the given group row; handles are gathered eagerly
			// into the list, and the loop's start and step come from resource values.
			var rowCount = GridRowCountProvider.Call(context.View, groupRowHandle);
			var handles = ServiceHolder49.Invoke();
			for
			(
				int index = ResourceData.ReadInt32(1404);
				index < rowCount;
				index += ResourceData.ReadInt32(1408)
			)
				InstanceHolder09812.Call(handles, InstanceHolder03811.Call(context.View, groupRowHandle, index));
			// Where is deferred, so IsRowVisible runs only when the caller enumerates, and it sees
			// the view's state at that moment, not at call time.
			return Enumerable.Where(handles, new Func<int, bool>(context.IsRowVisible));
        }

        public static void SelectRows
        (
            this ColumnView view,
            IEnumerable<int> rowHandles
        )
        {
            // Clearing first makes the final selection exactly the given handles; rowHandles is
            // enumerated once, so a deferred sequence such as GetMatchingRowHandles is evaluated
            // here.
            SelectionClearer.Call(view);
            SequenceIterators.ForEach(rowHandles, new Action<int>(view.SelectRow));
        }

        public static void BindUnboundColumn<ElementType2>
        (
            this GridColumn column,
            Func<ElementType2, DateTime> getter,
            Action<ElementType2, DateTime> setter = null
        )
        {
            var binding = new ControlExtensions.DateTimeColumnBinding<ElementType2>
            {
                Getter = getter,
                Setter = setter
            };
            // A caller-supplied setter wins. Otherwise a static Callback field, one per
            // ElementType2, is created on first use and then reused by every later binding of that
            // element type.
            binding.Setter =
                binding.Setter ??
                    (DateTimeSetter<ElementType2>.Callback ?? (DateTimeSetter<ElementType2>.Callback = new Action<ElementType2, DateTime>(DateTimeSetter<ElementType2>.Instance.Set)));
            // The unbound column type is an integer from resource 1412 cast to UnboundColumnType;
            // each typed overload reads its own resource slot.
            BindUnboundColumn(column, (UnboundColumnType)ResourceData.ReadInt32(1412), binding.GetValue, binding.SetValue);
        }

        public static void BindUnboundColumn<ElementType2>
        (
            this GridColumn column,
            UnitCategory format,
            Func<ElementType2, double> getter,
            Action<ElementType2, double> setter = null
        )
        {
            // Only the double overload carries a UnitCategory, stored as Options on the binding
            // next to the getter and setter.
            var binding = new ControlExtensions.DoubleColumnBinding<ElementType2>
            {
                Getter = getter,
                Options = format,
                Setter = setter
            };
            binding.Setter =
                binding.Setter ??
                    (DoubleSetter<ElementType2>.Callback ?? (DoubleSetter<ElementType2>.Callback = new Action<ElementType2, double>(DoubleSetter<ElementType2>.Instance.Set)));
            BindUnboundColumn(column, (UnboundColumnType)ResourceData.ReadInt32(1416), binding.GetValue, binding.SetValue);
        }

        public static void BindUnboundColumn<ElementType2>
        (
            this GridColumn column,
            Func<ElementType2, decimal> getter,
            Action<ElementType2, decimal> setter = null
        )
        {
            var binding = new ControlExtensions.DecimalColumnBinding<ElementType2>
            {
                Getter = getter,
                Setter = setter
            };
            binding.Setter =
                binding.Setter ??
                    (DecimalSetter<ElementType2>.Callback ?? (DecimalSetter<ElementType2>.Callback = new Action<ElementType2, decimal>(DecimalSetter<ElementType2>.Instance.Set)));
            BindUnboundColumn(column, (UnboundColumnType)ResourceData.ReadInt32(1420), binding.GetValue, binding.SetValue);
        }

        public static void BindUnboundColumn<ElementType2>
        (
            this GridColumn column,
            Func<ElementType2, int> getter,
            Action<ElementType2, int> setter = null
        )
        {
            var binding = new ControlExtensions.IntColumnBinding<ElementType2>
            {
                Getter = getter,
                Setter = setter
            };
            binding.Setter =
                binding.Setter ??
                    (IntSetter<ElementType2>.Callback ?? (IntSetter<ElementType2>.Callback = new Action<ElementType2, int>(IntSetter<ElementType2>.Instance.Set)));
            BindUnboundColumn(column, (UnboundColumnType)ResourceData.ReadInt32(1424), binding.GetValue, binding.SetValue);
        }

        public static void BindUnboundColumn<ElementType2>
        (
            this GridColumn column,
            Func<ElementType2, bool> getter,
            Action<ElementType2, bool> setter = null
        )
        {
            var binding = new ControlExtensions.BoolColumnBinding<ElementType2>
            {
                Getter = getter,
                Setter = setter
            };
            binding.Setter =
                binding.Setter ??
                    (BoolSetter<ElementType2>.Callback ?? (BoolSetter<ElementType2>.Callback = new Action<ElementType2, bool>(BoolSetter<ElementType2>.Instance.Set)));
            BindUnboundColumn(column, (UnboundColumnType)ResourceData.ReadInt32(1428), binding.GetValue, binding.SetValue);
        }

        public static void BindUnboundColumn<ElementType2>
        (
            this GridColumn column,
            Func<ElementType2, string> getter,
            Action<ElementType2, string> setter = null
        )
        {
            var binding = new ControlExtensions.StringColumnBinding<ElementType2>
            {
                Getter = getter,
                Setter = setter
            };
            binding.Setter =
                binding.Setter ??
                    (StringSetter<ElementType2>.Callback ?? (StringSetter<ElementType2>.Callback = new Action<ElementType2, string>(StringSetter<ElementType2>.Instance.Set)));
            BindUnboundColumn(column, (UnboundColumnType)ResourceData.ReadInt32(1432), binding.GetValue, binding.SetValue);
        }

        /// <summary>
        /// Shared end point of every typed overload: the column's unbound type is set first, then a
        /// CustomColumnDataEventHandler for this binding is passed to the object that ZephyrSlot
        /// returns for the column.
        /// </summary>
        private static void BindUnboundColumn
        (
            GridColumn column,
            UnboundColumnType unboundType,
            Func<object, object> getter,
            Action<object, object> setter
        )
        {
            // Each call creates a new binding instance, so two columns bound with the same getter
            // still get separate handler objects.
            var binding = new ControlExtensions.UnboundColumnBinding
            {
                Column = column,
                Getter = getter,
                Setter = setter
            };
            SelfHolder1115.Call(binding.Column, unboundType);
            InstanceHolder10218.Call(ZephyrSlot.Call(binding.Column), new CustomColumnDataEventHandler(binding.HandleCustomColumnData));
        }

        public static IEnumerable<TreeListNode> GetAllNodes(this TreeList treeList)
        {
			// Returns a sequence object without walking the tree; nodes are visited only when it
			// is enumerated, and resource value 1436 is passed to its constructor.
			return new ControlExtensions.TreeListNodeSequence(ResourceData.ReadInt32(1436))
			{
				SourceTreeList = treeList
			};
        }

        public static IEnumerable<ElementType2> GetNodeValues<ElementType2>(this TreeList treeList)
        {
			// Same lazy pattern as GetAllNodes, yielding values typed as ElementType2 instead of
			// nodes.
			return new ControlExtensions.TreeListNodeItems<ElementType2>(ResourceData.ReadInt32(1440))
			{
				SourceTreeList = treeList
			};
        }

        public static RepositoryItemComboBox CreateComboBoxEdit<ElementType2>(this GridColumn column, IEnumerable<ElementType2> items, bool allowEdit)
        {
			var created = InstanceHolder07912.Invoke();
			var styled = created;
			// allowEdit picks between resource values 1448 and 1444 as the TextEditStyles of the
			// new item; created, styled and comboBox all refer to the same object.
			Mere.Call(styled, (TextEditStyles)(allowEdit ? ResourceData.ReadInt32(1448) : ResourceData.ReadInt32(1444)));
			var comboBox = created;
			InstanceHolder582.Call(Holder0862.Call(comboBox));
			// ToArray copies the items at this moment, so later changes to the source sequence do
			// not reach the combo box.
			Holder10114.Call(Holder0862.Call(comboBox), Enumerable.ToArray(items));
			SingletonHolder12110.Call(column, comboBox);
			return comboBox;
        }

        public static RepositoryItemLookUpEdit CreateLookUpEdit<TKey>(this GridColumn column, Dictionary<TKey, string> items)
        {
            // The items dictionary and two resource strings are applied to the new lookup item
            // before it is attached to the column.
            var lookUp = SharedHolder92.Invoke();
            HollowForgeHolder.Call(lookUp, items);
            StaticHolder774.Call(lookUp, StringResource.ReadString(4469));
            SingletonHolder0589.Call(lookUp, StringResource.ReadString(4462));
            InstanceHolder582.Call(StaticHolder772.Call(lookUp));
            SingletonHolder0994.Call(StaticHolder772.Call(lookUp), SingletonHolder1138.Invoke(InstanceHolder0634.Call(lookUp)));
            // items.Count is read once here, so entries added to the dictionary later do not
            // change this value.
            InstanceHolder121.Call(lookUp, SelfInstanceHolder602.Invoke(items.Count, InstanceHolder0433.Call(lookUp)));
            SingletonHolder12110.Call(column, lookUp);
            return lookUp;
        }
    }
}
