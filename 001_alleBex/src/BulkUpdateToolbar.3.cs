/*
 * Builds the duplicate and bulk-update behaviour of a grid navigator toolbar. Fluent methods store
 * private settings and return the same toolbar, so they can be chained. DuplicateRows either
 * passes row handles to a custom action or clones each row object into the view's IList data
 * source. ConfigureColumns switches the chosen columns to custom sorting, which SortColumnByText
 * handles. CreateButtonClickAction ties a DuplicateButtonContext to the host form or pane events
 * and to grid mouse-down. DrawFooterSummary builds footer summary text, formatting length columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    /// <summary>
    /// Used to implement a "Duplicate" button on a virtual row in a grid. May also provide for later update of selected cells across multiple selected rows.
    /// </summary>
    internal sealed partial class BulkUpdateToolbar<ElementType2> where ElementType2 : new()
    {
        private Action<ElementType2, ElementType2> AfterDuplicate
        {
            get => afterDuplicateAction;
            set => afterDuplicateAction = value;
        }

        private Action<int> CustomDuplicate
        {
            get => customDuplicateAction;
            set => customDuplicateAction = value;
        }

        internal BulkUpdateToolbar<ElementType2> ShowDuplicateButtons()
        {
            // Each button is shown only when its stored resource integer is non-zero; the two
            // buttons are controlled separately.
            this.DuplicateButton.Visible = ResourceData.ReadInt32(28208) != 0;
            this.DuplicateButtonSpacer.Visible = ResourceData.ReadInt32(28212) != 0;

            return this;
        }

        /// <summary>
        /// Hook up an action to be run after each duplicated instance. Receives the duplicated and the original instances.
        /// </summary>
        internal BulkUpdateToolbar<ElementType2> WithAfterDuplicate(Action<ElementType2, ElementType2> action)
        {
            AfterDuplicate = action;
            return this;
        }

        internal BulkUpdateToolbar<ElementType2> WithCustomDuplicate(Action<int> action)
        {
            // When this is set, DuplicateRows skips its own cloning and only calls the action once
            // per row handle, so the action must create and add any new rows itself.
            CustomDuplicate = action;
            return this;
        }

        /// <summary>
        /// Add selected rows (cloning content).
        /// </summary>
        private void DuplicateRows()
        {
            if (CustomDuplicate != null)
            {
                // ToArray materialises the handles before any action runs. RefreshData below still
                // runs on this path.
                SequenceIterators.ForEach(ControlExtensions.GetDataRowHandles(View).ToArray(), CustomDuplicate);
            }
            else
            {
                // Null rows are dropped. Cast throws InvalidCastException if a row object is not
                // an ElementType2.
                var allOrig = ControlExtensions.GetDataRows<object>(View).Cast<ElementType2>().Where(rw => rw != null);

                // Each original is paired with a fresh instance from the new() constraint and
                // filled by CopyProperties. ToArray forces all copies to finish before the data
                // source is changed, since allOrig reads the view's rows lazily.
                var newItems = SequenceIterators.WithEach(
                    allOrig.Select(orig => (orig, dupe: new ElementType2())),
                    pair => ReflectionExtensions.CopyProperties(pair.orig, pair.dupe)).ToArray();

                // The data source must implement IList<ElementType2>, or this cast throws.
                var allNew = (IList<ElementType2>)View.DataSource;
                // Bracketing the adds with BeginDataUpdate/EndDataUpdate lets the grid process the
                // batch once rather than after each Add.
                View.BeginDataUpdate();

                // Add duplicated items to the data source and pass each one to the after-duplicate action.
                foreach (var (orig, dupe) in newItems)
                {
                    allNew.Add(dupe);
                    // AfterDuplicate is skipped when WithAfterDuplicate was not called. The
                    // duplicate comes first, then the original.
                    AfterDuplicate?.Invoke(dupe, orig);
                }

                View.EndDataUpdate();
            }

            // Update the grid's data source
            View.RefreshData();
        }

        /// <summary>
        /// Builds the action run by the given navigator button and hooks up the events that it depends on.
        /// </summary>
        private Action CreateButtonClickAction(NavigatorCustomButton navigatorButton)
        {
            // One context is shared by the click handler, the form or pane events and the grid
            // mouse-down handler, so they all see the same state.
            var context = new DuplicateButtonContext();
            context.Navigator = this;
            context.NavigatorButton = navigatorButton;
            context.Grid2 = GridViewCaster.AsGridView(View);
            // The host is ParentControl when UseParentControl is set, otherwise the grid's own
            // control.
            context.Host = UseParentControl ? ParentControl : context.Grid2.GridControl;
            context.StateKey = GridStateManager.BuildControlPath(context.Grid2, ParentControl);
            context.CurrentState = GridStateResources.GridState;

            var clickHandler = new NavigatorButtonClickHandler();
            clickHandler.Context = context;

            // The last control from GetParents is treated as the top-level ancestor; Last throws
            // if that sequence is empty.
            Control topControl = ControlFinder.GetParents(clickHandler.Context.Host).Last();
            XtraForm winForm = XtraFormCaster.As(topControl);

            // When the top control is not an XtraForm, host visibility and pane-hidden events are
            // wired only if OpaqueTypeCaster returns a non-null button; otherwise no top-level
            // events are hooked.
            if (winForm == null)
            {
                clickHandler.Button = OpaqueTypeCaster.AsOpaqueType(topControl);
                if (clickHandler.Button != null)
                {
                    clickHandler.Context.Host.VisibleChanged += clickHandler.Context.HandleControlShown;
                    DockablePaneRegistry.PaneHidden += clickHandler.HandleButtonClick;
                }
            }
            else
            {
                winForm.Shown += clickHandler.Context.HandleShown;
                winForm.FormClosed += clickHandler.Context.HandleFormClosed;
            }

            context.Grid2.MouseDown += context.HandleNavigatorMouseDown;
            // Returns a delegate bound to this context. Each call builds a new context and adds
            // another set of event handlers.
            return context.ShowStateDialog;
        }

        private string BulkUpdateText
        {
            get => bulkUpdateText;
            set => bulkUpdateText = value;
        }

        private Action<GridColumn, object> BulkUpdateApplyAction
        {
            get => bulkUpdateApplyHandler;
            set => bulkUpdateApplyHandler = value;
        }

        private Action AfterBulkUpdateComplete
        {
            get => afterBulkUpdateHandler;
            set => afterBulkUpdateHandler = value;
        }

        private GridColumn[] IncludeInBulkUpdate
        {
            get => includeInBulkUpdateColumns;
            set => includeInBulkUpdateColumns = value;
        }

        private GridColumn[] ExcludeFromBulkUpdate
        {
            get => excludeFromBulkUpdateColumns;
            set => excludeFromBulkUpdateColumns = value;
        }

        /// <summary>
        /// Set this if you want to respond with your own dictionary for cell values.
        /// </summary>
        private Func<Dictionary<GridColumn, IEnumerable<string>>> GetAvailableSelections
        {
            get => availableSelectionsProvider;
            set => availableSelectionsProvider = value;
        }

        internal BulkUpdateToolbar<ElementType2> ConfigureColumns(IEnumerable<GridColumn> includeColumns = default,
            IEnumerable<GridColumn> excludeColumns = default)
        {
            var allColumns = this.Columns.Keys;
            // Except gives set semantics, so duplicate columns collapse and excluded columns are
            // removed.
            var excluded = excludeColumns ?? Array.Empty<GridColumn>();
            var columns = allColumns.Except(excluded);

            var grids = includeColumns?.ToArray()
                        ?? new GridColumn[] { };

            // An empty or missing include list keeps every non-excluded column. Example: columns
            // A, B, C with B excluded and C, D included gives just C.
            if (grids is { Length: > 0 }) columns =
                columns.Intersect(grids);

            // Let the chosen columns be sorted by the custom sort handler.
            SequenceIterators.ForEach(
                columns.Where(col => col.SortMode == DevExpress.XtraGrid.ColumnSortMode.Default),
                col => col.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom);

            // Hook up an event handler that sorts text ending in a number by that number.
            View.CustomColumnSort += SortColumnByText;

            return this;
        }

        private static void SortColumnByText(object sender, CustomColumnSortEventArgs e)
        {
            // Leaving e unhandled lets the grid apply its default comparison for unsorted columns
            // and non-string values.
            if (e.SortOrder == ColumnSortOrder.None || !(e.Value1 is string text1) || !(e.Value2 is string text2)) return;

            var trailing1 = StringExtensions.TrimEnd(text1);
            var trailing2 = StringExtensions.TrimEnd(text2);

            // The leading part is the text minus as many end characters as trailing1 holds,
            // starting at an offset read from resource data.
            var leading1 = text1.Substring(ResourceData.ReadInt32(28168), text1.Length - trailing1.Length);
            var leading2 = text2.Substring(ResourceData.ReadInt32(28172), text2.Length - trailing2.Length);

            // Texts with no trailing part, or with different leading parts, fall back to an
            // ordinal comparison. Its sign is flipped or kept according to whether the sort order
            // matches a stored value.
            if (StringExtensions.IsNullOrEmpty(trailing1) || StringExtensions.IsNullOrEmpty(trailing2) || leading1 != leading2)
            {
                e.Result = ((int)e.SortOrder == ResourceData.ReadInt32(28176) ? ResourceData.ReadInt32(28184) : ResourceData.ReadInt32(28180)) * String.CompareOrdinal(text1, text2);
                e.Handled = ResourceData.ReadInt32(28188) != 0;
                return;
            }

            var direction = (int)e.SortOrder == ResourceData.ReadInt32(28192) ? ResourceData.ReadInt32(28200) : ResourceData.ReadInt32(28196);
            // int.Parse throws FormatException or OverflowException if a trailing part is not a
            // valid Int32.
            var number1 = int.Parse(trailing1);

            // Example: if the trailing parts parse to 9 and 10, CompareTo gives -1, so the first
            // text sorts first when direction is positive. Plain text comparison would put "10"
            // before "9".
            e.Result = direction * number1.CompareTo(int.Parse(trailing2));
            e.Handled = ResourceData.ReadInt32(28204) != 0;
        }

        private static void DrawFooterSummary(object sender, FooterCellCustomDrawEventArgs args)
        {
            var value = args.Info.Value;
            string textString;
            if (value == null)
            {
                textString = null;
            }
            else
            {
                textString = value.ToString();
            }

            // A null summary value becomes an empty string, so the Replace below never receives
            // null.
            var innerString = textString ?? "";

            // Length formatting is skipped for one summary type, identified by a stored integer.
            if ((int)args.Info.SummaryItem.SummaryType != ResourceData.ReadInt32(28152))
            {
                // The field name must be exactly length, width or lengthbs, ignoring case; a name
                // such as Length2 does not match.
                if (Regex.IsMatch(args.Column.FieldName, "^(length$|width$|lengthbs$)", RegexOptions.IgnoreCase))
                {
                    if (args.Column.Tag is UnitCategory category)
                    {
                        // Only columns tagged with a UnitCategory reach this point.
                        // TryFormatLength's return value is ignored and its output overwrites
                        // innerString.
                        RevitExtensions2.TryFormatLength(innerString, DocumentProvider.Document, category, out innerString, ResourceData.ReadInt32(28160) != 0);
                    }
                }
            }

            var summaryItemType = args.Info.SummaryItem.SummaryType;
            // The template comes from SummaryTypeText, or the enum name if the type is missing
            // there. A placeholder in it is replaced by the formatted value.
            args.Info.DisplayText = EnumerableExtensions
                .GetValueOrDefault(SummaryTypeText, summaryItemType, summaryItemType.ToString())
                .Replace(StringResource.ReadString(31793), innerString);
        }
    }
}
