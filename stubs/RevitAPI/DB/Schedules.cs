// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ViewSchedule : View
    {
        public ScheduleDefinition Definition { get; private set; }

        public static ViewSchedule CreateSchedule(Document document, ElementId categoryId) =>
            View3D.Create<ViewSchedule>(document, ElementId.InvalidElementId, ViewType.Schedule, v => v.Definition = new ScheduleDefinition(categoryId));

    }

    /// <summary>The fields, sorting and filters of a schedule.</summary>
    public class ScheduleDefinition
    {
        private readonly List<ScheduleField> fields = new List<ScheduleField>();
        private readonly List<ScheduleSortGroupField> sortGroupFields = new List<ScheduleSortGroupField>();
        private readonly List<ScheduleFilter> filters = new List<ScheduleFilter>();
        private int nextFieldId;

        internal ScheduleDefinition(ElementId categoryId)
        {
            CategoryId = categoryId;
        }

        public ElementId CategoryId { get; }

        public bool ShowGrandTotal { get; set; }

        public bool ShowGrandTotalCount { get; set; }

        public bool ShowGrandTotalTitle { get; set; }

        public string GrandTotalTitle { get; set; } = string.Empty;

        public bool ShowHeaders { get; set; } = true;

        public bool ShowGridLines { get; set; } = true;

        public bool ShowTitle { get; set; } = true;

        public bool IncludeLinkedFiles { get; set; }

        public int GetFieldCount() => fields.Count;

        /// <summary>
        /// An index out of range throws System.ArgumentOutOfRangeException from the list here,
        /// which is not one of the Autodesk.Revit.Exceptions types that Revit throws. A catch block
        /// written for Revit's exceptions will not catch it.
        /// </summary>
        public ScheduleField GetField(int index) => fields[index];

        public ScheduleField GetField(ScheduleFieldId fieldId) => fields.FirstOrDefault(f => f.FieldId == fieldId);

        /// <summary>
        /// This stub accepts any field that is not null, whatever the schedule's category, so
        /// AddField never rejects a field. Revit checks that the field can be scheduled for this
        /// schedule.
        /// </summary>
        public bool IsValidSchedulableField(SchedulableField schedulableField) => schedulableField != null;

        public ScheduleField AddField(SchedulableField schedulableField) => Insert(new ScheduleField(NextId(), schedulableField.FieldType, schedulableField.ParameterId) { SchedulableField = schedulableField }, fields.Count);

        public ScheduleField AddField(ScheduleFieldType fieldType, ElementId parameterId) => Insert(new ScheduleField(NextId(), fieldType, parameterId), fields.Count);

        public ScheduleField InsertCombinedParameterField(IList<TableCellCombinedParameterData> data, string name, int index) =>
            Insert(new ScheduleField(NextId(), ScheduleFieldType.CombinedParameter, ElementId.InvalidElementId) { CombinedParameters = data.ToList(), ColumnHeading = name, Name = name }, index);

        public IList<ScheduleSortGroupField> GetSortGroupFields() => sortGroupFields.ToList();

        public void AddSortGroupField(ScheduleSortGroupField sortGroupField) => sortGroupFields.Add(CheckField(sortGroupField, sortGroupField.FieldId));

        public IList<ScheduleFilter> GetFilters() => filters.ToList();

        public int GetFilterCount() => filters.Count;

        public ScheduleFilter GetFilter(int index) => filters[index];

        public void AddFilter(ScheduleFilter filter) => filters.Add(CheckField(filter, filter.FieldId));

        public void SetFilter(int index, ScheduleFilter filter) => filters[index] = CheckField(filter, filter.FieldId);

        public void RemoveFilter(int index) => filters.RemoveAt(index);

        public void ClearFilters() => filters.Clear();

        private T CheckField<T>(T item, ScheduleFieldId fieldId)
        {
            if (GetField(fieldId) == null)
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("The field is not in this schedule.");
            }

            return item;
        }

        private ScheduleFieldId NextId() => new ScheduleFieldId(nextFieldId++);

        private ScheduleField Insert(ScheduleField field, int index)
        {
            fields.Insert(Math.Max(0, Math.Min(index, fields.Count)), field);
            return field;
        }
    }

    public class ScheduleFieldId : IEquatable<ScheduleFieldId>
    {
        public ScheduleFieldId(int id)
        {
            IntegerValue = id;
        }

        public int IntegerValue { get; }

        public bool Equals(ScheduleFieldId other) => !(other is null) && IntegerValue == other.IntegerValue;

        public override bool Equals(object obj) => Equals(obj as ScheduleFieldId);

        public override int GetHashCode() => IntegerValue;

        public static bool operator ==(ScheduleFieldId a, ScheduleFieldId b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(ScheduleFieldId a, ScheduleFieldId b) => !(a == b);
    }

    public class ScheduleField
    {
        private FormatOptions formatOptions = new FormatOptions();

        internal ScheduleField(ScheduleFieldId fieldId, ScheduleFieldType fieldType, ElementId parameterId)
        {
            FieldId = fieldId;
            FieldType = fieldType;
            ParameterId = parameterId;
        }

        public ScheduleFieldId FieldId { get; }

        public ScheduleFieldType FieldType { get; }

        public ElementId ParameterId { get; }

        internal string Name { get; set; } = string.Empty;

        public string ColumnHeading { get; set; } = string.Empty;

        public bool IsHidden { get; set; }

        public bool IsCalculatedField => FieldType == ScheduleFieldType.Formula || FieldType == ScheduleFieldType.Percentage;

        public bool HasSchedulableField => SchedulableField != null;

        internal SchedulableField SchedulableField { get; set; }

        internal List<TableCellCombinedParameterData> CombinedParameters { get; set; } = new List<TableCellCombinedParameterData>();

        public ScheduleFieldDisplayType DisplayType { get; set; } = ScheduleFieldDisplayType.Standard;

        public ScheduleHorizontalAlignment HorizontalAlignment { get; set; } = ScheduleHorizontalAlignment.Left;

        public ScheduleHeadingOrientation HeadingOrientation { get; set; } = ScheduleHeadingOrientation.Horizontal;

        public double SheetColumnWidth { get; set; }

        public double GridColumnWidth { get; set; }

        /// <summary>
        /// AddField leaves both Name and ColumnHeading empty here, so this returns an empty string
        /// until ColumnHeading is set. In Revit, a new field takes its parameter's name as its name
        /// and its heading.
        /// </summary>
        public string GetName() => Name.Length > 0 ? Name : ColumnHeading;

        public SchedulableField GetSchedulableField() => SchedulableField;

        public IList<TableCellCombinedParameterData> GetCombinedParameters() => CombinedParameters.ToList();

        /// <summary>
        /// This is true for every field type except CombinedParameter, including text fields,
        /// whereas Revit allows totals only on fields whose values are numeric.
        /// </summary>
        public bool CanTotal() => FieldType != ScheduleFieldType.CombinedParameter;

        public bool CanDisplayMinMax() => CanTotal();

        public FormatOptions GetFormatOptions() => formatOptions;

        public void SetFormatOptions(FormatOptions options) => formatOptions = options;
    }

    public class SchedulableField
    {
        public SchedulableField(ScheduleFieldType fieldType, ElementId parameterId)
        {
            FieldType = fieldType;
            ParameterId = parameterId;
        }

        public ScheduleFieldType FieldType { get; }

        public ElementId ParameterId { get; }
    }

    public class TableCellCombinedParameterData
    {
        public ElementId ParamId { get; set; } = ElementId.InvalidElementId;

        public string Prefix { get; set; } = string.Empty;

        public string Suffix { get; set; } = string.Empty;

        public string Separator { get; set; } = string.Empty;
    }

    public enum ScheduleFieldType
    {
        Instance = 0,
        Formula = 4,
        Percentage = 5,
        CombinedParameter = 6,
    }

    public enum ScheduleFieldDisplayType
    {
        Standard = 0,
    }

    public enum ScheduleHorizontalAlignment
    {
        Left = 0,
    }

    public enum ScheduleHeadingOrientation
    {
        Horizontal = 0,
    }

    public class ScheduleSortGroupField
    {
        public ScheduleSortGroupField(ScheduleFieldId fieldId)
            : this(fieldId, ScheduleSortOrder.Ascending)
        {
        }

        public ScheduleSortGroupField(ScheduleFieldId fieldId, ScheduleSortOrder sortOrder)
        {
            FieldId = fieldId;
            SortOrder = sortOrder;
        }

        public ScheduleFieldId FieldId { get; set; }

        public ScheduleSortOrder SortOrder { get; set; }

        public bool ShowHeader { get; set; }

        public bool ShowFooter { get; set; }

        public bool ShowFooterCount { get; set; }

        public bool ShowFooterTitle { get; set; }

        public bool ShowBlankLine { get; set; }
    }

    public enum ScheduleSortOrder
    {
        Ascending = 0,
    }

    /// <summary>A filter on one field, holding one value of one kind (or none).</summary>
    public class ScheduleFilter
    {
        private object value;

        public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType)
        {
            FieldId = fieldId;
            FilterType = filterType;
        }

        public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType, string value)
            : this(fieldId, filterType)
        {
            this.value = value;
        }

        public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType, int value)
            : this(fieldId, filterType)
        {
            this.value = value;
        }

        public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType, double value)
            : this(fieldId, filterType)
        {
            this.value = value;
        }

        public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType, ElementId value)
            : this(fieldId, filterType)
        {
            this.value = value;
        }

        public ScheduleFieldId FieldId { get; set; }

        public ScheduleFilterType FilterType { get; set; }

        public bool IsStringValue => value is string;

        public bool IsIntegerValue => value is int;

        public bool IsDoubleValue => value is double;

        public bool IsElementIdValue => value is ElementId;

        public bool IsNullValue => value == null;

        public string GetStringValue() => value as string ?? throw new Autodesk.Revit.Exceptions.InvalidOperationException("The filter does not hold a string.");

        public int GetIntegerValue() => value is int i ? i : throw new Autodesk.Revit.Exceptions.InvalidOperationException("The filter does not hold an integer.");

        public double GetDoubleValue() => value is double d ? d : throw new Autodesk.Revit.Exceptions.InvalidOperationException("The filter does not hold a number.");

        public ElementId GetElementIdValue() => value as ElementId ?? throw new Autodesk.Revit.Exceptions.InvalidOperationException("The filter does not hold an element id.");

        public void SetNullValue() => value = null;

        public void SetValue(string newValue) => value = newValue;

        public void SetValue(int newValue) => value = newValue;

        public void SetValue(double newValue) => value = newValue;

        public void SetValue(ElementId newValue) => value = newValue;
    }

    /// <summary>How a schedule filter compares a field's value; settings that store one are written as XML, which needs named members.</summary>
    public enum ScheduleFilterType
    {
        Equal,
        NotEqual,
        GreaterThan,
        GreaterThanOrEqual,
        LessThan,
        LessThanOrEqual,
        Contains,
        NotContains,
        BeginsWith,
        NotBeginsWith,
        EndsWith,
        NotEndsWith,
        HasParameter,
        HasValue,
        HasNoValue,
    }

    public class FormatOptions
    {
        private ForgeTypeId unitTypeId;

        public FormatOptions()
        {
            UseDefault = true;
        }

        public FormatOptions(ForgeTypeId unitTypeId)
        {
            this.unitTypeId = unitTypeId;
        }

        /// <summary>Whether the values follow the document's default format for their spec.</summary>
        public bool UseDefault { get; set; }

        /// <summary>The unit the values are shown in; null while the default format is used.</summary>
        public ForgeTypeId GetUnitTypeId() => unitTypeId;

        public void SetUnitTypeId(ForgeTypeId unitTypeId)
        {
            this.unitTypeId = unitTypeId;
            UseDefault = false;
        }
    }
}
