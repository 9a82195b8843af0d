// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>The eye position and the up and forward directions of a 3D view.</summary>
    public class ViewOrientation3D
    {
        public ViewOrientation3D(XYZ eyePosition, XYZ upDirection, XYZ forwardDirection)
        {
            EyePosition = eyePosition;
            UpDirection = upDirection;
            ForwardDirection = forwardDirection;
        }

        public XYZ EyePosition { get; set; }

        public XYZ UpDirection { get; set; }

        public XYZ ForwardDirection { get; set; }
    }

    public class View3D : View
    {
        /// <summary>
        /// IsPerspective has a setter here, but in Revit it is read-only.
        /// </summary>
        public bool IsPerspective { get; set; }

        public bool IsSectionBoxActive { get; set; }

        public bool IsLocked { get; private set; }

        public void SaveOrientationAndLock() => IsLocked = true;

        public BoundingBoxXYZ SectionBox { get; set; }

        public BoundingBoxXYZ GetSectionBox() => SectionBox;

        /// <summary>Turns the view to look along the forward direction from the eye, with the up direction up.</summary>
        public void SetOrientation(ViewOrientation3D newViewOrientation3D)
        {
            ViewDirection = newViewOrientation3D.ForwardDirection.Negate();
            UpDirection = newViewOrientation3D.UpDirection;
            RightDirection = UpDirection.CrossProduct(ViewDirection);
            Origin = newViewOrientation3D.EyePosition;
        }

        public ViewOrientation3D GetOrientation() => new ViewOrientation3D(Origin, UpDirection, ViewDirection.Negate());

        /// <summary>
        /// A null box here turns the section box off, while Revit throws for a null argument.
        /// </summary>
        public void SetSectionBox(BoundingBoxXYZ boundingBox)
        {
            SectionBox = boundingBox;
            IsSectionBoxActive = boundingBox != null;
        }

        public static View3D CreateIsometric(Document document, ElementId viewFamilyTypeId) =>
            Create<View3D>(document, viewFamilyTypeId, ViewType.ThreeD, v => v.ViewDirection = new XYZ(-1, 1, -1).Normalize());

        /// <summary>
        /// Neither the type id nor its view family is checked here, while Revit's view creation
        /// methods throw unless the id names a view family type of the matching family. The name is
        /// built from the view type and the new id, which is not how Revit names new views.
        /// </summary>
        internal static T Create<T>(Document document, ElementId viewFamilyTypeId, ViewType viewType, Action<T> setUp)
            where T : View, new()
        {
            var view = new T { ViewType = viewType, TypeId = viewFamilyTypeId };
            setUp?.Invoke(view);
            document.AddElement(view);
            view.Name = viewType + " " + view.Id;
            return view;
        }
    }

    public class ViewSection : View
    {
        /// <summary>A section looking along the box's -Z, with the box's frame as the view's.</summary>
        public static ViewSection CreateSection(Document document, ElementId viewFamilyTypeId, BoundingBoxXYZ sectionBox) => Create(document, viewFamilyTypeId, sectionBox, ViewType.Section);

        public static ViewSection CreateDetail(Document document, ElementId viewFamilyTypeId, BoundingBoxXYZ sectionBox) => Create(document, viewFamilyTypeId, sectionBox, ViewType.Detail);

        private static ViewSection Create(Document document, ElementId viewFamilyTypeId, BoundingBoxXYZ sectionBox, ViewType viewType) =>
            View3D.Create<ViewSection>(document, viewFamilyTypeId, viewType, v =>
            {
                v.CropBox = sectionBox;
                v.CropBoxActive = true;
                v.Origin = sectionBox.Transform.Origin;
                v.RightDirection = sectionBox.Transform.BasisX;
                v.UpDirection = sectionBox.Transform.BasisY;
                v.ViewDirection = sectionBox.Transform.BasisZ;
            });
    }

    public class ViewPlan : View
    {
        public PlanViewRange ViewRange { get; set; } = new PlanViewRange();

        public PlanViewRange GetViewRange() => ViewRange;

        public void SetViewRange(PlanViewRange newViewRange) => ViewRange = newViewRange;

        /// <summary>
        /// A level id that names no level leaves GenLevel null here, while Revit throws.
        /// </summary>
        public static ViewPlan Create(Document document, ElementId viewFamilyTypeId, ElementId levelId) =>
            View3D.Create<ViewPlan>(document, viewFamilyTypeId, ViewType.FloorPlan, v => v.GenLevel = document.GetElement(levelId) as Level);
    }

    public class ViewSheet : View
    {
        private readonly List<ElementId> viewports = new List<ElementId>();

        /// <summary>
        /// New sheets keep an empty number in this stub, while Revit gives each new sheet a unique
        /// number.
        /// </summary>
        public string SheetNumber { get; set; } = string.Empty;

        public ICollection<ElementId> GetAllViewports() => viewports.Where(id => Document?.GetElement(id) != null).ToList();

        internal void AddViewport(ElementId viewportId) => viewports.Add(viewportId);

        /// <summary>A sheet with an instance of the title block type placed on it (owned by the sheet), when the id is a family symbol's.</summary>
        public static ViewSheet Create(Document document, ElementId titleBlockTypeId)
        {
            ViewSheet sheet = View3D.Create<ViewSheet>(document, ElementId.InvalidElementId, ViewType.DrawingSheet, null);
            // Any family symbol is placed as the title block, with no check of its category. Revit
            // throws for an id that is valid but is not a title block type.
            if (document.GetElement(titleBlockTypeId) is FamilySymbol titleBlockType)
            {
                document.Add(new FamilyInstance { Symbol = titleBlockType, Category = titleBlockType.Category, Name = titleBlockType.Name, Location = new LocationPoint(XYZ.Zero), OwnerViewId = sheet.Id });
            }

            return sheet;
        }
    }

    public class Viewport : Element
    {
        public ElementId SheetId { get; internal set; } = ElementId.InvalidElementId;

        public ElementId ViewId { get; internal set; } = ElementId.InvalidElementId;

        public XYZ Center { get; private set; } = XYZ.Zero;

        public XYZ GetBoxCenter() => Center;

        public void SetBoxCenter(XYZ newCenterPoint) => Center = newCenterPoint;

        /// <summary>A view goes on a sheet once, and a view other than a schedule or legend only on one sheet.</summary>
        public static bool CanAddViewToSheet(Document document, ElementId viewSheetId, ElementId viewId) =>
            document.GetElement(viewSheetId) is ViewSheet && document.GetElement(viewId) is View view && !(view is ViewSheet) && !view.IsTemplate
            && !document.Elements.OfType<Viewport>().Any(v => v.ViewId == viewId);

        /// <summary>
        /// The check it calls refuses any view already in a viewport, legends included, and lets
        /// schedules through. Revit allows a legend on several sheets and keeps schedules out of
        /// viewports.
        /// </summary>
        public static Viewport Create(Document document, ElementId viewSheetId, ElementId viewId, XYZ point)
        {
            if (!CanAddViewToSheet(document, viewSheetId, viewId))
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("The view cannot be added to the sheet.");
            }

            var viewport = new Viewport { SheetId = viewSheetId, ViewId = viewId, Center = point, OwnerViewId = viewSheetId };
            document.AddElement(viewport);
            ((ViewSheet)document.GetElement(viewSheetId)).AddViewport(viewport.Id);
            return viewport;
        }
    }

    public class ViewFamilyType : ElementType
    {
        public ViewFamily ViewFamily { get; set; } = ViewFamily.Invalid;

        public ElementId DefaultTemplateId { get; set; } = ElementId.InvalidElementId;
    }

    /// <summary>
    /// Only three members are defined here, while Revit's ViewFamily has many more, such as
    /// FloorPlan and Elevation.
    /// </summary>
    public enum ViewFamily
    {
        Invalid = 0,
        ThreeDimensional = 1,
        Section = 2,
    }

    public class ElevationMarker : Element
    {
        private readonly Dictionary<int, ElementId> views = new Dictionary<int, ElementId>();

        private bool IsAvailableIndex(int index) => index >= 0 && index < 4 && !views.ContainsKey(index);

        /// <summary>An elevation looking toward the marker from one of its four sides (index 0 to 3, a quarter turn each).</summary>
        public ViewSection CreateElevation(Document document, ElementId viewPlanId, int index)
        {
            // viewPlanId is ignored in this stub, while Revit throws unless it names a suitable
            // plan view.
            if (!IsAvailableIndex(index))
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("The index is not free on the marker.", nameof(index));
            }

            XYZ centre = (Location as LocationPoint)?.Point ?? XYZ.Zero;
            double angle = index * Math.PI / 2;
            XYZ direction = new XYZ(Math.Cos(angle), Math.Sin(angle), 0);
            ViewSection view = View3D.Create<ViewSection>(document, TypeId, ViewType.Elevation, v =>
            {
                v.Origin = centre;
                v.ViewDirection = direction;
                v.UpDirection = XYZ.BasisZ;
                v.RightDirection = XYZ.BasisZ.CrossProduct(direction);
                v.Scale = Scale;
            });
            views[index] = view.Id;
            return view;
        }

        internal int Scale { get; set; } = 100;

        public static ElevationMarker CreateElevationMarker(Document document, ElementId viewFamilyTypeId, XYZ origin, int initialViewScale) =>
            document.Add(new ElevationMarker { TypeId = viewFamilyTypeId, Location = new LocationPoint(origin), Scale = initialViewScale });
    }

    public class PlanViewRange
    {
        private readonly Dictionary<PlanViewPlane, (ElementId levelId, double offset)> planes = new Dictionary<PlanViewPlane, (ElementId, double)>();

        public ElementId GetLevelId(PlanViewPlane plane) => planes.TryGetValue(plane, out var p) ? p.levelId : ElementId.InvalidElementId;

        public double GetOffset(PlanViewPlane plane) => planes.TryGetValue(plane, out var p) ? p.offset : 0.0;

        public void SetLevelId(PlanViewPlane plane, ElementId levelId) => planes[plane] = (levelId, GetOffset(plane));

        public void SetOffset(PlanViewPlane plane, double offset) => planes[plane] = (GetLevelId(plane), offset);
    }

    public enum PlanViewPlane
    {
    }

    public class ScheduleSheetInstance : Element
    {
        public ElementId ScheduleId { get; set; } = ElementId.InvalidElementId;

        public XYZ Point { get; set; } = XYZ.Zero;

        /// <summary>
        /// No check is made that scheduleId names a schedule or that viewSheetId names a sheet,
        /// while Revit throws for either.
        /// </summary>
        public static ScheduleSheetInstance Create(Document document, ElementId viewSheetId, ElementId scheduleId, XYZ origin) =>
            document.Add(new ScheduleSheetInstance { ScheduleId = scheduleId, Point = origin, OwnerViewId = viewSheetId });
    }

    public class ViewSet : APIList<View>
    {
        /// <summary>
        /// Insert always appends and returns true, even for a view already present. Revit's ViewSet
        /// returns false when the view is already in it.
        /// </summary>
        public bool Insert(View view)
        {
            Append(view);
            return true;
        }

        public bool Contains(View view) => this.Cast<View>().Contains(view);
    }

    public class ViewSheetSet : Element, IViewSheetSet
    {
        public ViewSet Views { get; set; } = new ViewSet();
    }

    public class OverrideGraphicSettings
    {
        public Color ProjectionLineColor { get; private set; } = Color.InvalidColorValue;

        public Color CutLineColor { get; private set; } = Color.InvalidColorValue;

        private readonly Dictionary<string, object> patterns = new Dictionary<string, object>();

        public bool Halftone { get; private set; }

        public int Transparency { get; private set; }

        public OverrideGraphicSettings SetProjectionLineColor(Color color)
        {
            ProjectionLineColor = color;
            return this;
        }

        public OverrideGraphicSettings SetCutLineColor(Color color)
        {
            CutLineColor = color;
            return this;
        }

        public OverrideGraphicSettings SetHalftone(bool halftone)
        {
            Halftone = halftone;
            return this;
        }

        public OverrideGraphicSettings SetSurfaceForegroundPatternVisible(bool value)
        {
            patterns["SurfaceForegroundVisible"] = value;
            return this;
        }

        public OverrideGraphicSettings SetSurfaceForegroundPatternId(ElementId value)
        {
            patterns["SurfaceForegroundId"] = value;
            return this;
        }

        public OverrideGraphicSettings SetSurfaceForegroundPatternColor(Color value)
        {
            patterns["SurfaceForegroundColor"] = value;
            return this;
        }

        public OverrideGraphicSettings SetSurfaceBackgroundPatternVisible(bool value)
        {
            patterns["SurfaceBackgroundVisible"] = value;
            return this;
        }

        public OverrideGraphicSettings SetSurfaceBackgroundPatternId(ElementId value)
        {
            patterns["SurfaceBackgroundId"] = value;
            return this;
        }

        public OverrideGraphicSettings SetSurfaceBackgroundPatternColor(Color value)
        {
            patterns["SurfaceBackgroundColor"] = value;
            return this;
        }

        public OverrideGraphicSettings SetCutForegroundPatternVisible(bool value)
        {
            patterns["CutForegroundVisible"] = value;
            return this;
        }

        public OverrideGraphicSettings SetCutForegroundPatternId(ElementId value)
        {
            patterns["CutForegroundId"] = value;
            return this;
        }

        public OverrideGraphicSettings SetCutForegroundPatternColor(Color value)
        {
            patterns["CutForegroundColor"] = value;
            return this;
        }

        public OverrideGraphicSettings SetCutBackgroundPatternVisible(bool value)
        {
            patterns["CutBackgroundVisible"] = value;
            return this;
        }

        public OverrideGraphicSettings SetCutBackgroundPatternId(ElementId value)
        {
            patterns["CutBackgroundId"] = value;
            return this;
        }

        public OverrideGraphicSettings SetCutBackgroundPatternColor(Color value)
        {
            patterns["CutBackgroundColor"] = value;
            return this;
        }

        internal object GetPattern(string name) => patterns.TryGetValue(name, out object value) ? value : null;

        /// <summary>
        /// Any integer is accepted here, while Revit throws for a transparency outside 0 to 100.
        /// </summary>
        public OverrideGraphicSettings SetSurfaceTransparency(int transparency)
        {
            Transparency = transparency;
            return this;
        }
    }

    public class Color
    {
        public Color(byte red, byte green, byte blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
            IsValid = true;
        }

        private Color()
        {
        }

        public static Color InvalidColorValue => new Color();

        public byte Red { get; }

        public byte Green { get; }

        public byte Blue { get; }

        public bool IsValid { get; }
    }
}
