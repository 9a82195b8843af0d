using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleBex
{
    /// <summary>
    /// Walks the control tree of a form or panel: the controls inside a control (its children,
    /// or every control below it), its parents, and whether a form is on a screen.
    /// </summary>
    internal static class ControlFinder
    {
        /// <summary>
        /// The controls inside root, root not included: only its children, or with recursive set
        /// every control below it, parents before their children.
        /// </summary>
        internal static IEnumerable<Control> GetControls(Control root, bool recursive)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                if (recursive)
                {
                    foreach (Control descendant in GetControls(child, true))
                    {
                        yield return descendant;
                    }
                }
            }
        }

        /// <summary>
        /// The same as <see cref="GetControls"/>.
        /// </summary>
        internal static IEnumerable<Control> GetContainerControls(Control root, bool recursive) => GetControls(root, recursive);

        /// <summary>
        /// The same as <see cref="GetControls"/>.
        /// </summary>
        internal static IEnumerable<Control> FindControls(Control root, bool recursive) => GetControls(root, recursive);

        /// <summary>
        /// The same as <see cref="GetControls"/>.
        /// </summary>
        internal static IEnumerable<Control> GetChildControls(Control root, bool recursive) => GetControls(root, recursive);

        /// <summary>
        /// The same as <see cref="GetControls"/>.
        /// </summary>
        internal static IEnumerable<Control> GetDescendants(Control root, bool recursive) => GetControls(root, recursive);

        /// <summary>
        /// Root first, then the controls inside it as <see cref="GetControls"/> gives them.
        /// </summary>
        internal static IEnumerable<Control> DescendantsAndSelf(Control root, bool recursive)
        {
            yield return root;
            foreach (Control control in GetControls(root, recursive))
            {
                yield return control;
            }
        }

        /// <summary>
        /// Root and the controls inside it, children before their parents and root last; only
        /// root's children when recursive is not set.
        /// </summary>
        internal static IEnumerable<Control> TraverseControlTreePostOrder(Control root, bool recursive)
        {
            foreach (Control child in root.Controls)
            {
                if (recursive)
                {
                    foreach (Control control in TraverseControlTreePostOrder(child, true))
                    {
                        yield return control;
                    }
                }
                else
                {
                    yield return child;
                }
            }
            yield return root;
        }

        /// <summary>
        /// The control and its parents, nearest first: the last one is the outermost control
        /// (the form, or the pane's host).
        /// </summary>
        internal static IEnumerable<Control> GetParents(Control control)
        {
            for (Control current = control; current != null; current = current.Parent)
            {
                yield return current;
            }
        }

        /// <summary>
        /// The same as <see cref="GetParents"/>.
        /// </summary>
        internal static IEnumerable<Control> GetAllParentControls(Control control) => GetParents(control);

        /// <summary>
        /// Whether the form lies on one of the screens: wholly inside a screen's working area
        /// when entirely is set, otherwise at least partly.
        /// </summary>
        internal static bool IsOnScreen(Form form, bool entirely)
        {
            return Screen.AllScreens.Any(screen => entirely
                ? screen.WorkingArea.Contains(form.Bounds)
                : screen.WorkingArea.IntersectsWith(form.Bounds));
        }

        /// <summary>
        /// Runs the action with the wait cursor shown over the control; the cursor is restored
        /// even when the action throws.
        /// </summary>
        internal static void InvokeWithWaitCursor(Control control, Action action)
        {
            Cursor previous = control.Cursor;
            bool previousUseWaitCursor = control.UseWaitCursor;
            control.UseWaitCursor = true;
            control.Cursor = Cursors.WaitCursor;
            try
            {
                action();
            }
            finally
            {
                control.Cursor = previous;
                control.UseWaitCursor = previousUseWaitCursor;
            }
        }

        /// <summary>
        /// The handlers of a master check box (ControlExtensions.InvokeCheckChanged).
        /// </summary>
        internal static class CheckEditHandlers
        {
            /// <summary>
            /// A master check box enables the other controls of its container (its option's
            /// group) only while it is checked.
            /// </summary>
            internal static void OnCheckEditChanged(object sender, EventArgs e)
            {
                if (sender is CheckEdit checkEdit && checkEdit.Parent != null)
                {
                    foreach (Control sibling in checkEdit.Parent.Controls)
                    {
                        if (!ReferenceEquals(sibling, checkEdit))
                        {
                            sibling.Enabled = checkEdit.Checked;
                        }
                    }
                }
            }
        }
    }
}
