/*
 * Builds a new schedule view that mirrors an existing one. Duplicate creates an empty schedule of
 * the same category, applies the parameters of the source's view template and then those of the
 * source view itself, and hands both schedule definitions to CopyScheduleDefinition. That helper
 * copies the display flags, recreates the fields and records each source field id against its new
 * id. Sorting, grouping and filters are then rebuilt only for fields found in that map, so a field
 * that cannot be recreated also loses any sort or filter that used it.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        /// <summary>
        /// Copies the grand total, field, sorting and filter settings from <paramref name="source"/> into
        /// <paramref name="dest"/>.
        /// </summary>
        private static void CopyScheduleDefinition(this ScheduleDefinition source, ScheduleDefinition dest)
        {
            // Grand total count and title are carried over only when the source shows a grand
            // total; otherwise only the ShowGrandTotal flag is written. The flag values come from
            // ResourceData, not from the source.
            if (source.ShowGrandTotal)
            {
                dest.ShowGrandTotal      = ResourceData.ReadInt32(68980) != 0;
                dest.ShowGrandTotalCount = source.ShowGrandTotalCount;
                if (source.ShowGrandTotalTitle)
                {
                    dest.ShowGrandTotalTitle = ResourceData.ReadInt32(68984) != 0;
                    dest.GrandTotalTitle     = source.GrandTotalTitle;
                }
                else
                {
                    dest.ShowGrandTotalTitle = ResourceData.ReadInt32(68988) != 0;
                }
            }
            else
            {
                dest.ShowGrandTotal = ResourceData.ReadInt32(68992) != 0;
            }

            dest.ShowHeaders               = source.ShowHeaders;
            dest.ShowGridLines             = source.ShowGridLines;
            dest.ShowTitle                 = source.ShowTitle;
            dest.IncludeLinkedFiles        = source.IncludeLinkedFiles;

            // Maps each source field id to the id of the field that stands for it in dest; sort
            // groups and filters are translated through it later.
            var fieldIdMap = new Dictionary<ScheduleFieldId, ScheduleFieldId>();

            // Visible, non-calculated fields already in dest, keyed by parameter id, so a matching
            // source field can reuse one instead of adding a second column. ToDictionary throws if
            // two such fields share a ParameterId.
            Dictionary<ElementId, ScheduleField> existingFields = GetFields(dest)
                .Where(f => !f.IsHidden)
                .Where(f => !f.IsCalculatedField)
                .ToDictionary(f => f.ParameterId, f => f);

            foreach (ScheduleField srcField in GetFields(source))
            {
                ScheduleField newField;
                if (srcField.HasSchedulableField)
                {
                    SchedulableField schedulableField = srcField.GetSchedulableField();
                    // Fields the destination definition does not accept are skipped and get no map
                    // entry.
                    if (!dest.IsValidSchedulableField(schedulableField))
                        continue;

                    // Hidden or calculated source fields always get a new field. Otherwise an
                    // existing dest field with the same ParameterId is reused and its settings are
                    // overwritten below.
                    if (srcField.IsHidden || srcField.IsCalculatedField
                        || !existingFields.TryGetValue(srcField.ParameterId, out newField))
                        newField = dest.AddField(schedulableField);
                }
                else
                {
                    switch (srcField.FieldType)
                    {
                        // Formula and percentage fields are not recreated. For example, a filter
                        // on a formula column later finds no map entry and is dropped.
                        case ScheduleFieldType.Formula:
                            continue;
                        case ScheduleFieldType.Percentage:
                            continue;
                        case ScheduleFieldType.CombinedParameter:
                            // The insert index is GetFieldCount(), so the combined field is
                            // appended after the current last field and keeps the source field's
                            // name.
                            newField = dest.InsertCombinedParameterField(
                                srcField.GetCombinedParameters(), srcField.GetName(), dest.GetFieldCount());
                            break;
                        default:
                            newField = dest.AddField(srcField.FieldType, srcField.ParameterId);
                            break;
                    }
                }

                newField.ColumnHeading  = srcField.ColumnHeading;
                // DisplayType is copied only when the new field both supports totals and can
                // display min/max.
                if (newField.CanTotal())
                {
                    if (newField.CanDisplayMinMax())
                        newField.DisplayType = srcField.DisplayType;
                }
                newField.IsHidden       = srcField.IsHidden;
                newField.HorizontalAlignment = srcField.HorizontalAlignment;
                newField.HeadingOrientation  = srcField.HeadingOrientation;
                newField.SheetColumnWidth    = srcField.SheetColumnWidth;
                newField.GridColumnWidth     = srcField.GridColumnWidth;
                newField.SetFormatOptions(srcField.GetFormatOptions());

                fieldIdMap.Add(srcField.FieldId, newField.FieldId);
            }

            // Sorting / grouping.
            IList<ScheduleSortGroupField> sortGroupFields = source.GetSortGroupFields();
            // Sort and group entries whose field was skipped are left out. The rest keep the
            // source order and point at the new field id.
            foreach (ScheduleSortGroupField sortGroupField in sortGroupFields.Where(s => fieldIdMap.ContainsKey(s.FieldId)))
            {
                var newField = new ScheduleSortGroupField(fieldIdMap[sortGroupField.FieldId], sortGroupField.SortOrder);
                newField.ShowHeader        = sortGroupField.ShowHeader;
                newField.ShowFooter        = sortGroupField.ShowFooter;
                newField.ShowBlankLine     = sortGroupField.ShowBlankLine;
                // Footer count and title are copied only when the footer is shown.
                if (newField.ShowFooter)
                {
                    newField.ShowFooterCount  = sortGroupField.ShowFooterCount;
                    newField.ShowFooterTitle  = sortGroupField.ShowFooterTitle;
                }
                dest.AddSortGroupField(newField);
            }

            // Filters.
            IList<ScheduleFilter> srcFilters   = source.GetFilters();
            IList<ScheduleFilter> filters      = dest.GetFilters();
            // Clears any filters already on dest before the source filters are added. The outer
            // loop repeats removal passes while dest still reports filters, and a counter compared
            // against values read from ResourceData can end it early.
            int attempt = ResourceData.ReadInt32(68996);
            while (filters.Any())
            {
                int current = attempt;
                attempt = current + ResourceData.ReadInt32(69008);
                if (current >= ResourceData.ReadInt32(69012))
                    break;

                // The bound is read again from GetFilterCount on every step, because each removal
                // changes the count.
                for (int index = ResourceData.ReadInt32(69000); index < dest.GetFilterCount(); index += ResourceData.ReadInt32(69004))
                    dest.RemoveFilter(index);
                // Fetched again so the while condition sees the filters left after this pass.
                filters = dest.GetFilters();
            }
            // The source filters were read before dest was cleared. Only filters on mapped fields
            // are copied.
            foreach (ScheduleFilter filter in srcFilters)
            {
                if (!fieldIdMap.TryGetValue(filter.FieldId, out ScheduleFieldId id))
                    continue;

                ScheduleFilter newFilter;
                // The value is copied with the constructor overload that matches its stored kind.
                // A null-valued filter is built without a value and then marked with SetNullValue.
                if (filter.IsStringValue)
                    newFilter = new ScheduleFilter(id, filter.FilterType, filter.GetStringValue());
                else if (filter.IsIntegerValue)
                    newFilter = new ScheduleFilter(id, filter.FilterType, filter.GetIntegerValue());
                else if (filter.IsDoubleValue)
                    newFilter = new ScheduleFilter(id, filter.FilterType, filter.GetDoubleValue());
                else if (filter.IsElementIdValue)
                    newFilter = new ScheduleFilter(id, filter.FilterType, filter.GetElementIdValue());
                else if (filter.IsNullValue)
                {
                    newFilter = new ScheduleFilter(id, filter.FilterType);
                    newFilter.SetNullValue();
                }
                else
                    throw new ArgumentOutOfRangeException();

                dest.AddFilter(newFilter);
            }
        }

        // -----------------------------------------------------------------------
        // Public extension methods
        // -----------------------------------------------------------------------

        /// <summary>
        /// Creates a new <see cref="ViewSchedule"/> of the same category, applies the view
        /// parameters of the original's template and of the original itself, and copies all
        /// field, filter and sorting settings from the original to the copy.
        ///
        /// <para><b>Must be called inside a Revit transaction.</b></para>
        /// </summary>
        /// <param name="source">The schedule to copy.</param>
        /// <returns>The newly created <see cref="ViewSchedule"/>.</returns>
        public static ViewSchedule Duplicate(this ViewSchedule source)
        {
            var newView = ViewSchedule.CreateSchedule(
                source.Document, source.Definition.CategoryId);

            // The template id is cleared both before and after the template parameters are
            // applied. The copy therefore takes the template's values as its own parameters
            // without staying bound to that template.
            newView.ViewTemplateId = ElementId.InvalidElementId;
            if (IsValid(source.ViewTemplateId))
                newView.ApplyViewTemplateParameters((View)source.Document.GetElement(source.ViewTemplateId));
            newView.ViewTemplateId = ElementId.InvalidElementId;

            // Copy the top-level definition settings.
            source.Definition.CopyScheduleDefinition(newView.Definition);

            // This runs after the template parameters, so the source view's own parameter values
            // override those taken from its template.
            newView.ApplyViewTemplateParameters(source);

            return newView;
        }
    }
}
