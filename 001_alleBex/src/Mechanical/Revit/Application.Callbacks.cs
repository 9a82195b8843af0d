using Autodesk.Revit.DB;

namespace alleBex.Mechanical.Revit
{
    public partial class Application
    {
        internal sealed partial class ApplicationCallbacks
        {
            /// <summary>
            /// Tags one element in the view with the placer that CreateAnnotationSettings made for
            /// the document (the renumbering tags what it renumbers this way).
            /// </summary>
            internal void ApplyAnnotationSettings(object annotationSettings, Element element, Autodesk.Revit.DB.View view)
            {
                ((AnnotationPlacer)annotationSettings).PlaceTag(element, view);
            }
        }
    }
}
