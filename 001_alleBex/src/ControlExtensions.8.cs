/*
 * Reports a set of files to the user and hosts cached delegates for DevExpress controls and Revit
 * reference planes. SendReport shows an error dialog, and for the non-special case it writes the
 * file list to a temporary text file, opens it, waits, then tries to delete it. CachedDelegates
 * keeps static delegate fields next to a single shared Instance whose instance methods match those
 * delegate shapes: small predicates, selectors, control configurers and repository item factories.
 * GetDescendants shows the caching pattern: it fills ChildNodesSelector from
 * Instance.GetChildNodes on first use and reuses it afterwards. KeySelectorCache applies the same
 * pattern to projecting key/value pairs onto their keys.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static partial class ControlExtensions
    {
        /// <summary>
        /// When the collection's count equals an integer read from resource data, only the first
        /// file goes to SelfHolder0043 and a composed message is shown. Any other count takes the
        /// temporary report path.
        /// </summary>
        public static void SendReport(ICollection<string> files)
        {
            if (files.Count == ResourceData.ReadInt32(1600))
            {
                SelfHolder0043.Invoke(files.First());
                Dialogs.ShowError(string.Concat(InstanceHolder515.Get(), StringResource.ReadString(1349), ServiceHolder592.Get()), StringHolder.Text);
                return;
            }

            // The general message appears in a dialog first, and the full file list follows in the
            // opened report.
            Dialogs.ShowError(StaticHolder46.Get(), StringHolder.Text);
            // The report gets a random file name in the user's temp folder, with its extension
            // taken from a resource string.
            string reportPath = Path.Combine(Path.GetTempPath(), Path.ChangeExtension(Path.GetRandomFileName(), StringResource.ReadString(4852)));
            // The report text starts with the dialog message, then a blank line, then one file per
            // line.
            StringBuilder report = new StringBuilder(StaticHolder46.Get()).AppendLine().AppendLine().Append(StringExtensions2.JoinWith(files, Environment.NewLine));
            File.WriteAllText(reportPath, report.ToString());
            // Starting a process with a document path opens it in the program associated with its
            // extension.
            Process.Start(reportPath);
            // Blocks the calling thread for a resource-defined number of milliseconds, so the
            // opened program has time to read the file before the delete attempt.
            Thread.Sleep(ResourceData.ReadInt32(1604));
            string error;
            // The delete error text is discarded. A file still locked by the viewer stays in the
            // temp folder.
            TextTools.TryDeleteFile(reportPath, out error);
        }

        /// <summary>
        /// The static fields are reused delegates, and Instance is the object their instance
        /// methods are bound to, so a delegate only has to be created once.
        /// </summary>
        [Serializable]
        internal sealed class CachedDelegates
        {
            public static Action OnStartup;

            public static Func<SplitContainerControl, SplitContainerControlData> SplitContainerDataSelector;

            public static Action<GridView> GridViewConfigurer;

            public static Func<Type, bool> IsBrowsableType;

            public static Func<Type, bool> IsCreatableType;

            public static Action<CheckedListBoxControl> CheckedListConfigurer;

            public static Action<GridLookUpEdit> LookUpConfigurer;

            public static Func<Control, bool> IsEditableControl;

            public static Func<Control, bool> IsLabelControl;

            public static Func<EditorButton, bool> IsButtonVisible;

            public static Action<Bar> BarConfigurer;

            public static Func<ReferencePlane, string> PlaneNameSelector;

            public static Func<ReferencePlane, int> PlaneOrderSelector;

            public static Func<ReferencePlane, string> PlaneLabelSelector;

            public static Action<CheckEdit> CheckEditConfigurer;

            public static Func<CheckEdit, bool> IsCheckEditChecked;

            public static Action<CheckEdit> CheckEditSetter;

            public static Func<CheckedListBoxItem, bool> IsItemSelectable;

            public static Func<CheckedListBoxItem, string> ItemTextSelector2;

            public static Action<CheckedListBoxItem> ItemCheckedSetter;

            public static Action<CheckedListBoxItem> ItemStateSetter;

            public static Func<string, int, string> TruncateText;

            public static EventHandler<XtraMessageShowingArgs> MessageShowingHandler2;

            public static Func<TreeListNode, IEnumerable<TreeListNode>> ChildNodesSelector;

            public static Func<TreeListNode, IEnumerable<TreeListNode>> DescendantNodesSelector;

            public static Func<TreeListNode, bool> NodeFilter;

            public static Func<RepositoryItemCheckEdit> CheckEditRepositoryFactory;

            public static Func<RepositoryItemSpinEdit> SpinEditRepositoryFactory;

            public static Func<RepositoryItemTextEdit> TextEditRepositoryFactory;

            public static Func<RepositoryItemTextEdit> ReadOnlyTextEditRepositoryFactory;

            public static Func<RepositoryItemMemoExEdit> MemoEditRepositoryFactory;

            public static Func<RepositoryItemTextEdit> CenteredTextEditRepositoryFactory;

            public static Func<RepositoryItemTextEdit> RightAlignTextEditRepositoryFactory;

            public static Func<BaseEdit, bool> HasEditValue;

            public static readonly CachedDelegates Instance = new CachedDelegates();

            /// <summary>
            /// Switches off the tracing flag of the enclosing class.
            /// </summary>
            internal void ApplyFeatureFlag()
            {
                tracing = false;
            }

            /// <summary>
            /// Only the control's name and splitter position are copied into the new data object.
            /// </summary>
            internal SplitContainerControlData ToSplitContainerData(SplitContainerControl splitContainer)
            {
                SplitContainerControlData result = new SplitContainerControlData();
                result.Name = splitContainer.Name;
                result.SplitterPosition = splitContainer.SplitterPosition;
                return result;
            }

            /// <summary>
            /// The handler object is kept alive by the view's event subscription. Calling this
            /// twice on the same view subscribes two handlers.
            /// </summary>
            internal void HookGridViewEvents(GridView view)
            {
                GridViewHandler handler = new GridViewHandler();
                handler.View = view;
                handler.View.ColumnFilterChanged += handler.OnViewStateChanged;
            }

            /// <summary>
            /// Type.IsPublic is false for nested types, even public nested ones, so only top-level
            /// public types pass.
            /// </summary>
            internal bool IsBrowsable(Type type)
            {
                return type.IsPublic;
            }

            /// <summary>
            /// Only the direct base type is compared, so a type that derives from the record type
            /// through an intermediate class returns false.
            /// </summary>
            internal bool IsEditableType(Type type)
            {
                return type.BaseType == Type.GetTypeFromHandle(GenericRecordHandle.GetTypeHandle());
            }

            /// <summary>
            /// With CheckOnClick off, a click first selects an item and does not toggle its check
            /// box.
            /// </summary>
            internal void SetCheckedListBoxFlag(CheckedListBoxControl checkedListBox)
            {
                checkedListBox.CheckOnClick = false;
            }

            /// <summary>
            /// A new refresher is subscribed to both the popup and the grid view's selection
            /// changes on each call, so repeat calls add duplicate subscriptions.
            /// </summary>
            internal void HookLookUpSelection(GridLookUpEdit lookUp)
            {
                LookUpEditRefresher refresher = new LookUpEditRefresher();
                refresher.LookUp = lookUp;
                refresher.LookUp.Popup += refresher.RefreshOnEvent;
                refresher.LookUp.Properties.View.SelectionChanged += refresher.RefreshOnSelectionChanged;
            }

            /// <summary>
            /// Returns true only for GridControl and TreeList instances, including subclasses.
            /// </summary>
            internal bool IsTextContainer(Control control)
            {
                bool result;
                if (control is GridControl || control is TreeList)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
                return result;
            }

            /// <summary>
            /// The grid and tree list find panels are two separate FindControl types, so both are
            /// matched by full name.
            /// </summary>
            internal bool IsNumericContainer(Control control)
            {
                bool result;
                if (control is DevExpress.XtraGrid.Controls.FindControl || control is DevExpress.XtraTreeList.FindControl)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
                return result;
            }

            /// <summary>
            /// The button kind's numeric enum value is compared to an integer read from resource
            /// data.
            /// </summary>
            internal bool IsEllipsis(EditorButton button)
            {
                return (int)button.Kind == ResourceData.ReadInt32(97420);
            }

            /// <summary>
            /// Users can no longer collapse the bar.
            /// </summary>
            internal void SetBarVisibility(Bar bar)
            {
                bar.OptionsBar.AllowCollapse = false;
            }

            internal string GetPlaneName(ReferencePlane plane)
            {
                return plane.Name;
            }

            /// <summary>
            /// The order key is the plane's element id turned into an int, so planes sort by id and
            /// not by name.
            /// </summary>
            internal int GetPlaneOrder(ReferencePlane plane)
            {
                return RevitExtensions2.ToInt(plane.Id);
            }

            internal string GetPlaneLabel(ReferencePlane plane)
            {
                return plane.Name;
            }

            /// <summary>
            /// Always checks the editor, whereas SetCheckEditState always unchecks it.
            /// </summary>
            internal void SetCheckEditChecked(CheckEdit checkEdit)
            {
                checkEdit.Checked = true;
            }

            internal bool IsCheckEditCheckedState(CheckEdit checkEdit)
            {
                return checkEdit.Checked;
            }

            internal void SetCheckEditState(CheckEdit checkEdit)
            {
                checkEdit.Checked = false;
            }

            internal bool IsItemChecked(CheckedListBoxItem item)
            {
                return item.CheckState == CheckState.Checked;
            }

            /// <summary>
            /// The text comes from the item's ToString, not from a separate display property.
            /// </summary>
            internal string GetItemText(CheckedListBoxItem item)
            {
                return item.ToString();
            }

            internal void SetItemChecked(CheckedListBoxItem item)
            {
                item.CheckState = CheckState.Checked;
            }

            internal void SetItemUnchecked(CheckedListBoxItem item)
            {
                item.CheckState = CheckState.Unchecked;
            }

            /// <summary>
            /// Index 0 is always returned unchanged. For any other index, text starting with the
            /// resource prefix loses a resource-defined number of leading characters, and other
            /// text is returned as is.
            /// </summary>
            internal string StripSuffix(string text, int index)
            {
                if (index != 0)
                {
                    if (!text.StartsWith(StringResource.ReadString(1962)))
                    {
                        return text;
                    }
                    return text.Substring(ResourceData.ReadInt32(97448));
                }
                return text;
            }

            /// <summary>
            /// Passes the message box form to InitializeForm with no owner and true, as a handler
            /// for the message-showing event.
            /// </summary>
            internal void ShowMessageCentered(object sender, XtraMessageShowingArgs e)
            {
                InitializeForm(e.Form, null, true);
            }

            /// <summary>
            /// ChildNodesSelector is created once from Instance.GetChildNodes, and IterateAllNodes
            /// then walks the tree from node by repeatedly asking it for child nodes.
            /// </summary>
            internal IEnumerable<TreeListNode> GetDescendants(TreeListNode node)
            {
                Func<TreeListNode, IEnumerable<TreeListNode>> selector = ChildNodesSelector;
                if (selector == null)
                {
                    selector = Instance.GetChildNodes;
                    ChildNodesSelector = selector;
                }
                return SequenceIterators.IterateAllNodes<TreeListNode>(node, selector);
            }

            internal IEnumerable<TreeListNode> GetChildNodes(TreeListNode node)
            {
                return node.Nodes;
            }

            /// <summary>
            /// Returns true for any node that has children, whatever its level in the tree.
            /// </summary>
            internal bool IsRootNode(TreeListNode node)
            {
                return node.HasChildren;
            }

            internal RepositoryItemCheckEdit CreateCheckEditRepository()
            {
                return new RepositoryItemCheckEdit();
            }

            /// <summary>
            /// IsFloatValue false limits the spin editor to whole numbers.
            /// </summary>
            internal RepositoryItemSpinEdit CreateSpinEditRepository()
            {
                RepositoryItemSpinEdit repositoryItemSpinEdit = new RepositoryItemSpinEdit();
                repositoryItemSpinEdit.IsFloatValue = false;
                return repositoryItemSpinEdit;
            }

            /// <summary>
            /// Gives a read-only text editor, while CreatePlainTextEditRepository and
            /// CreateReadOnlyTextEditRepository give editable ones.
            /// </summary>
            internal RepositoryItemTextEdit CreateTextEditRepository()
            {
                RepositoryItemTextEdit repositoryItemTextEdit = new RepositoryItemTextEdit();
                repositoryItemTextEdit.ReadOnly = true;
                return repositoryItemTextEdit;
            }

            internal RepositoryItemTextEdit CreatePlainTextEditRepository()
            {
                return new RepositoryItemTextEdit();
            }

            internal RepositoryItemMemoExEdit CreateMemoEditRepository()
            {
                return new RepositoryItemMemoExEdit();
            }

            internal RepositoryItemTextEdit CreateReadOnlyTextEditRepository()
            {
                return new RepositoryItemTextEdit();
            }

            /// <summary>
            /// Gives a read-only text editor; no alignment is set here.
            /// </summary>
            internal RepositoryItemTextEdit CreateCenteredTextEditRepository()
            {
                RepositoryItemTextEdit repositoryItemTextEdit = new RepositoryItemTextEdit();
                repositoryItemTextEdit.ReadOnly = true;
                return repositoryItemTextEdit;
            }

            /// <summary>
            /// Returns true only when the editor's name equals one of the two resource strings.
            /// </summary>
            internal bool BuildEditorFormat(BaseEdit editor)
            {
                string name = editor.Name;
                string[] names = new string[]
                {
                    StringResource.ReadString(375009),
                    StringResource.ReadString(375034)
                };
                return EnumerableExtensions.IsOneOf<string>(name, names);
            }
        }

        /// <summary>
        /// Each closed generic type has its own static KeySelector2 and Instance, so one selector
        /// is cached per TSelection.
        /// </summary>
        [Serializable]
        private sealed class KeySelectorCache<TSelection>
        {
            public static Func<KeyValuePair<TSelection, string>, TSelection> KeySelector2;

            public static readonly KeySelectorCache<TSelection> Instance = new KeySelectorCache<TSelection>();

            /// <summary>
            /// Projects a pair onto its key and ignores the string value.
            /// </summary>
            internal TSelection GetKey(KeyValuePair<TSelection, string> pair)
            {
                return pair.Key;
            }
        }
    }
}
