/*
 * Extension helpers for DevExpress grid columns and bars that pick and configure cell editors for
 * Revit parameter columns. ConfigureColumnEditor looks at a parameter's storage type and export
 * type, or at a caller-supplied tuple when no parameter is given. It takes a named editor from the
 * owning ValidatableForm's shared repository through GetOrAddRepositoryItem, then sets the
 * column's unbound type and read-only state. CreateLookUpEditor attaches a lookup whose chosen
 * item is copied into linked columns through SetCellValueIfChanged.
 */
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit;
using alleBex.Core.Utils;
using alleBex.RevitApp.ExportScheduleDataToExternalSource.GUI;
using System;
using System.Collections.Generic;
using System.Linq;
using alleBex.Properties;

namespace alleBex
{
    internal static partial class ControlExtensions
    {
        public static void SetCellValueIfChanged(this DevExpress.XtraGrid.Views.Base.ColumnView gridView, int rowHandle, GridColumn column, object item)
        {
            // Static object.Equals treats two nulls as equal, so a cell already holding the value
            // is not written again and raises no change event.
            if (!Equals(gridView.GetRowCellValue(rowHandle, column), item))
            {
                gridView.SetRowCellValue(rowHandle, column, item);
            }
        }

        /// <summary>
        /// The lookup's rows are assumed to be SchedulableFieldView objects, and each linked
        /// column's FieldName must name a property of that type.
        /// </summary>
        public static RepositoryItemGridLookUpEdit CreateLookUpEditor(this GridColumn column, object? dataSource, string displayMember, string valueMember, IEnumerable<GridColumn> linkedColumns)
        {
            var edit = new RepositoryItemGridLookUpEdit();
            edit.DataSource = dataSource;
            edit.ValueMember = valueMember;
            edit.DisplayMember = displayMember;
            edit.View.PopulateColumns();
            edit.View.Columns[nameof(SchedulableFieldView.Field)].Visible = true;
            edit.ParseEditValue += (sender, e) =>
            {
                // A null edit value casts to null and skips the linked-column update.
                SchedulableFieldView view = (SchedulableFieldView)e.Value!;
                if (view is not null)
                {
                    //when user picks item set values of linked columns
                    foreach (var c in linkedColumns)
                    {
                        // Reflection reads the property named by the linked column's FieldName,
                        // e.g. FieldName "Field" reads view.Field. The value goes into that
                        // column's focused row.
                        c.View.SetCellValueIfChanged(c.View.FocusedRowHandle, c, view.GetType().GetProperty(c.FieldName)!.GetValue(view));
                    }
                }

                // Marking the parse as handled makes the grid keep e.Value as the edit value.
                e.Handled = true;
            };
            column.ColumnEdit = edit;
            return edit;
        }

        /// <summary>
        /// Either parameter or item must describe the column. When parameter is non-null, every
        /// value comes from it and only item.Doc can still be used as a fallback.
        /// </summary>
        public static void ConfigureColumnEditor(this GridColumn column, Parameter? parameter = null, (Document Doc, StorageType StorageType, ColumnAlignment ParamType, UnitCategory ParamValue) item = default)
        {
            var readOnly = false;
            // Editors come from the form's repository, so the grid must sit on a ValidatableForm.
            var form = column.View.GridControl.FindForm() as ValidatableForm;
            if (form is null)
            {
                throw new InvalidOperationException(Resources.ExceptionColumnEditNotValidatable);
            }
            var repository = form.Repository;

            // The export type decides the editor within each storage type. For example, Integer
            // with YesNo gets a check box.
            var t = parameter is not null ? parameter.GetExportParamType() : item.ParamType;

            switch (parameter is not null ? parameter.StorageType : item.StorageType)
            {
                case StorageType.Integer:
                    if (t.TypedEquals(ColumnAlignment.YesNo))
                    {
                        // Repository items are shared by name, so every column configured this way
                        // reuses the same editor instance.
                        column.ColumnEdit = repository.GetOrAddRepositoryItem(Resources._329, () => new RepositoryItemCheckEdit());
                        column.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
                    }
                    else
                    {
                        ColumnAlignment[] any = [ColumnAlignment.Length, ColumnAlignment.Area, ColumnAlignment.Volume];
                        if (t.IsAnyOf(any))
                        {
                            column.ColumnEdit = repository.GetOrAddRepositoryItem(Resources._346, () => new RepositoryItemSpinEdit());
                            column.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
                        }
                        else
                        {
                            column.ColumnEdit = repository.GetOrAddRepositoryItem(Resources._361, () => new RepositoryItemTextEdit());
                            column.UnboundType = DevExpress.Data.UnboundColumnType.String;
                            // Integer types other than YesNo, Length, Area and Volume are shown as
                            // read-only text.
                            readOnly = true;
                        }
                    }
                    break;
                case StorageType.Double:
                    // The document falls back to item.Doc only when no parameter is given.
                    var doc = (parameter is not null ? parameter.Element.Document : null) ?? item.Doc;
                    var value = parameter is not null ? parameter.GetUnitCategory() : item.ParamValue;
                    RepositoryItemTextEdit textEdit;
                    if (t.IsAnyOf(ColumnAlignment.Length, ColumnAlignment.Area, ColumnAlignment.Volume))
                    {
                        textEdit = repository.GetOrAddRepositoryItem(Resources._394, () => new RepositoryItemTextEdit());
                        // These format changes apply to the shared item and so to every column
                        // that uses it.
                        textEdit.DisplayFormat.FormatType = FormatType.Numeric;
                        textEdit.EditFormat.FormatType = FormatType.Numeric;
                    }
                    else
                    {
                        // Adding the unit category to the name gives each category its own
                        // read-only editor instead of one shared across categories.
                        textEdit = repository.GetOrAddRepositoryItem(Resources._398 + value.ToString(), () => new RepositoryItemTextEdit() { ReadOnly = true });
                    }
                    column.ColumnEdit = textEdit;
                    column.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
                    ApplyUnitFormat(column, doc, value);
                    break;
                case StorageType.String:
                    RepositoryItem stringEdit;
                    if (!t.TypedEquals(ColumnAlignment.MultilineText))
                    {
                        stringEdit = repository.GetOrAddRepositoryItem(Resources._433, () => new RepositoryItemTextEdit());
                    }
                    else
                    {
                        stringEdit = repository.GetOrAddRepositoryItem(Resources._445, () => new RepositoryItemMemoExEdit());
                    }
                    column.ColumnEdit = stringEdit;
                    column.UnboundType = DevExpress.Data.UnboundColumnType.String;
                    break;
                case StorageType.None:
                case StorageType.ElementId:
                    column.ColumnEdit = repository.GetOrAddRepositoryItem(Resources._361, () => new RepositoryItemTextEdit());
                    column.UnboundType = DevExpress.Data.UnboundColumnType.String;
                    readOnly = true;
                    break;
                default:
                    throw new NotSupportedException();
            }
            // The |= only ever sets read-only and never clears a flag set earlier on the column.
            column.OptionsColumn.ReadOnly |= readOnly;
        }

        static TItem GetOrAddRepositoryItem<TItem>(this PersistentRepository repo, string name, Func<TItem> creator)
                                                   where TItem : RepositoryItem
        {
            // The search matches on both type and name. An item of another type with the same name
            // is not found, so a new item with that name is added next to it.
            var o = repo.Items.OfType<TItem>().FirstOrDefault(x => x.Name == name);
            if (o is null)
            {
                o = creator();
                o.Name = name;
                // Adding the new item to the repository lets later calls with the same name reuse
                // it.
                repo.Items.Add(o);
            }
            return o;
        }

        /// <summary>
        /// Highlights the button's first link through the bar manager's selection service. The item
        /// must have at least one link.
        /// </summary>
        public static void ConfigureBarButton(this BarButtonItem item, BarManager mngr)
        {
            ((BarSelectionInfo)mngr.InternalGetService(typeof(BarSelectionInfo))).SetHighlightedLink(item.Links[0]);
        }
    }
}
