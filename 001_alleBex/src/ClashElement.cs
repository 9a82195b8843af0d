/*
 * Wraps one proximity hit from a Revit reference search as a clash entry: the constructor resolves
 * the hit element, keeps the linked-element id and proximity, and joins both ids into a string
 * key. HostElement later returns the element actually hit, looking inside the link when needed.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class ClashElement
    {
        private readonly Element _element;
        private readonly ElementId _linkedElementId;
        private double _distanceToOrigin;
        private readonly string _distinctId;

        /// <summary>
        /// Constructs a clash entry that is distinct
        /// for each combination of element and linked element.
        /// </summary>
        public ClashElement(Document document, ReferenceWithContext context)
        {
            _element = document.GetElement(context.GetReference().ElementId);
            _linkedElementId = context.GetReference().LinkedElementId;
            DistanceToOrigin = context.Proximity;

            ElementId elementId = Element.Id;

            var id = elementId?.ToString();

            // The linked part is appended only for a valid linked id, so a plain host hit is keyed
            // by its own id alone.
            string linkedId = !RevitExtensions2.IsValid(LinkedElementId)
                ? ""
                : string.Format(StringResource.ReadString(180803), LinkedElementId);

            _distinctId = id + linkedId;
        }

        public Element Element => _element;

        public ElementId LinkedElementId => _linkedElementId;

        public double DistanceToOrigin
        {
            get => _distanceToOrigin;
            set => _distanceToOrigin = value;
        }

        public string DistinctId => _distinctId;

        public Element HostElement
        {
            get
            {
                RevitLinkInstance linkInstance = Element as RevitLinkInstance;
                if (linkInstance == null)
                    return Element;

                if (!RevitExtensions2.IsValid(LinkedElementId))
                    return linkInstance;

                // Linked ids belong to the link's own document, so lookup goes through
                // GetLinkDocument.
                return linkInstance.GetLinkDocument().GetElement(LinkedElementId);
            }
        }
    }
}
