/*
 * Small nested helper classes hold state (controls, typed getter and setter pairs, a Revit
 * document and a UnitCategory) and expose instance methods that serve as delegates or event
 * handlers for DevExpress grids, editors and checked lists. The typed column bindings adapt a
 * strongly typed getter and setter to object-based signatures by casting the row to TElement and
 * the value to the column type. UnboundColumnBinding routes a grid's CustomColumnData event to
 * such a pair for one column. Length values pass through RevitExtensions2.FormatLength and
 * ParseLength with a document and UnitCategory, so text shown and doubles stored convert both
 * ways. Every field must be assigned before a method is hooked up, because none of these classes
 * check their fields for null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex
{
    internal static partial class ControlExtensions
    {
        /// <summary>
        /// Holds a checked list and a set of selected strings so that its methods can act as
        /// per-index or per-item delegates over that list.
        /// </summary>
        private sealed class CheckedListFilter
        {
            public CheckedListBoxControl CheckedList;
            public HashSet<string> SelectedValues;

            internal void SetItemChecked(int index)
            {
                // The checked flag is not a literal: it is true only when the integer that
                // ResourceData returns for this key is non-zero.
                CheckedList.SetItemChecked(index, ResourceData.ReadInt32(97640) != 0);
            }

            internal bool IsSelected(CheckedListBoxItem item)
            {
                // The cast to IEnumerable<object> makes Contains use object equality, so only an
                // item whose Value is a string with the same characters matches; a non-string
                // value never matches.
                return ((IEnumerable<object>)SelectedValues).Contains(item.Value);
            }

            internal void SetItemState(int index)
            {
                // The integer is cast straight to CheckState, so the state applied is whatever
                // enum member that stored number maps to.
                CheckedList.SetItemCheckState(index, (CheckState)ResourceData.ReadInt32(97644));
            }
        }

        private sealed class InputBoxState<TKey>
        {
            public Stream OutputStream;
            public string FileName;
            public object Source;

            /// <summary>
            /// Handler for the message-showing event; it hands the form about to appear to
            /// InitializeForm along with the stored stream, file name and a flag read from
            /// ResourceData.
            /// </summary>
            internal void ShowMessage(object sender, XtraMessageShowingArgs e)
            {
                InitializeForm(e.Form, OutputStream, FileName, ResourceData.ReadInt32(97648) != 0);
            }

            internal bool MatchesValue(KeyValuePair<TKey, string> pair)
            {
                // Source goes through StringCaster on every call, and string == compares contents,
                // so pairs with equal text match even when they are different instances.
                return pair.Value == StringCaster.Cast(Source);
            }
        }

        private sealed class CheckBoxBinding
        {
            public Control Target;
            public CheckEdit Checkbox;

            /// <summary>
            /// Call this once after wiring so that the target starts in step with the checkbox;
            /// OnCheckChanged then keeps Target.Enabled equal to Checked on each change.
            /// </summary>
            internal void SyncCheckState()
            {
                Target.Enabled = Checkbox.Checked;
            }

            internal void OnCheckChanged(object sender, EventArgs e)
            {
                SyncCheckState();
            }
        }

        private sealed class GridRowMatchContext
        {
            public GridView View;

            internal bool IsRowVisible(int rowHandle)
            {
                // The selection state becomes 0 or 1 and is compared with a stored integer. For
                // example, a selected row gives 1 and passes only when that integer is 1; if the
                // integer is neither 0 nor 1, no row passes.
                return (View.IsRowSelected(rowHandle) ? 1 : 0) == ResourceData.ReadInt32(97652);
            }
        }

        private sealed class DateTimeColumnBinding<TElement>
        {
            public Func<TElement, DateTime> Getter;
            public Action<TElement, DateTime> Setter;

            internal object GetValue(object item)
            {
                return Getter((TElement)item);
            }

            internal void SetValue(object item, object value)
            {
                // This is an unboxing cast, so value must be a boxed DateTime, otherwise an
                // InvalidCastException is thrown.
                Setter((TElement)item, (DateTime)value);
            }
        }

        private sealed class DoubleColumnBinding<TElement>
        {
            public Func<TElement, double> Getter;
            public UnitCategory Options;
            public Action<TElement, double> Setter;

            /// <summary>
            /// The grid sees this column as text: the stored double is formatted for the document
            /// that is active at the moment of the call, not when the binding was built.
            /// </summary>
            internal object GetValue(object item)
            {
                return RevitExtensions2.FormatLength(Getter((TElement)item), DocumentProvider.ActiveDocument, Options, ResourceData.ReadInt32(97656) != 0);
            }

            internal void SetValue(object item, object value)
            {
                // Text from the editor is parsed back into a double with the same document and
                // Options, the reverse of GetValue.
                Setter((TElement)item, RevitExtensions2.ParseLength(StringCaster.Cast(value), DocumentProvider.ActiveDocument, Options));
            }
        }

        private sealed class DecimalColumnBinding<TElement>
        {
            public Func<TElement, decimal> Getter;
            public Action<TElement, decimal> Setter;

            internal object GetValue(object item)
            {
                return Getter((TElement)item);
            }

            internal void SetValue(object item, object value)
            {
                // Unboxing needs exactly a boxed decimal; a boxed int or double here throws
                // InvalidCastException.
                Setter((TElement)item, (decimal)value);
            }
        }

        private sealed class IntColumnBinding<TElement>
        {
            public Func<TElement, int> Getter;
            public Action<TElement, int> Setter;

            internal object GetValue(object item)
            {
                return Getter((TElement)item);
            }

            internal void SetValue(object item, object value)
            {
                // As with the decimal binding, only a boxed int unboxes without error.
                Setter((TElement)item, (int)value);
            }
        }

        private sealed class BoolColumnBinding<TElement>
        {
            public Func<TElement, bool> Getter;
            public Action<TElement, bool> Setter;

            internal object GetValue(object item)
            {
                return Getter((TElement)item);
            }

            internal void SetValue(object item, object value)
            {
                Setter((TElement)item, (bool)value);
            }
        }

        private sealed class StringColumnBinding<TElement>
        {
            public Func<TElement, string> Getter;
            public Action<TElement, string> Setter;

            internal object GetValue(object item)
            {
                return Getter((TElement)item);
            }

            internal void SetValue(object item, object value)
            {
                Setter((TElement)item, StringCaster.Cast(value));
            }
        }

        private sealed class UnboundColumnBinding
        {
            public GridColumn Column;
            public Func<object, object> Getter;
            public Action<object, object> Setter;

            internal void HandleCustomColumnData(object sender, CustomColumnDataEventArgs e)
            {
                object row = e.Row;
                // The event fires for every unbound column of the view; comparing references lets
                // several bindings share one view, each handling only its own column.
                if (e.Column == Column)
                {
                    if (e.IsGetData)
                    {
                        // A get request returns at once, so Setter is never reached in the same
                        // call.
                        e.Value = Getter(row);
                        return;
                    }
                    if (e.IsSetData)
                    {
                        Setter(row, e.Value);
                    }
                }
            }
        }

        private sealed class LookUpContext
        {
            public RepositoryItemGridLookUpEdit LookUpEdit;

            /// <summary>
            /// Mirrors a grid column into the lookup editor's popup view: same field and caption,
            /// the same shared editor, and copies of the display and group formats.
            /// </summary>
            internal void ConfigureColumn(GridColumn column)
            {
                GridColumn lookUpColumn = LookUpEdit.View.Columns.AddVisible(column.FieldName, column.Caption);
                lookUpColumn.ColumnEdit = column.ColumnEdit;
                lookUpColumn.DisplayFormat.Assign(column.DisplayFormat);
                lookUpColumn.GroupFormat.Assign(column.GroupFormat);
            }
        }

        private sealed class ParameterContext
        {
            public Autodesk.Revit.DB.Document Document;
            public UnitCategory Options;

            internal RepositoryItemTextEdit Create()
            {
                RepositoryItemTextEdit edit = new RepositoryItemTextEdit();
                SetConvertEditValueHandlers(edit, Document, Options);
                // Tag keeps Options on the editor so that code holding only the editor can recover
                // which unit category it converts.
                edit.Tag = Options;
                return edit;
            }
        }

        private sealed class KeyedItemLookup<TItem> where TItem : RepositoryItem
        {
            public string FieldName;

            /// <summary>
            /// Predicate that picks a repository item whose Name equals the stored field name.
            /// </summary>
            internal bool IsMatch(TItem item)
            {
                return item.Name == FieldName;
            }
        }

        private sealed class ColumnFilterContext
        {
            public GridColumn Column;
            public Autodesk.Revit.DB.Document Document;
            public UnitCategory Options;

            internal void OnPrepareExcelTemplate(object sender, FilterPopupExcelPrepareTemplateEventArgs e)
            {
                // The template event is raised for any column, so only templates for the column
                // with this field name are changed.
                if (e.Column.FieldName != Column.FieldName)
                {
                    return;
                }
                // First() throws if the template has no child control; only BaseEdit controls that
                // pass the cached predicate get the formatter.
                SequenceIterators.ForEach<BaseEdit>(e.Template.Controls.OfType<Control>().First().Controls.OfType<BaseEdit>().Where(CachedDelegates.Instance.BuildEditorFormat), ConfigureEdit);
            }

            internal void ConfigureEdit(BaseEdit edit)
            {
                // Removing before adding keeps exactly one handler on the editor, even if the
                // template is prepared again; removing a handler that is not attached does
                // nothing.
                edit.CustomDisplayText -= FormatDisplayText;
                edit.CustomDisplayText += FormatDisplayText;
            }

            internal void FormatDisplayText(object sender, CustomDisplayTextEventArgs e)
            {
                object value = e.Value;
                string text;
                if (value is decimal decimalValue)
                {
                    // A decimal is turned into a double first, so 2.5m is formatted exactly like
                    // 2.5.
                    text = RevitExtensions2.FormatLength((double)decimalValue, Document, Options, ResourceData.ReadInt32(97660) != 0);
                }
                else if (value is double doubleValue)
                {
                    text = RevitExtensions2.FormatLength(doubleValue, Document, Options, ResourceData.ReadInt32(97664) != 0);
                }
                else
                {
                    // Values that are neither decimal nor double keep the text DevExpress already
                    // produced.
                    text = e.DisplayText;
                }
                e.DisplayText = text;
            }
        }

        private sealed partial class EditValueConverter
        {
            /// <summary>
            /// The document and unit category this converter carries, the same pair that the
            /// length-formatting calls in this file take.
            /// </summary>
            public Autodesk.Revit.DB.Document ActiveDocument;
            public UnitCategory Format;
        }
    }
}
