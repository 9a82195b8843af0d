// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>Moves, rotates and copies elements by their locations.</summary>
    public static class ElementTransformUtils
    {
        public static void MoveElement(Document document, ElementId elementToMove, XYZ translation)
        {
            Element element = Get(document, elementToMove);
            element.Location?.Move(translation);
            Carry(element, Transform.CreateTranslation(translation));
        }

        public static void MoveElements(Document document, ICollection<ElementId> elementsToMove, XYZ translation)
        {
            foreach (ElementId id in elementsToMove)
            {
                MoveElement(document, id, translation);
            }
        }

        public static void RotateElement(Document document, ElementId elementToRotate, Line axis, double angle)
        {
            Element element = Get(document, elementToRotate);
            element.Location?.Rotate(axis, angle);
            Carry(element, Transform.CreateRotationAtPoint(axis.Direction, angle, axis.Origin));
        }

        public static void RotateElements(Document document, ICollection<ElementId> elementsToRotate, Line axis, double angle)
        {
            foreach (ElementId id in elementsToRotate)
            {
                RotateElement(document, id, axis, angle);
            }
        }

        public static ICollection<ElementId> CopyElement(Document document, ElementId elementToCopy, XYZ translation) =>
            CopyElements(document, new List<ElementId> { elementToCopy }, translation);

        public static ICollection<ElementId> CopyElements(Document document, ICollection<ElementId> elementsToCopy, XYZ translation) =>
            Copy(document, elementsToCopy, document, Transform.CreateTranslation(translation), null);

        /// <summary>
        /// The options argument is ignored in this stub, so duplicate type names are not handled;
        /// Revit uses CopyPasteOptions for that.
        /// </summary>
        public static ICollection<ElementId> CopyElements(Document sourceDocument, ICollection<ElementId> elementsToCopy, Document destinationDocument, Transform transform, CopyPasteOptions options) =>
            Copy(sourceDocument, elementsToCopy, destinationDocument, transform ?? Transform.Identity, null);

        public static ICollection<ElementId> CopyElements(View sourceView, ICollection<ElementId> elementsToCopy, View destinationView, Transform additionalTransform, CopyPasteOptions options) =>
            Copy(sourceView.Document, elementsToCopy, destinationView.Document, additionalTransform ?? Transform.Identity, destinationView.Id);

        /// <summary>Creates a mirrored copy of the element, reflected in the plane.</summary>
        public static void MirrorElement(Document document, ElementId elementToMirror, Plane plane) =>
            MirrorElements(document, new List<ElementId> { elementToMirror }, plane, true);

        /// <summary>
        /// Reflects the elements in the plane: mirrored copies when mirrorCopies is set (their ids
        /// are returned), the elements themselves otherwise (nothing is returned).
        /// </summary>
        public static IList<ElementId> MirrorElements(Document document, ICollection<ElementId> elementsToMirror, Plane plane, bool mirrorCopies)
        {
            Transform reflection = Transform.CreateReflection(plane);
            if (mirrorCopies)
            {
                return Copy(document, elementsToMirror, document, reflection, null).ToList();
            }

            foreach (ElementId id in elementsToMirror)
            {
                Place(Get(document, id), reflection);
            }

            return new List<ElementId>();
        }

        private static void Place(Element element, Transform transform)
        {
            if (element.Location is LocationPoint point)
            {
                point.Point = transform.OfPoint(point.Point);
            }
            else if (element.Location is LocationCurve curve)
            {
                curve.Curve = curve.Curve.CreateTransformed(transform);
            }

            Carry(element, transform);
        }

        /// <summary>
        /// Moves with the element what its location does not carry: the connectors of a family instance or a
        /// fabrication part (an MEP curve's follow its curve), an instance's hand and facing, a part's origin.
        /// </summary>
        private static void Carry(Element element, Transform transform)
        {
            if (element is FamilyInstance instance)
            {
                instance.MEPModel?.ConnectorManager.Apply(transform);
                instance.HandOrientation = transform.OfVector(instance.HandOrientation);
                instance.FacingOrientation = transform.OfVector(instance.FacingOrientation);
            }
            else if (element is FabricationPart part)
            {
                part.ConnectorManager.Apply(transform);
                part.Origin = transform.OfPoint(part.Origin);
            }
        }

        private static ICollection<ElementId> Copy(Document source, ICollection<ElementId> ids, Document destination, Transform transform, ElementId ownerViewId)
        {
            var copies = new List<ElementId>();
            foreach (ElementId id in ids)
            {
                Element copy = Get(source, id).CopyElement();
                Place(copy, transform);

                if (ownerViewId != null && copy.OwnerViewId != ElementId.InvalidElementId)
                {
                    copy.OwnerViewId = ownerViewId;
                }

                copies.Add(destination.AddElement(copy));
            }

            return copies;
        }

        private static Element Get(Document document, ElementId id) =>
            document.GetElement(id) ?? throw new Autodesk.Revit.Exceptions.ArgumentException("The element is not in the document.", nameof(id));
    }

    /// <summary>
    /// This class is empty in this stub. Revit's CopyPasteOptions lets a caller set a handler for
    /// duplicate type names.
    /// </summary>
    public class CopyPasteOptions
    {
    }
}
