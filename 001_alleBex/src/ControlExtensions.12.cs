/*
 * Nested helpers of the extensions class back DevExpress editors and tree lists in a Revit add-in.
 * EditValueConverter turns numeric edit values into length text for the active document and parses
 * text back into lengths; its event handlers apply these conversions to ConvertEditValue events.
 * FormState places a logo graphic inside an input box using the target control's measurements. Two
 * lazy sequences walk tree list nodes, one yielding selected nodes and one yielding each node's
 * data cast to a requested type. Static caches hold call sites and event handlers.
 */
namespace alleBex {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Mechanical;
    using DevExpress.Data;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using alleBex.Core.Revit.UI;
    internal static partial class ControlExtensions {
        private sealed partial class EditValueConverter {
            /// <summary>
            /// Numbers become formatted length text using the converter's ActiveDocument and
            /// Format, and any other value, strings and null included, is returned as the same
            /// object, which the event handlers rely on.
            /// </summary>
            internal object ToInternalValue(object value) {
                if (value is decimal) {
                    decimal decimalValue = (decimal)value;
                    // A decimal is turned into a double through Quartz3 before formatting, so it
                    // takes the same formatting path as a double.
                    return RevitExtensions2.FormatLength((double)Quartz3.Call(decimalValue), this.ActiveDocument, this.Format, ResourceData.ReadInt32(97668) != 0);
                }
                if (value is double) {
                    double doubleValue = (double)value;
                    return RevitExtensions2.FormatLength(doubleValue, this.ActiveDocument, this.Format, ResourceData.ReadInt32(97672) != 0);
                }
                return value;
            }
            /// <summary>
            /// Strings that pass the InstanceHolder10015 check are parsed as lengths, and
            /// non-string values come back unchanged.
            /// </summary>
            internal object ParseStringValue(object value) {
                string text = value as string;
                if (text != null) {
                    if (!InstanceHolder10015.Call(text)) {
                        return RevitExtensions2.ParseLength(text, this.ActiveDocument, this.Format);
                    }
                    // Text rejected by that check yields null, not a parse attempt.
                    return null;
                }
                return value;
            }
            /// <summary>
            /// Takes the value from the event args, converts it, writes the result back, and sets a
            /// flag on the args first.
            /// </summary>
            internal void ConvertEditValueToInternal(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e) {
                object converted = this.ToInternalValue(InstanceHolder0755.Invoke(e));
                // The flag is a reference comparison between the original and converted objects. A
                // string passed in comes back as the same instance, so the comparison is true,
                // while a boxed double produces new text, so it is false. That result is then
                // compared with a stored integer setting.
                Pylon.Invoke(e, (InstanceHolder0755.Invoke(e) == converted ? 1 : 0) == ResourceData.ReadInt32(97676));
                Holder1114.Invoke(e, converted);
            }
            /// <summary>
            /// Mirrors ConvertEditValueToInternal but parses text into a length, using the same
            /// reference test for the flag.
            /// </summary>
            internal void ConvertEditValueFromString(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e) {
                object converted = this.ParseStringValue(InstanceHolder0755.Invoke(e));
                Pylon.Invoke(e, (InstanceHolder0755.Invoke(e) == converted ? 1 : 0) == ResourceData.ReadInt32(97680));
                Holder1114.Invoke(e, converted);
            }
        }
        private sealed class FormState {
            public DevExpress.XtraEditors.XtraInputBoxForm InputBox;
            public System.Windows.Forms.Control TargetControl;
            /// <summary>
            /// Builds a logo, fixes its anchoring and its position and size from TargetControl, and
            /// adds it to the input box's controls. InputBox and TargetControl must both be set
            /// before this handler runs.
            /// </summary>
            internal void PlaceLogoBesideControl(object sender, System.EventArgs b) {
                System.Drawing.Size size = SizeGetter.Invoke(this.InputBox);
                // The horizontal offset is one component of the input box size minus a measurement
                // of the target control.
                int left = SelfHolder0572.Call(ref size) - ControlMeasure.Invoke(this.TargetControl);
                System.Windows.Forms.Control.ControlCollection controls = SelfInstanceHolder091.Invoke(this.InputBox);
                alleBex.Core.Revit.UI.LogoGraphic logo = SelfHolder0083.Call();
                HolderBravo.Invoke(logo, (System.Windows.Forms.AnchorStyles)ResourceData.ReadInt32(97684));
                GroupExpansionStore.Invoke(logo, left);
                Holder0036.Invoke(logo, InstanceHolder10717.Invoke(this.TargetControl));
                SelfHolder046.Invoke(logo, ControlAccessor.Invoke(this.TargetControl));
                alleBex.Core.Revit.UI.LogoGraphic logoGraphic = logo;
                size = SizeGetter.Invoke(this.InputBox);
                // The size is read again here, and the value passed is one of its components
                // divided by a stored integer.
                SingletonHolder0826.Invoke(logoGraphic, InstanceHolder0518.Call(ref size) / ResourceData.ReadInt32(97688));
                SlotHolder1262.Invoke(controls, logo);
            }
        }
        private sealed class TreeListNodeSequence : IEnumerable<TreeListNode>, IEnumerable {
            public TreeList SourceTreeList;
            [DebuggerHidden]
            public TreeListNodeSequence(int state) {
            }
            public IEnumerator<TreeListNode> GetEnumerator() {
                TreeListNodes nodes = Holder1167.Invoke(this.SourceTreeList);
                // The selector delegate is created on first use and cached in a shared static
                // field, so later enumerations reuse it.
                Func<TreeListNode, IEnumerable<TreeListNode>> selector = ControlExtensions.CachedDelegates.DescendantNodesSelector;
                if (selector == null) {
                    selector = new Func<TreeListNode, IEnumerable<TreeListNode>>(ControlExtensions.CachedDelegates.Instance.GetDescendants);
                    ControlExtensions.CachedDelegates.DescendantNodesSelector = selector;
                }
                // Every node from the tree list collection is expanded through the selector, then
                // kept only where the cached NodeFilter predicate is true.
                IEnumerable<TreeListNode> allNodes = Enumerable.SelectMany<TreeListNode, TreeListNode>(nodes, selector);
                Func<TreeListNode, bool> filter = ControlExtensions.CachedDelegates.NodeFilter;
                if (filter == null) {
                    filter = new Func<TreeListNode, bool>(ControlExtensions.CachedDelegates.Instance.IsRootNode);
                    ControlExtensions.CachedDelegates.NodeFilter = filter;
                }
                IEnumerator<TreeListNode> enumerator = EnumeratorFactory.Invoke(Enumerable.Where<TreeListNode>(allNodes, filter));
                try {
                    while (ViewFilter.Invoke(enumerator)) {
                        yield return InstanceHolder00112.Invoke(enumerator);
                    }
                }
                finally {
                    // Disposal runs in finally, even if the consumer stops iterating early.
                    if (enumerator != null) {
                        InstanceHolder0177.Invoke(enumerator);
                    }
                }
            }
            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator() {
                return this.GetEnumerator();
            }
        }
        /// <summary>
        /// Walks the nodes returned by GetAllNodes and yields each node's data from the tree list,
        /// cast to ElementType2.
        /// </summary>
        private sealed class TreeListNodeItems<ElementType2> : IEnumerable<ElementType2>, IEnumerable {
            public TreeList SourceTreeList;
            [DebuggerHidden]
            public TreeListNodeItems(int state) {
            }
            public IEnumerator<ElementType2> GetEnumerator() {
                TreeList treeList = this.SourceTreeList;
                IEnumerator<TreeListNode> enumerator = EnumeratorFactory.Invoke(ControlExtensions.GetAllNodes(treeList));
                try {
                    while (ViewFilter.Invoke(enumerator)) {
                        TreeListNode node = InstanceHolder00112.Invoke(enumerator);
                        int nodeId = SingletonHolder04610.Invoke(node);
                        // An explicit cast, so data of an incompatible type throws during
                        // iteration rather than being skipped.
                        yield return (ElementType2)NodeDataReader.Invoke(treeList, nodeId);
                    }
                }
                finally {
                    if (enumerator != null) {
                        InstanceHolder0177.Invoke(enumerator);
                    }
                }
            }
            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator() {
                return this.GetEnumerator();
            }
        }
        /// <summary>
        /// Shared dynamic call sites, which stay empty until some code assigns them.
        /// </summary>
        private static class CallSiteCache {
            public static CallSite<Func<CallSite, object, object>> ConvertSite;
            public static CallSite<Func<CallSite, object, object>> ConvertBinderSite;
            public static CallSite<Func<CallSite, object, object>> ChangeTypeSite;
        }
        /// <summary>
        /// Handler delegates shared by the static extension methods.
        /// </summary>
        private static class EventHandlers {
            public static EventHandler ShownHandler;
            public static CustomColumnDataEventHandler CustomColumnDataHandler;
        }
    }
}
