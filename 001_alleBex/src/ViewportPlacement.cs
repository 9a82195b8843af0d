/*
 * Turns an annotation record's frame into a viewport placement on a sheet, and separately finds
 * the model element whose box encloses a given region. ApplySheetSettings fills Location, Width,
 * Height, Title, ViewLabel, the flags, the template id and the view type; ComputeViewCenter,
 * ComputeScalePercent and TryPlaceView then read these, and until it runs they hold defaults, with
 * Location null. TryPlaceView works inside one transaction: it may rescale the view, creates a
 * viewport through CreateViewport, and writes the label or title to a parameter. The viewport it
 * creates is kept so that MoveViewportToCenter can recentre it later. The static members use none
 * of this state: PlaceTitleLine finds an element by toggling crop-box visibility, and
 * FindElementBounds builds a box for each category element from its visible lines and picks one by
 * area.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal abstract class ViewportPlacement
    {
        private XYZ locationField;
        private double heightField;
        private double widthField;
        private bool scaleToFitField;
        private string titleField;
        private string viewLabelField;
        private bool placeOnSheetField;
        private string detailNumberField;
        private ElementId viewTemplateIdField;
        private ViewFamilyType viewTypeField;
        /// <summary>
        /// Set only when TryPlaceView places the view on the sheet; MoveViewportToCenter does
        /// nothing while this is null.
        /// </summary>
        private Viewport createdViewportField;

        protected ViewportPlacement() : base()
        {
        }

        internal XYZ Location
        {
            get
            {
                return locationField;
            }
            private set
            {
                locationField = value;
            }
        }

        /// <summary>
        /// The frame height in sheet units, taken as End.Y minus Start.Y, so it is negative when
        /// the end point lies below the start point.
        /// </summary>
        internal double Height
        {
            get
            {
                return heightField;
            }
            private protected set
            {
                heightField = value;
            }
        }

        /// <summary>
        /// How far the view is set off from where it would otherwise be placed, as the sheet's
        /// settings give it.
        /// </summary>
        internal double Offset { get; private protected set; }

        /// <summary>
        /// End.X minus Start.X of the record's frame, so it is signed in the same way as Height;
        /// ComputeViewCenter and ComputeScalePercent divide by it.
        /// </summary>
        internal double Width
        {
            get
            {
                return widthField;
            }
            private set
            {
                widthField = value;
            }
        }

        internal bool ScaleToFit
        {
            get
            {
                return scaleToFitField;
            }
            set
            {
                scaleToFitField = value;
            }
        }

        internal string Title
        {
            get
            {
                return titleField;
            }
            private set
            {
                titleField = value;
            }
        }

        internal string ViewLabel
        {
            get
            {
                return viewLabelField;
            }
            private set
            {
                viewLabelField = value;
            }
        }

        internal bool PlaceOnSheet
        {
            get
            {
                return placeOnSheetField;
            }
            set
            {
                placeOnSheetField = value;
            }
        }

        internal string DetailNumber
        {
            get
            {
                return detailNumberField;
            }
            set
            {
                detailNumberField = value;
            }
        }

        /// <summary>
        /// The name of the view template the view is made with, when the view creator's owner
        /// chooses one itself.
        /// </summary>
        internal string ViewTemplateName { get; set; }

        /// <summary>
        /// ElementId.InvalidElementId when no template matching the record's template name is
        /// found.
        /// </summary>
        internal ElementId ViewTemplateId
        {
            get
            {
                return viewTemplateIdField;
            }
            private set
            {
                viewTemplateIdField = value;
            }
        }

        internal ViewFamilyType ViewType
        {
            get
            {
                return viewTypeField;
            }
            set
            {
                viewTypeField = value;
            }
        }

        private Viewport CreatedViewport
        {
            get
            {
                return createdViewportField;
            }
            set
            {
                createdViewportField = value;
            }
        }

        /// <summary>
        /// A paperHeight almost equal to the first resource value means no height was given. In
        /// that case the crop-box height is used, and if that is also almost equal to a resource
        /// value, the frame Height is used. The centre is offset from Location by Width and the
        /// chosen height, each divided by a resource value, and Z is also read from resources.
        /// </summary>
        internal XYZ ComputeViewCenter(View view, double paperHeight = 0D)
        {
            double? tolerance = null;
            if (NumericExtensions.IsAlmostEqual(paperHeight, ResourceData.ReadDouble(8140), tolerance))
            {
                paperHeight = view.CropBox.Max.Y - view.CropBox.Min.Y;
                if (NumericExtensions.IsAlmostEqual(paperHeight, ResourceData.ReadDouble(8148), tolerance))
                {
                    paperHeight = Height;
                }
            }

            return new XYZ(
                Location.X + Width / ResourceData.ReadDouble(8156),
                Location.Y + paperHeight / ResourceData.ReadDouble(8164),
                ResourceData.ReadDouble(8172));
        }

        /// <summary>
        /// Compares the frame's aspect with the crop box's to choose the side that limits the fit.
        /// Example: Height 2, Width 4 and a crop box 8 wide by 2 tall give 2/4·8 = 4 &gt; 2, so the
        /// ratio is 8/4 = 2, and a view scale of 50 becomes ceil(100) = 100. Width and Height must
        /// be nonzero for the ratio to be finite.
        /// </summary>
        internal int ComputeScalePercent(View view)
        {
            double boxHeight = view.CropBox.Max.Y - view.CropBox.Min.Y;
            double boxWidth = view.CropBox.Max.X - view.CropBox.Min.X;
            var frameRatio = Height / Width * boxWidth > boxHeight
                ? boxWidth / Width
                : boxHeight / Height;
            // Math.Ceiling rounds up, so any fractional result moves to the next whole scale
            // rather than truncating.
            return (int)Math.Ceiling(view.Scale * frameRatio);
        }

        internal virtual void ApplySheetSettings(AnnotationRecord record, Document document)
        {
            // An empty Title or Label falls back to the record's Name through DefaultIfEmpty.
            Title = StringExtensions.DefaultIfEmpty(record.Title, record.Name);
            ViewLabel = StringExtensions.DefaultIfEmpty(record.Label, record.Name);
            Location = record.Start.Point;
            Width = record.End.Point.X - record.Start.Point.X;
            Height = record.End.Point.Y - record.Start.Point.Y;
            ScaleToFit = record.ScaleToFit;
            PlaceOnSheet = record.PlaceOnSheet;
            // The lookup keeps only template views, so a non-template view with the same name is
            // not matched.
            View template = RevitExtensions2.FindByName<View>(document, record.TemplateName,
                candidate => candidate.IsTemplate, ResourceData.ReadInt32(8180) != 0);
            ViewTemplateId = template?.Id ?? ElementId.InvalidElementId;
            // The view family type is found by a name read from a parameter of the record's
            // driving annotation, and null is the default when that parameter gives nothing.
            string typeName = RevitExtensions2.GetParameterValueOrDefault<string>(record.DrivingAnnotation,
                StringResource.ReadString(46542), null, (ParameterScope)ResourceData.ReadInt32(8184));
            ViewType = RevitExtensions2.FindByName<ViewFamilyType>(document, typeName, null,
                ResourceData.ReadInt32(8188) != 0);
        }

        /// <summary>
        /// Without an existing viewPort, this returns early when the view cannot be added to the
        /// sheet or its crop box has no height. Otherwise every model change happens inside one
        /// Transact call, and the resource-read result is returned after that call.
        /// </summary>
        public bool TryPlaceView(ViewSheet viewSheet, View view, ElementId viewportTypeId,
            Viewport viewPort = null)
        {
            double? tolerance = null;
            Logger2.Instance.LogInfo(string.Format(StringResource.ReadString(46561), Title));
            Document document = view.Document;
            if (viewPort == null &&
                (!Viewport.CanAddViewToSheet(document, viewSheet.Id, view.Id) ||
                 NumericExtensions.IsAlmostEqual(view.CropBox.Max.Y, view.CropBox.Min.Y, tolerance)))
            {
                Logger2.Instance.LogInfo(StringResource.ReadString(46600));
                return ResourceData.ReadInt32(8192) != 0;
            }

            RevitExtensions2.Transact(document, StringResource.ReadString(46629), () =>
            {
                Logger2.Instance.LogInfo(string.Format(StringResource.ReadString(2839),
                    StringResource.ReadString(375600), ScaleToFit));
                // Scaling to fit needs a viewport first, so one is added here when the caller
                // passed none; the new scale is applied only when it exceeds the threshold read
                // from resources.
                if (ScaleToFit)
                {
                    if (viewPort == null)
                    {
                        viewPort = AddViewport(viewSheet, view, viewportTypeId);
                    }

                    int scale = ComputeScalePercent(view);
                    if (scale > ResourceData.ReadInt32(99336))
                    {
                        view.Scale = scale;
                    }
                }

                if (viewPort != null)
                {
                    RevitExtensions2.CollectDependentIds(viewPort);
                }

                Logger2.Instance.LogInfo(string.Format(StringResource.ReadString(2839),
                    StringResource.ReadString(375621), view.Scale));
                if (PlaceOnSheet)
                {
                    // The viewport stored here is the one MoveViewportToCenter later moves. The
                    // label parameter is addressed by a numeric id read from resources and passed
                    // as a string.
                    CreatedViewport = CreateViewport(ResourceData.ReadInt32(99340) != 0, viewSheet.Id, view,
                        viewportTypeId);
                    if (!StringExtensions.IsNullOrEmpty(ViewLabel))
                    {
                        int parameterId = ResourceData.ReadInt32(99344);
                        RevitExtensions2.SetParameterValue(CreatedViewport, parameterId.ToString(), ViewLabel,
                            ResourceData.ReadInt32(99348) != 0, (ParameterScope)ResourceData.ReadInt32(99352));
                    }
                }
                else
                {
                    // When the view is not placed on the sheet, the Title goes onto a parameter of
                    // the view itself instead of a viewport.
                    int parameterId = ResourceData.ReadInt32(99356);
                    RevitExtensions2.SetParameterValue(view, parameterId.ToString(), Title,
                        ResourceData.ReadInt32(99360) != 0, (ParameterScope)ResourceData.ReadInt32(99364));
                }
            });
            return ResourceData.ReadInt32(8196) != 0;
        }

        /// <summary>
        /// The viewport is captured by the closure and created inside Transact, so it is still null
        /// on return if the action does not run. When replaceExisting is set, a valid
        /// viewportTypeId changes the type and Title is written to a parameter.
        /// </summary>
        private Viewport CreateViewport(bool replaceExisting, ElementId sheetId, View view, ElementId viewportTypeId)
        {
            Viewport viewport = null;
            RevitExtensions2.Transact(view.Document,
                string.Format(StringResource.ReadString(46672), view.Name),
                () =>
                {
                    viewport = Viewport.Create(view.Document, sheetId, view.Id,
                        ComputeViewCenter(view, ResourceData.ReadDouble(99368)));
                    if (replaceExisting)
                    {
                        if (RevitExtensions2.IsValid(viewportTypeId))
                        {
                            viewport.ChangeTypeId(viewportTypeId);
                        }

                        int parameterId = ResourceData.ReadInt32(99376);
                        RevitExtensions2.SetParameterValue(viewport, parameterId.ToString(), Title,
                            ResourceData.ReadInt32(99380) != 0, (ParameterScope)ResourceData.ReadInt32(99384));
                    }
                });
            return viewport;
        }

        public Viewport AddViewport(ViewSheet viewSheet, View view, ElementId viewportTypeId)
        {
            return CreateViewport(ResourceData.ReadInt32(8200) != 0, viewSheet.Id, view, viewportTypeId);
        }

        /// <summary>
        /// Recomputes the centre from the viewport's own view, using the frame values set by
        /// ApplySheetSettings, and moves the viewport box there.
        /// </summary>
        public void MoveViewportToCenter()
        {
            if (CreatedViewport == null)
            {
                return;
            }

            CreatedViewport.GetBoxCenter();
            XYZ xyz = ComputeViewCenter(
                ViewCaster.CastToView(CreatedViewport.Document.GetElement(CreatedViewport.ViewId)),
                ResourceData.ReadDouble(8204));
            CreatedViewport.SetBoxCenter(xyz);
        }

        /// <summary>
        /// Collects the element ids visible in the view in one crop-box visibility state, then
        /// flips the state and regenerates. The first element found that was not in the earlier set
        /// is the one whose presence follows the toggle. Regenerating after each change makes the
        /// collectors see the new state.
        /// </summary>
        internal static void PlaceTitleLine(View view, double ucInteriorHeight,
            Line outline = null)
        {
            Document document = view.Document;
            view.CropBoxVisible = ResourceData.ReadInt32(8212) != 0;
            document.Regenerate();
            ICollection<ElementId> collection = new FilteredElementCollector(document, view.Id).ToElementIds();
            view.CropBoxVisible = ResourceData.ReadInt32(8216) != 0;
            document.Regenerate();
            Element element = new FilteredElementCollector(document, view.Id).Excluding(collection).FirstElement();
            if (element == null)
            {
                return;
            }

            // With no outline given, a vertical line one unit long along Z is built through a
            // point scaled from the crop box's Min plus Max.
            if (outline == null)
            {
                BoundingBoxXYZ boundingBoxXYZ = view.CropBox;
                XYZ xyz = ResourceData.ReadDouble(8220) * (boundingBoxXYZ.Min + boundingBoxXYZ.Max);
                outline = Line.CreateBound(xyz, xyz + XYZ.BasisZ);
            }

            CropRegionShaper.ApplyTitleLine(element, outline, ucInteriorHeight);
        }

        private static (Element element, TransformedBox box, double area)[] GetElementBoxes(Document document)
        {
            View3D threeDView = RevitExtensions2.FindView3D(document, null, ResourceData.ReadInt32(8228) != 0);
            return RevitExtensions2.GetCategoryElements(document).Select(element =>
            {
                Line[] lines = RevitExtensions2.GetVisibleGeometry(element, threeDView,
                    ResourceData.ReadInt32(99388) != 0).Cast<Line>().ToArray();
                double minElevation = lines.Min(line => line.Origin.Z);
                Line[] baseLines = lines
                    .Where(line => NumericExtensions.IsAlmostEqual(line.Origin.Z, minElevation,
                        GeometryTolerance.Value))
                    .Where(line => NumericExtensions.IsAlmostEqual(line.Direction.Z, ResourceData.ReadDouble(99320),
                        GeometryTolerance.Value))
                    .ToArray();
                double height = lines.First(line =>
                    RevitExtensions2.IsParallelTo(line.Direction, XYZ.BasisZ, ResourceData.ReadDouble(99328))).Length;
                double[] lengths = baseLines.Select(line => line.Length).ToArray();
                double area = lengths.Max() * lengths.Min();
                return (element, CreateElementBox(baseLines, height), area);
            }).ToArray();
        }

        /// <summary>
        /// Keeps the elements whose box exists and contains the target and orders them by base area
        /// with OrderByKey. It returns the first element, or null when no box contains the target.
        /// </summary>
        public static Element FindElementBounds(Document document, TransformedBox target)
        {
            var matches = GetElementBoxes(document)
                .Where(bounds => bounds.box != null && bounds.box.Contains(target));
            return SequenceIterators.OrderByKey(matches, bounds => bounds.area)
                .Select(bounds => bounds.element)
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns null unless the base-line count matches the value read from resources. The
        /// direction of the first line after ordering by length is the anchor, and the lines
        /// parallel to it are the frame lines, whose count is also checked.
        /// </summary>
        private static TransformedBox CreateElementBox(Line[] lines, double height)
        {
            if (lines.Length != ResourceData.ReadInt32(8232))
            {
                return null;
            }

            XYZ anchor = SequenceIterators.FirstItem(SequenceIterators.OrderByKey(lines, line => line.Length))
                .Direction;
            Line[] frameLines = lines
                .Where(line => RevitExtensions2.IsParallelTo(line.Direction, anchor, ResourceData.ReadDouble(99392)))
                .ToArray();
            if (frameLines.Length != ResourceData.ReadInt32(8236))
            {
                return null;
            }

            // Lines are filtered on whether their parallel test against the anchor, as 1 or 0,
            // equals a resource value. One frame line's origin is projected onto each of them to
            // get corner points, and those corners are projected onto another frame line.
            IEnumerable<XYZ> corners = lines
                .Where(line => (RevitExtensions2.IsParallelTo(line.Direction, anchor,
                    ResourceData.ReadDouble(99400)) ? 1 : 0) == ResourceData.ReadInt32(99408))
                .Select(line => IntersectPoint(frameLines[ResourceData.ReadInt32(99412)].Origin, line));
            IEnumerable<XYZ> projected = corners
                .Select(point => IntersectPoint(point, frameLines[ResourceData.ReadInt32(99416)]));
            XYZ[] points = EnumerableExtensions.AppendItem(
                EnumerableExtensions.AppendItem(corners, projected.First()), projected.Last()).ToArray();
            // The box's local frame starts at one of the points, and its X and Y axes are
            // normalized differences between points. BasisZ keeps the translation's default Z
            // axis, so the height stays vertical.
            Transform transform = Transform.CreateTranslation(points[ResourceData.ReadInt32(8240)]);
            transform.BasisX = (points[ResourceData.ReadInt32(8244)] - points[ResourceData.ReadInt32(8248)]).Normalize();
            transform.BasisY = (points[ResourceData.ReadInt32(8252)] - points[ResourceData.ReadInt32(8256)]).Normalize();
            // Mapping the points into the local frame lets the box extents be plain minimum and
            // maximum X and Y, while Z runs from a resource base value up to that value plus the
            // element height.
            XYZ[] localPoints = points.Select(transform.Inverse.OfPoint).ToArray();
            double maxX = localPoints.Max(point => point.X);
            double maxY = localPoints.Max(point => point.Y);
            double minX = localPoints.Min(point => point.X);
            double minY = localPoints.Min(point => point.Y);
            double bottom = ResourceData.ReadDouble(8260);
            double top = bottom + height;
            return new TransformedBox(transform, new XYZ(maxX, maxY, top), new XYZ(minX, minY, bottom));
        }

        /// <summary>
        /// Returns the point on the line nearest to the given point through Line.Project, or null
        /// when Project gives no result.
        /// </summary>
        internal static XYZ IntersectPoint(XYZ point, Line line)
        {
            IntersectionResult result = line.Project(point);
            if (result == null)
            {
                return null;
            }

            return result.XYZPoint;
        }
    }
}
