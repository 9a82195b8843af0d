using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using alleBex.Core.Revit.UI;

namespace alleBex
{
	/// <summary>
	/// Manage TreeList of type ElementType2
	/// </summary>
	sealed class TreeListCollection<ElementType2> : IEnumerable<ElementType2> where ElementType2 : TreeListNodeBase
	{
		#region Properties

		/// <summary>
		/// TreeList instance
		/// </summary>
		readonly TreeList treeList;
		public TreeList TreeList => treeList;

		/// <summary>
		/// Original source from TreeList
		/// </summary>
		readonly BindingList<ElementType2> source;
		BindingList<ElementType2> Source => source;

		#endregion

		#region Functions

		/// <summary>
		/// Initialize a TreeList of type ElementType2 bound to an empty source
		/// </summary>
		/// <param name="treeList"></param>
		public TreeListCollection(TreeList treeList)
		{
			this.treeList = treeList;

			// Keys
			TreeList.KeyFieldName = StringResource.ReadString(115234);
			TreeList.ParentFieldName = StringResource.ReadString(144281);

			source = new BindingList<ElementType2>();
			TreeList.DataSource = Source;

			// Events
			TreeList.BeforeDropNode += OnBeforeDropNode;
			TreeList.ShowingEditor += OnShowingEditor;
		}

		#endregion

		#region Extension methods

		/// <summary>
		/// Returns all nodes on the first level
		/// </summary>
		public ElementType2[] RootItems => Source
			.Where(item => item.ParentId == 0)
			.ToArray();

		/// <summary>
		/// Get the single node of the first level
		/// </summary>
		public ElementType2 RootItem => RootItems.SingleOrDefault();

		/// <summary>
		/// Returns the greatest key already in use, 0 if empty
		/// </summary>
		public int MaxId => Source.Count == 0 ? 0 : Source.Max(item => item.Id);

		/// <summary>
		/// Returns the next key to use
		/// </summary>
		public int NextId => MaxId + 1;

		/// <summary>
		/// Returns the selected node if it is a group, otherwise its parent
		/// </summary>
		public ElementType2 FocusedItem => ResolveItem(SelectedItem);

		/// <summary>
		/// Get/Set a collection of nodes as selection in the TreeList
		/// </summary>
		public ElementType2[] SelectedItems
		{
			get => TreeList.Selection
				.Select(node => GetItem(node))
				.ToArray();
			set
			{
				// The selection is always cleared first, so a null value leaves nothing selected.
				TreeList.Selection.Clear();

				if (null == value)
					return;

				foreach (ElementType2 item in value)
					TreeList.Selection.Add(GetNode(item));
			}
		}

		/// <summary>
		/// Get/Set the single selected node
		/// </summary>
		public ElementType2 SelectedItem
		{
			get => SelectedItems.SingleOrDefault();
			set => SelectedItems = new ElementType2[] { value };
		}

		/// <summary>
		/// Renumber the keys of nodes consecutively, parents included
		/// </summary>
		public void Reorder()
		{
			// Map old keys to new ones
			var items = this.ToArray();
			var map = new Dictionary<int, int>();

			// Iterate until all keys are mapped
			int index = 0;
			int newId = 1;
			do
			{
				// A value that is not in use as a key gets no entry and uses up no new number,
				// which is what closes the gaps.
				if (items.FirstOrDefault(item => item.Id == index) != null)
				{
					map[index] = newId;
					newId += 1;
				}
				index += 1;
			}
			while (map.Count != items.Length);

			foreach (ElementType2 item in items)
			{
				item.Id = map[item.Id];
				// ParentId 0 marks a first-level node and is kept as is. Any other ParentId must
				// be the key of a node in the list, or the map lookup throws.
				if (item.ParentId != 0)
					item.ParentId = map[item.ParentId];
			}
		}

		/// <summary>
		/// Cancel editing when the focused node is not editable.
		/// </summary>
		void OnShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!GetItem(TreeList.FocusedNode).CanBeEdited)
				e.Cancel = true;
		}

		/// <summary>
		/// Check whether a node can be dropped on a given parent node, or on the first level.
		/// </summary>
		void OnBeforeDropNode(object sender, BeforeDropNodeEventArgs e)
		{
			// A null destination means the node is being dropped on the first level.
			bool isRootTarget = null == e.DestinationNode;
			var item = GetItem(e.SourceNode);

			e.Cancel = isRootTarget
				? !item.CanBeRoot
				: !item.CanAcceptChild(GetItem(e.DestinationNode));
		}

		/// <summary>
		/// Add a node to the TreeList, giving it a new key if it has none
		/// </summary>
		public void AddItem(ElementType2 item)
		{
			// Id 0 means the node has no key yet. NextId is the highest key plus one, so keys 1
			// and 4 give 5, and an empty list gives 1.
			if (item.Id == 0)
				item.Id = NextId;

			ExecuteBatch(() => Source.Add(item));
		}

		/// <summary>
		/// Add nodes to the TreeList one after the other, each given a new key if it has none
		/// </summary>
		public void AddRange(IEnumerable<ElementType2> items)
		{
			foreach (ElementType2 item in items)
				AddItem(item);
		}

		/// <summary>
		/// Move a node by the offset among the nodes of the same parent (-1 before the previous
		/// one, 1 after the next one); at either end it stays where it is
		/// </summary>
		public void MoveItem(ElementType2 item, int offset)
		{
			var siblings = Source.Where(other => other.ParentId == item.ParentId).ToList();
			int index = siblings.IndexOf(item);
			int target = index + offset;
			if (index < 0 || target < 0 || target >= siblings.Count)
				return;

			ExecuteBatch(() =>
			{
				int from = Source.IndexOf(item);
				int to = Source.IndexOf(siblings[target]);
				Source.RemoveAt(from);
				Source.Insert(to, item);
			});
		}

		/// <summary>
		/// Remove a node from the TreeList
		/// </summary>
		public bool RemoveItem(ElementType2 item)
		{
			// Stays false when the node is not in the list.
			bool removed = false;
			ExecuteBatch(() => removed = Source.Remove(item));
			return removed;
		}

		/// <summary>
		/// Remove all nodes
		/// </summary>
		public void ClearItems()
			=> Source.Clear();

		/// <summary>
		/// Fetch the parent of a node in the entire TreeList
		/// </summary>
		public ElementType2 FindExisting(ElementType2 item)
			=> item == null ? null : Source.FirstOrDefault(other => other.Id == item.ParentId);

		/// <summary>
		/// Get the node in param if it is a group, otherwise its parent
		/// </summary>
		public ElementType2 ResolveItem(ElementType2 item)
			=> item != null && item.CanHaveChildren
			? item
			: FindExisting(item);

		/// <summary>
		/// Returns the children of a node, or all its descendants if recursive
		/// </summary>
		public ElementType2[] GetChildItems(ElementType2 item, bool recursive = false)
		{
			// Traverse yields the starting node first, so Skip(1) leaves only its descendants.
			if (!recursive)
				return GetChildren(item)
					.ToArray();
			else
				return SequenceIterators.TraverseDepthFirst(item, GetChildren)
					.Skip(1)
					.ToArray();
		}

		/// <summary>
		/// Focus a node in the TreeList
		/// </summary>
		public void SelectItem(ElementType2 item)
			=> TreeList.SetFocusedNode(GetNode(item));

		/// <summary>
		/// Fetch a node by its key in the TreeList itself
		/// </summary>
		public TreeListNode GetNode(ElementType2 item)
			=> TreeList.FindNodeByKeyID(item != null ? item.Id : default(int?));

		/// <summary>
		/// Cast a node from the TreeList
		/// </summary>
		public ElementType2 GetItem(TreeListNode node)
			=> TreeList.GetDataRecordByNode(node) as ElementType2;

		/// <summary>
		/// Apply an action to a node, then select it in the TreeList
		/// </summary>
		public void ApplyToItem(
			ElementType2 item,
			Action<ElementType2> action,
			bool useBatch = false,
			bool select = true,
			Func<ElementType2, bool> predicate = null)
		{
			if (null != item
				&& (null == predicate || predicate(item)))
			{
				// With useBatch the change runs through ExecuteBatch, so expanded branches are
				// restored and any node it creates gets the focus.
				if (useBatch)			// Get soft restart if necessary
					ExecuteBatch(() => action(item));
				else												// Simple set in place
					action(item);

				if (select)				// Focus the node if requested
					SelectItem(item);
			}
		}

		/// <summary>
		/// Run an action on the node collection, keeping the expand state of existing nodes and focusing a new one.
		/// </summary>
		public void ExecuteBatch(Action action)
		{
			// Remember the focused node
			TreeListNode focusedNode = TreeList.FocusedNode;
			// The focused item is kept as well as its node, so that its parent can still be found
			// if the node disappears.
			ElementType2 focusedItem = GetItem(focusedNode);

			TreeList.FocusedNode = null;

			// Remember the expand state of every node
			var states = TreeList.GetNodeList()
				.Select(node => (GetItem(node), node.Expanded, true))
				.ToArray();

			action();

			List<TreeListNode> nodes = TreeList.GetNodeList();
			foreach (TreeListNode current in nodes)
			{
				// When no remembered entry matches, FirstOrDefault returns the default tuple,
				// whose third field is false. The "true" stored with every earlier node is what
				// tells old nodes apart from new ones.
				var state = states.FirstOrDefault(other => GetItem(current).Id == other.Item1.Id);

				// When several nodes are new, the last one in node-list order takes the focus.
				if (state.Item3) // Node existed before
					current.Expanded = state.Item2;
				else             // New node gets the focus
					focusedNode = current;
			}

			// Restore focus, falling back to the parent of the former focused node
			if (null != focusedNode)
				TreeList.FocusedNode = nodes.Contains(focusedNode)
					? focusedNode
					: GetNode(FindExisting(focusedItem));
		}

		#endregion

		#region IEnumerable implementation

		public IEnumerator<ElementType2> GetEnumerator() => Source.GetEnumerator();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

		/// <summary>
		/// Only direct children are returned. ParentId is compared with the key, so a parent with
		/// Id 0 would match every first-level node.
		/// </summary>
		IEnumerable<ElementType2> GetChildren(ElementType2 parent)
			=> Source.Where(child => child.ParentId == parent.Id);

		#endregion
	}
}
