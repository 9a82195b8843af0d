// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class View : Element
    {
        private readonly HashSet<ElementId> hidden = new HashSet<ElementId>();

        /// <summary>
        /// ViewType has a setter in this stub, while Revit's View.ViewType can only be read.
        /// </summary>
        public ViewType ViewType { get; set; } = ViewType.Undefined;

        public int Scale { get; set; } = 100;

        /// <summary>
        /// IsTemplate is settable here but read-only in Revit.
        /// </summary>
        public bool IsTemplate { get; set; }

        public ElementId ViewTemplateId { get; set; } = ElementId.InvalidElementId;

        /// <summary>
        /// Origin and the three direction properties below can be set in this stub, while in Revit
        /// a view's Origin, RightDirection, UpDirection and ViewDirection can only be read.
        /// </summary>
        public XYZ Origin { get; set; } = XYZ.Zero;

        public XYZ RightDirection { get; set; } = XYZ.BasisX;

        public XYZ UpDirection { get; set; } = XYZ.BasisY;

        public XYZ ViewDirection { get; set; } = XYZ.BasisZ;

        public SketchPlane SketchPlane { get; set; }

        /// <summary>Whether the view shows its work plane (set by <see cref="ShowActiveWorkPlane"/>).</summary>
        public bool IsActiveWorkPlaneShown { get; private set; }

        public void ShowActiveWorkPlane() => IsActiveWorkPlaneShown = true;

        public BoundingBoxXYZ CropBox { get; set; } = new BoundingBoxXYZ();

        public bool CropBoxActive { get; set; }

        public bool CropBoxVisible { get; set; }

        /// <summary>
        /// GenLevel is settable here, but Revit only lets it be read.
        /// </summary>
        public Level GenLevel { get; set; }

        private readonly Dictionary<ElementId, OverrideGraphicSettings> overrides = new Dictionary<ElementId, OverrideGraphicSettings>();

        private readonly HashSet<ElementId> isolated = new HashSet<ElementId>();
        private TemporaryViewMode? temporaryMode;

        public bool IsHidden(ElementId id) => hidden.Contains(id) || (temporaryMode == TemporaryViewMode.TemporaryHideIsolate && isolated.Count > 0 && !isolated.Contains(id));

        public ElementId AssociatedAssemblyInstanceId { get; set; } = ElementId.InvalidElementId;

        /// <summary>Views other than schedules' internal kinds, browsers and templates print.</summary>
        public bool CanBePrinted => !IsTemplate && ViewType != ViewType.Undefined && ViewType != ViewType.ProjectBrowser && ViewType != ViewType.SystemBrowser && ViewType != ViewType.Internal;

        public bool IsInTemporaryViewMode(TemporaryViewMode mode) => temporaryMode == mode;

        public bool IsTemporaryHideIsolateActive() => temporaryMode == TemporaryViewMode.TemporaryHideIsolate;

        private readonly Dictionary<WorksetId, WorksetVisibility> worksetVisibility = new Dictionary<WorksetId, WorksetVisibility>();

        public void SetWorksetVisibility(WorksetId worksetId, WorksetVisibility visible) => worksetVisibility[worksetId] = visible;

        public void EnableTemporaryViewMode(TemporaryViewMode mode) => temporaryMode = mode;

        public void DisableTemporaryViewMode(TemporaryViewMode mode)
        {
            if (temporaryMode == mode)
            {
                temporaryMode = null;
                isolated.Clear();
            }
        }

        /// <summary>Shows only the given elements until the temporary mode is turned off.</summary>
        public void IsolateElementsTemporary(ICollection<ElementId> elementIds)
        {
            isolated.Clear();
            isolated.UnionWith(elementIds);
            temporaryMode = TemporaryViewMode.TemporaryHideIsolate;
        }

        /// <summary>Copies the values of the template's parameters onto the same parameters of this view.</summary>
        public void ApplyViewTemplateParameters(View viewTemplate)
        {
            if (viewTemplate == null)
            {
                return;
            }

            foreach (Parameter source in viewTemplate.Parameters)
            {
                Parameter target = get_Parameter(source.Definition);
                if (target == null || target.IsReadOnly || !source.HasValue)
                {
                    continue;
                }

                switch (source.StorageType)
                {
                    case StorageType.Integer:
                        target.Set(source.AsInteger());
                        break;
                    case StorageType.Double:
                        target.Set(source.AsDouble());
                        break;
                    case StorageType.String:
                        target.Set(source.AsString());
                        break;
                    case StorageType.ElementId:
                        target.Set(source.AsElementId());
                        break;
                }
            }
        }

        public OverrideGraphicSettings GetElementOverrides(ElementId elementId) => overrides.TryGetValue(elementId, out OverrideGraphicSettings settings) ? settings : new OverrideGraphicSettings();

        public void SetElementOverrides(ElementId elementId, OverrideGraphicSettings overrideGraphicSettings) => overrides[elementId] = overrideGraphicSettings;

        public void HideElements(ICollection<ElementId> elementIds) => hidden.UnionWith(elementIds);

        public void UnhideElements(ICollection<ElementId> elementIds) => hidden.ExceptWith(elementIds);
    }

    public enum ViewType
    {
        Undefined = 0,
        FloorPlan = 1,
        Elevation = 5,
        Section = 6,
        Detail = 7,
        ThreeD = 8,
        Schedule = 9,
        DrawingSheet = 11,
        ProjectBrowser = 14,
        SystemBrowser = 15,
        Internal = 23,
    }

    /// <summary>
    /// This enum is empty in the stub, unlike Revit's, which has Visible, Hidden and
    /// UseGlobalSetting.
    /// </summary>
    public enum WorksetVisibility
    {
    }

    public enum TemporaryViewMode
    {
        TemporaryHideIsolate = 1,
    }

    /// <summary>
    /// Only Undefined is defined here, while Revit's enum also has Coarse, Medium and Fine.
    /// </summary>
    public enum ViewDetailLevel
    {
        Undefined = 0,
    }
}
