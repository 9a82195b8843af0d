/*
 * Builds the columns and behaviour of a DevExpress grid whose rows are ElementType2 objects. The
 * public builder methods return the same toolbar instance, so calls can be chained, and each
 * column method ends by registering the column through GridColumnHelpers.RegisterColumnMapping
 * and/or passing a repository editor to the column. AddLookupColumn first routes through
 * MapColumnExpression with cleared nullable settings, then builds a lookup editor from a
 * value-to-text dictionary. Two handlers read the shared View: one acts on the event args when the
 * current row is locked, the other draws measured text and a rectangle over a cell.
 */
using alleBex.Core.Revit.SelectionFilter;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using System;
using System.Drawing;
using System.Linq.Expressions;
using DevExpress.XtraGrid.Columns;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;

namespace alleBex
{
    internal sealed partial class BulkUpdateToolbar<ElementType2>
        where ElementType2 : new()
    {
        /// <summary>
        /// Applies the edit and computed flags and the unit category to the descriptor's column and
        /// registers it before any branch runs, so those steps have already happened even when the
        /// editor setup below throws.
        /// </summary>
        private BulkUpdateToolbar<ElementType2> AddColumn(ColumnDescriptor descriptor, Func<ElementType2, RepositoryItem> itemSelector, bool allowEdit, bool isNumeric, bool isComputed, bool useMask, StorageType? storageType, ColumnAlignment? comparerType, UnitCategory? unitCategory)
        {
            GridColumn column = Holder855.Invoke(descriptor);
            InstanceHolder0677.Invoke(ServiceHolder61.Invoke(Holder855.Invoke(descriptor)), allowEdit);
            Slot0242.Invoke(descriptor, isComputed);
            SingletonHolder0378.Invoke(descriptor, unitCategory);
            GridColumnHelpers.RegisterColumnMapping<ElementType2>(column);
            // When unitCategory passes this check, the editor is configured from the Document, a
            // storage type, a comparer and the category.
            if (DeltaHolder.Call(ref unitCategory)) {
                // Explicit storageType and comparerType are used only if both pass their checks;
                // if either fails, both come from the category's type default instead.
                if (SharedHolder562.Call(ref storageType) && InstanceHolder1162.Call(ref comparerType)) {
                    ControlExtensions.ConfigureColumnEditor(Holder855.Invoke(descriptor), null, (Document, DataSourceAdapter.Call(ref storageType), KestrelDelta.Call(ref comparerType), SelfHolder059.Call(ref unitCategory)));
                }
                else {
                    var category = SelfHolder059.Call(ref unitCategory);
                    StorageType defaultStorage;
                    ColumnAlignment defaultComparer;
                    // TryGetTypeDefault supplies the storage type and comparer together, so a
                    // category without a default cannot be half-configured.
                    if (category.TryGetTypeDefault(out defaultStorage, out defaultComparer)) {
                        ControlExtensions.ConfigureColumnEditor(Holder855.Invoke(descriptor), null, (Document, defaultStorage, defaultComparer, SelfHolder059.Call(ref unitCategory)));
                    }
                    else {
                        // A unit category with no type default is rejected with an exception whose
                        // message is read from the string resources; the column mapping is already
                        // registered at this point.
                        throw SharedHolder12.Call(StringResource.ReadString(141873));
                    }
                }
            }
            if (itemSelector != null) {
                // The lambda casts each row object to ElementType2, so it throws
                // InvalidCastException if it is ever given a row of another type.
                TagPlacer.Invoke(descriptor, row => itemSelector((ElementType2)row));
            }
            if (DeltaHolder.Call(ref unitCategory)) {
                // The sort mode applies only to unit-category columns and is read from the
                // resource data as a ColumnSortMode.
                SelfInstanceHolder662.Invoke(Holder855.Invoke(descriptor), (ColumnSortMode)ResourceData.ReadInt32(28368));
            }
            // The non-short-circuit | evaluates the unit-category check even when isNumeric or
            // isComputed is already true; any of the three triggers the two alignment settings.
            if (DeltaHolder.Call(ref unitCategory) | isNumeric | isComputed) {
                InstanceHolder0018.Invoke(SelfHolder0793.Invoke(CedarCompass.Invoke(Holder855.Invoke(descriptor))), (HorzAlignment)ResourceData.ReadInt32(28372));
                InstanceHolder0018.Invoke(SelfHolder0793.Invoke(HollowAnchorHolder.Invoke(Holder855.Invoke(descriptor))), (HorzAlignment)ResourceData.ReadInt32(28376));
            }
            // A masked column gets a new text edit whose mask type and mask string come from the
            // resources, replacing any editor passed to the column earlier.
            if (useMask) {
                InstanceHolder0318.Invoke(column, SingletonHolder1025.Call());
                var repositoryItemTextEdit = InstanceHolder13111.Call();
                SingletonHolder10313.Invoke(InstanceHolder1017.Invoke(repositoryItemTextEdit), (DevExpress.XtraEditors.Mask.MaskType)ResourceData.ReadInt32(28380));
                Holder814.Invoke(InstanceHolder1017.Invoke(repositoryItemTextEdit), StringResource.ReadString(38042));
                SingletonHolder12110.Invoke(column, repositoryItemTextEdit);
                // Repeats the call first made with allowEdit, now with a flag from the resources,
                // so for masked columns this later value takes effect.
                InstanceHolder0677.Invoke(ServiceHolder61.Invoke(column), ResourceData.ReadInt32(28384) != 0);
                ColumnOptionSetter.Invoke(descriptor, ResourceData.ReadInt32(28388) != 0);
            }

            return this;
        }

        /// <summary>
        /// Takes the first accessor built from propertyExpression and gives the column a
        /// selection-filter button editor; title and categoryFilter are passed on as given, null
        /// included.
        /// </summary>
        public BulkUpdateToolbar<ElementType2> AddSelectionFilterColumn(GridColumn column, Expression<Func<ElementType2, SelectionFilter>> propertyExpression, string title = null, Predicate<Category> categoryFilter = null)
        {
            var accessors = GridColumnHelpers.CreatePropertyAccessors(propertyExpression);
            var property = accessors.Item1;
            RepositoryItemSelectionFilterEditButton rep = Holder0116.Call();
            SelfHolder0852.Invoke(rep, title);
            RegistryAccessor.Invoke(rep, categoryFilter);
            HolderHotelFive.Invoke(column, SharedHolder332.Invoke(property));
            SingletonHolder12110.Invoke(column, rep);
            GridColumnHelpers.RegisterColumnMapping<ElementType2>(column);
            return this;
        }

        /// <summary>
        /// Sets the editor show mode and one view option on every view type; the multi-select
        /// settings apply only when View can be treated as a GridView, and are silently skipped
        /// otherwise.
        /// </summary>
        public BulkUpdateToolbar<ElementType2> ConfigureGridView()
        {
            InstanceHolder04412.Invoke(ColumnDragIndicator.Invoke(View), (EditorShowMode)ResourceData.ReadInt32(28392));
            InstanceHolder0886.Invoke(InstanceHolder130.Invoke(View), ResourceData.ReadInt32(28396) != 0);
            var table = GridViewCaster2.AsGridView(View);
            if (table != null) {
                MultiSelectModeSetter.Invoke(IronIslandHolder.Invoke(table), (GridMultiSelectMode)ResourceData.ReadInt32(28400));
                DefaultBooleanSetter.Invoke(IronIslandHolder.Invoke(table), (DefaultBoolean)ResourceData.ReadInt32(28404));
            }

            return this;
        }

        /// <summary>
        /// displayValues must be non-null, because its Count is read to size the lookup editor.
        /// </summary>
        public BulkUpdateToolbar<ElementType2> AddLookupColumn<TValue>(GridColumn column, Expression<Func<ElementType2, TValue>> propertyExpression, IReadOnlyDictionary<TValue, string> displayValues)
        {
            var accessors = GridColumnHelpers.CreatePropertyAccessors(propertyExpression);
            var property = accessors.Item1;
            HolderHotelFive.Invoke(column, SharedHolder332.Invoke(property));
            StorageType? storageType = default;
            // The three nullable settings are reset before the call, so MapColumnExpression
            // receives no storage type, comparer or unit category for a lookup column.
            NullableStorageTypeResetter.Reset(ref storageType);
            ColumnAlignment? comparerType = default;
            NullableResetter4.Reset(ref comparerType);
            UnitCategory? unitCategory = default;
            NullableResetter2.ResetValue(ref unitCategory);
            var app = MapColumnExpression<TValue>(column, propertyExpression, null, ResourceData.ReadInt32(28408) != 0, ResourceData.ReadInt32(28412) != 0, ResourceData.ReadInt32(28416) != 0, ResourceData.ReadInt32(28420) != 0, storageType, comparerType, unitCategory);
            var rep = SharedHolder92.Call();
            HollowForgeHolder.Invoke(rep, displayValues);
            StaticHolder774.Invoke(rep, StringResource.ReadString(4469));
            SingletonHolder0589.Invoke(rep, StringResource.ReadString(4462));
            var lookUpEdit = rep;
            InstanceHolder582.Invoke(StaticHolder772.Invoke(lookUpEdit));
            var columnName = Lahar.Call(SentinelHolder064.Call(), Slot0812.Call());
            var columnIndex = SingletonHolder0994.Invoke(StaticHolder772.Invoke(lookUpEdit), QuillSlot.Call(InstanceHolder0634.Invoke(lookUpEdit), Lahar.Call(SingletonHolder0745.Call(), columnName)));
            // The editor's size value combines displayValues.Count with a value from the
            // resources.
            InstanceHolder121.Invoke(lookUpEdit, SelfInstanceHolder602.Call(displayValues.Count, ResourceData.ReadInt32(28424)));
            SingletonHolder12110.Invoke(column, lookUpEdit);
            return this;
        }

        /// <summary>
        /// Looks up the row object behind the current row handle; a null or a row of another type
        /// skips the lock check entirely.
        /// </summary>
        private void OnCurrentRowChanging(object sender, CancelEventArgs e)
        {
            var rowHandle = Holder0816.Invoke(View, SingletonHolder0349.Invoke(View));
            if (rowHandle is ElementType2 row) {
                // Only a row reported locked by IsRowLocked leads to a change on the event args,
                // and that flag value comes from the resources.
                if (IsRowLocked(InstanceHolder1099.Invoke(View), row)) {
                    ProfileStore2.Invoke(e, ResourceData.ReadInt32(28428) != 0);
                }
            }
        }

        private void OnCustomDrawCell(object sender, CustomDrawEventArgs e)
        {
            // Drawing runs only when the View check passes or the View's string value is
            // non-empty.
            if (Holder1195.Invoke(View) || !StringExtensions.IsNullOrEmpty(SingletonHolder0883.Invoke(View))) {
                var table = ObjectListCaster.TryCast(SelfHolder1165.Invoke(HolderTansy.Invoke(View)));
                if (table != null) {
                    // Nothing is drawn unless the count exceeds a threshold from the resources.
                    if (InstanceHolder0872.Invoke(table) > ResourceData.ReadInt32(28444)) {
                        // When the count equals a second resource value, drawing also requires the
                        // check on the current row handle to fail.
                        if (InstanceHolder0872.Invoke(table) != ResourceData.ReadInt32(28448) || !SentinelHolder53.Invoke(View, SingletonHolder0349.Invoke(View))) {
                            var stringFormat = InstanceHolder02910.Call();
                            InstanceHolder1285.Invoke(stringFormat, (StringAlignment)ResourceData.ReadInt32(28452));
                            InstanceHolder0885.Invoke(stringFormat, (StringAlignment)ResourceData.ReadInt32(28456));
                            var format = stringFormat;
                            var cache = CacheAccessor.Invoke(e);
                            var text = InstanceHolder0618.Call();
                            var font = JadeKiln.Invoke(HolderTansy.Invoke(View));
                            var stringFormat1 = format;
                            var bounds = BoundsAccessor.Invoke(e);
                            // The text is measured against the cell bounds, and the resulting size
                            // is used below to size the rectangle.
                            var size = InstanceHolder12010.Invoke(cache, text, font, stringFormat1, ServiceHolder662.Call(Holder456.Call(ref bounds)));
                            // The text is drawn in the full cell bounds with the same format used
                            // for measuring, so the measured size matches the drawn text.
                            IrisSlot.Invoke(CacheAccessor.Invoke(e), InstanceHolder0618.Call(), JadeKiln.Invoke(HolderTansy.Invoke(View)), BrushResolver.Invoke(CacheAccessor.Invoke(e), SingletonHolder0627.Call()), BoundsAccessor.Invoke(e), format);
                            // The rectangle starts at the cell bounds, and its width and height
                            // are the measured size truncated to int plus padding from the
                            // resources.
                            var rect = RectangleFactory.Call(BoundsAccessor.Invoke(e), (int)SizeWidthReader.Call(ref size) + ResourceData.ReadInt32(28460), (int)Slot061.Call(ref size) + ResourceData.ReadInt32(28464));
                            Holder452.Invoke(CacheAccessor.Invoke(e), InstanceHolder0412.Invoke(CacheAccessor.Invoke(e), SelfHolder084.Call()), rect);
                        }
                    }
                }
            }
        }
    }
}
