/*
 * Holds the settings for placing one view as plain settable properties: start and end points,
 * sheet, view-creation, schedule and scale flags, naming text and a driving annotation symbol.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Settings for placing a view.
    /// </summary>
    internal sealed class AnnotationRecord
    {
        public AnnotationRecord()
        {
        }
        public Autodesk.Revit.DB.LocationPoint Start
        {
            get;
            set;
        }
        public Autodesk.Revit.DB.LocationPoint End
        {
            get;
            set;
        }
        public bool PlaceOnSheet { 
            get; 
            set; 
        }
        public bool CreateView
        {
            get;
            set;
        }
        public string Description { 
            // Read-only: computed from the whole record on each read rather than stored, so it
            // follows later property changes.
            get => Yarrow3.Invoke(this); 
        }
        public string ScheduleType { get; set; }
        public string Title { get; set; }
        public string TemplateName { get; set; }
        public string Label { get; set; }
        public string Name { get; set; }
        public bool IsSchedule { get; set; }
        public bool ScaleToFit { get; set; }
        public string DetailNumber { get; set; }
        public Autodesk.Revit.DB.AnnotationSymbol DrivingAnnotation { get; set; }
    }
}
