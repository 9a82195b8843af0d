// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class Reference
    {
        public Reference(Element element)
        {
            ElementId = element.Id;
        }

        internal Reference(ElementId elementId, ElementId linkedElementId, ElementReferenceType type)
        {
            ElementId = elementId;
            LinkedElementId = linkedElementId;
            ElementReferenceType = type;
        }

        public ElementId ElementId { get; }

        public ElementId LinkedElementId { get; } = ElementId.InvalidElementId;

        public ElementReferenceType ElementReferenceType { get; } = ElementReferenceType.REFERENCE_TYPE_NONE;

        public XYZ GlobalPoint { get; set; }

        public UV UVPoint { get; set; }

        /// <summary>The element id, the linked element id and the reference type, joined by colons.</summary>
        public string ConvertToStableRepresentation(Document document) =>
            string.Join(":", ElementId.Value.ToString(CultureInfo.InvariantCulture), LinkedElementId.Value.ToString(CultureInfo.InvariantCulture), ((int)ElementReferenceType).ToString(CultureInfo.InvariantCulture));

        /// <summary>
        /// This reads back only the three numeric parts that ConvertToStableRepresentation writes
        /// here. Revit's stable representations are built from unique ids, so text taken from Revit
        /// fails here with an ArgumentException.
        /// </summary>
        public static Reference ParseFromStableRepresentation(Document document, string representation)
        {
            string[] parts = (representation ?? throw new ArgumentNullException(nameof(representation))).Split(':');
            if (parts.Length != 3 || !long.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out long id)
                || !long.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out long linked)
                || !int.TryParse(parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out int type))
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("The text is not a stable representation of a reference.", nameof(representation));
            }

            return new Reference(new ElementId(id), new ElementId(linked), (ElementReferenceType)type);
        }
    }

    public enum ElementReferenceType
    {
        REFERENCE_TYPE_NONE = 0,
        REFERENCE_TYPE_LINEAR = 1,
        REFERENCE_TYPE_SURFACE = 2,
    }
}
