/*
 * Makes a filtered copy of an existing schedule for each source element. ApplySheetSettings reads
 * the name of the schedule to copy from the record's driving annotation. If no view type is set
 * yet, it also fills in a default element type from the document. CreateSchedule then runs one
 * transaction that duplicates that schedule, retypes it through ConfigureSchedule, ensures a field
 * exists, and filters on the source element's parameter value. ApplySheetSettings has to run first
 * so that ScheduleToCopy and ViewType are set.
 */
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex;

internal sealed class FilteredScheduleCreator(string scheduleFilterParameterName, string parameterValueToAppend,
    ScheduleFilterType scheduleFilterType) : ScheduleCreatorBase
{
    internal string ScheduleToCopy { get; private set; }

    private string ScheduleFilterParameterName { get; } = scheduleFilterParameterName;
    private ScheduleFilterType ScheduleFilterType { get; } = scheduleFilterType;
    private string ParameterValueToAppend { get; } = parameterValueToAppend;

    internal override void ApplySheetSettings(AnnotationRecord record, Document doc)
    {
        base.ApplySheetSettings(record, doc);
        // The default passed here is null, so when the annotation yields no value, ScheduleToCopy
        // holds null for the later name lookup.
        ScheduleToCopy = ((Element)record.DrivingAnnotation).GetParameterValueOrDefault<string>(
            StringResource.ReadString(46707), null, (ParameterScope)ResourceData.ReadInt32(8284));

        // A view type already set by the base settings is kept; only a missing one is replaced by
        // the document default.
        if (ViewType is null)
        {
            ViewType = ViewFamilyTypeCaster.Cast(doc.GetElement(
                doc.GetDefaultElementTypeId((ElementTypeGroup)ResourceData.ReadInt32(8288))));
        }
    }


    internal ViewSchedule BuildSchedule(Document doc) =>
        doc.FindScheduleByName(ScheduleToCopy);
    


    internal override ViewSchedule CreateSchedule(Document doc, Element sourceElement)
    {
        // The cached value is what gets returned unless the transaction body assigns a new
        // duplicate.
        var newSchedule = ViewScheduleCache.Cache;

        doc.Transact(StringResource.ReadString(46740), () =>
        {
            newSchedule = BuildSchedule(doc).Duplicate();
            ConfigureSchedule(newSchedule);

            // The field is obtained or added before the filter is built, since the filter needs
            // its FieldId.
            var newScheduledField = newSchedule.Definition.GetOrAddField(doc, ParameterValueToAppend,
                (ScheduleFieldType)ResourceData.ReadInt32(99420));

            var newFilter = new ScheduleFilter(newScheduledField.FieldId, ScheduleFilterType);

            // When the source element has no such parameter, the copy still gains the field but
            // gets no filter, so it stays unfiltered.
            if (sourceElement.TryGetParameter(ScheduleFilterParameterName, out var typeMarkParam,
                    (ParameterScope)ResourceData.ReadInt32(99424)))
            {
                var paramValue = typeMarkParam.AsDisplayString(ResourceData.ReadInt32(99428) != 0);
                newFilter.SetValue(paramValue);
                newSchedule.Definition.AddFilter(newFilter);
            }
        });

        return newSchedule;
    }
}
