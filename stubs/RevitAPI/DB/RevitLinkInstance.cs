// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB
{
    public class RevitLinkInstance : Instance
    {
        public Document LinkedDocument { get; set; }

        public Document GetLinkDocument() => LinkedDocument;
    }

    public class Instance : Element
    {
        public Transform Transform { get; set; } = Transform.Identity;

        public virtual Transform GetTransform() => Transform;

        public virtual Transform GetTotalTransform() => GetTransform();
    }
}
