/*
 * Base for creators that produce schedules on sheets. Subclasses supply CreateSchedule, and
 * ApplySheetSettings sets an offset after the base settings. ConfigureSchedule retypes a new
 * schedule to ViewType, but only when the view family check passes.
 */
using Autodesk.Revit.DB;

namespace alleBex;

internal abstract class ScheduleCreatorBase : ViewportPlacement
{
    internal abstract ViewSchedule CreateSchedule(Document doc, Element sourceElement);

    internal override void ApplySheetSettings(AnnotationRecord record, Document doc)
    {
        base.ApplySheetSettings(record, doc);

        Offset = ResourceData.ReadDouble(8268);
    }
    

    protected void ConfigureSchedule(ViewSchedule newSchedule)
    {
        var curType = ViewType;

        // When no view type is set, a stored flag decides; otherwise the view type's family is
        // compared with a stored value.
        var isScheduleType = curType is null
            ? ResourceData.ReadInt32(8276) != 0
            : (int)curType.ViewFamily == ResourceData.ReadInt32(8280);

        if (!isScheduleType)
        {
            return;
        }

        // Retyping is skipped when the schedule already uses that type.
        if (newSchedule.GetTypeId() != ViewType.Id)
        {
            newSchedule.ChangeTypeId(ViewType.Id);
        }
    }
}
