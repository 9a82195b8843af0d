/*
 * Resolves a picked Revit reference to its element and document, then finds the picked face or
 * edge in that element's geometry. The abstract ReferenceSelector keeps the view, its document,
 * and the reference document, id and geometry. PlanarFaceSelector and EdgeSelector first call
 * GetSolidElement, which must succeed before SimpleGeometry, ReferenceDocument or ReferenceId are
 * read. They match geometry by comparing the second-to-last token of each reference's stable
 * representation with ReferenceId. Each returns its face normal or line direction after passing it
 * through SimpleGeometry.TransformVector.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;


namespace alleBex
{
    internal abstract partial class ReferenceSelector
    {
        protected const double Tolerance = 5.0;
        private readonly Document _originalDoc;
        private Document _referenceDoc;
        private readonly View _originalView;
        private string _referenceId;
        private ElementGeometry _simpleGeometry;
        /// <summary>
        /// _originalView must be assigned first, because the View property that supplies the
        /// document reads it.
        /// </summary>
        protected ReferenceSelector(View view)
        {
            _originalView = view;
            _originalDoc = View.Document;
        }
        private Document HostDocument
        {
            get => _originalDoc;
        }
        protected Document ReferenceDocument
        {
            get => _referenceDoc;
            private set => _referenceDoc = value;
        }
        protected View View
        {
            get => _originalView;
        }
        protected string ReferenceId
        {
            get => _referenceId;
            private set => _referenceId = value;
        }
        protected ElementGeometry SimpleGeometry
        {
            get => _simpleGeometry;
            private set => _simpleGeometry = value;
        }
        /// <summary>
        /// When LinkedElementId is valid, ElementId names the link instance and the element is
        /// looked up by LinkedElementId in the linked document. Otherwise ElementId is looked up in
        /// the original document.
        /// </summary>
        public static (Element Element, Document Document) ResolveElementAndDocument(Reference reference, Document originalDocument)
        {
            Document refDoc = originalDocument;
            if (reference.LinkedElementId.IsValid())
            {
                //get the linked document
                RevitLinkInstance instance = refDoc.GetElement(reference.ElementId) as RevitLinkInstance;
                // If the element is not a RevitLinkInstance, refDoc stays the original document.
                if (instance != null) refDoc = instance.GetLinkDocument();
            }

            return (refDoc.GetElement(reference.LinkedElementId.IsValid() ? reference.LinkedElementId : reference.ElementId), refDoc);
        }
        /// <summary>
        /// Splits the stable representation on ':' and returns the token before the last, so
        /// "a:b:c" gives "b". A null reference or fewer than two tokens gives null.
        /// </summary>
        protected static string GetLastReferenceToken(Reference reference, Document doc)
        {
            string[] wallIds = reference?.ConvertToStableRepresentation(doc)
                                    .Split(':');
            if (wallIds != null && wallIds.Length >= 2)
            {
                return wallIds[wallIds.Length - 2];
            }
            return null;
        }
        public abstract bool IsValidPick(Reference pickedRef, XYZ expectedPoint);
    }
    internal sealed class PlanarFaceSelector : ReferenceSelector
    {
        public PlanarFaceSelector(View view) : base(view)
        {
        }
        /// <summary>
        /// A pick passes only if a normal was found and it lies close to the view direction within
        /// one tolerance. A null expectedPoint then accepts the pick; otherwise expectedPoint is
        /// compared with the normal under a second tolerance.
        /// </summary>
        public override bool IsValidPick(Reference pickedRef, XYZ expectedPoint)
        {
            XYZ normal = GetFaceNormal(pickedRef, out bool found);
            if (found)
            {
                if (normal != null && RevitExtensions2.AreClose(normal, View.ViewDirection, ResourceData.ReadDouble(51628)))
                {
                    if (expectedPoint == null)
                        return true;
                    return RevitExtensions2.AreClose(expectedPoint, normal, ResourceData.ReadDouble(51640));
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// When GetSolidElement fails, a Level still counts as found and gets BasisZ as its normal;
        /// any other element gives found false and null.
        /// </summary>
        public XYZ GetFaceNormal(Reference pickedRef, out bool found)
        {
            (bool valid, Element element) = GetSolidElement(pickedRef);
            if (!valid)
            {
                if (element is Level)
                {
                    found = true;
                    return XYZ.BasisZ;
                }
                found = false;
                return null;
            }

            IEnumerable<Face> faces = SimpleGeometry.GeometryElement.OfType<Solid>()
                                .SelectMany(solid => solid.Faces.OfType<Face>());

            // found is true whenever the solids have any face, even if none matches the pick. In
            // that case the method returns null, which IsValidPick rejects.
            found = faces.Any();

            // Only planar faces are searched, and the first one whose token matches ReferenceId is
            // used.
            PlanarFace planar = faces.OfType<PlanarFace>().Where(IsPickedFace).FirstOrDefault();
            if (planar == null)
                return null;

            return SimpleGeometry.TransformVector(planar.FaceNormal);
        }
        private bool IsPickedFace(PlanarFace planarFace)
        {
            return GetLastReferenceToken(planarFace.Reference, ReferenceDocument) == ReferenceId;
        }
    }
    internal sealed partial class EdgeSelector : ReferenceSelector
    {
        public EdgeSelector(View view) : base(view)
        {
        }
        /// <summary>
        /// Despite the name, this returns the transformed direction of the picked line, not a
        /// point. Solid edges are searched before free lines, and edges whose curve is not a Line
        /// are dropped.
        /// </summary>
        public XYZ GetClosestEdgePoint(Reference pickedRef)
        {
            if (!GetSolidElement(pickedRef).valid)
                return null;

            IEnumerable<Solid> solids = SimpleGeometry.GeometryElement.OfType<Solid>();
            IEnumerable<(Reference Reference, Line Line)> edgeLines = solids
                                .SelectMany(solid => solid.Edges.OfType<Edge>())
                                .Select(edge => (edge.Reference, edge.AsCurve() as Line));
            IEnumerable<(Reference Reference, Line Line)> lines = SimpleGeometry.GeometryElement.OfType<Line>()
                                .Select(line => (line.Reference, line));

            (Reference Reference, Line Line) picked = edgeLines.Concat(lines)
                                .Where(x => x.Line != null)
                                .Where(IsPickedEdge)
                                .FirstOrDefault();

            // If nothing matches, FirstOrDefault yields the default tuple, whose Line is null.
            if (picked.Line == null)
                return null;

            return SimpleGeometry.TransformVector(picked.Line.Direction);
        }
        private bool IsPickedEdge((Reference Reference, Line Line) edge)
        {
            return GetLastReferenceToken(edge.Reference, ReferenceDocument) == ReferenceId;
        }
    }
}
