/*
 * Base for tree nodes linked by Id and ParentId, whose virtual flags default to a leaf that can be
 * a root, has no children and cannot be edited.
 */
namespace alleBex.Core.Revit.UI
{
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public abstract class TreeListNodeBase
	{
		protected TreeListNodeBase()
		{
		}

		public int Id { get; set; }

		public int ParentId { get; set; }

		internal virtual bool CanBeRoot
		{
			get { return true; }
		}

		internal virtual bool CanHaveChildren
		{
			get { return false; }
		}

		internal virtual bool CanBeEdited
		{
			get { return false; }
		}

		/// <summary>
		/// Accepts every child by default; subclasses can override this to restrict which nodes
		/// they take.
		/// </summary>
		internal virtual bool CanAcceptChild(TreeListNodeBase child)
		{
			return true;
		}
	}
}
