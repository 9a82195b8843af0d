// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>An element of a document. The document's store sets Document and Id when the element is added.</summary>
    public class Element : IDisposable
    {
        private string name = string.Empty;
        private string uniqueId;
        private Location location;

        public Document Document { get; internal set; }

        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;

        public virtual string Name
        {
            get => name;
            set => name = value ?? string.Empty;
        }

        /// <summary>A stable id made from a Guid and the element id once the element is in a document (empty before).</summary>
        public string UniqueId
        {
            get => uniqueId ?? (Id == ElementId.InvalidElementId ? string.Empty : (uniqueId = Guid.NewGuid().ToString() + "-" + Id.Value.ToString("x8")));
            set => uniqueId = value;
        }

        public Category Category { get; set; }

        public Location Location
        {
            get => location;
            set
            {
                Location old = location;
                location = value;
                OnLocationChanged(old, value);
            }
        }

        /// <summary>Called when the element is given another location (kinds whose parts follow the location watch it here).</summary>
        internal virtual void OnLocationChanged(Location oldLocation, Location newLocation)
        {
        }

        public ElementId LevelId { get; set; } = ElementId.InvalidElementId;

        public ElementId OwnerViewId { get; set; } = ElementId.InvalidElementId;

        /// <summary>The phase the element was created in; invalid for elements without phases.</summary>
        public ElementId CreatedPhaseId { get; set; } = ElementId.InvalidElementId;

        /// <summary>The phase the element is demolished in; invalid while it is not demolished.</summary>
        public ElementId DemolishedPhaseId { get; set; } = ElementId.InvalidElementId;

        public ElementId GroupId { get; set; } = ElementId.InvalidElementId;

        public ElementId AssemblyInstanceId { get; set; } = ElementId.InvalidElementId;

        public ElementId TypeId { get; set; } = ElementId.InvalidElementId;

        public bool Pinned { get; set; }

        public WorksetId WorksetId { get; set; } = WorksetId.InvalidWorksetId;

        public bool IsHidden(View view) => view != null && view.IsHidden(Id);

        /// <summary>Model elements can be hidden in a view; types and the view's own elements of other views cannot.</summary>
        public bool CanBeHidden(View view) => view != null && !(this is ElementType) && !(this is View) && (OwnerViewId == ElementId.InvalidElementId || OwnerViewId == view.Id);

        /// <summary>This element and the elements that depend on it: owned by it as a view, hosted by it, nested in it, members of it.</summary>
        public IList<ElementId> GetDependentElements(ElementFilter filter)
        {
            var dependents = new List<Element> { this };
            if (Document != null)
            {
                dependents.AddRange(Document.Elements.Where(e => e != this && (e.OwnerViewId == Id || e.GroupId == Id || e.AssemblyInstanceId == Id
                    || (e is FamilyInstance f && (f.Host?.Id == Id || f.SuperComponent?.Id == Id)))));
            }

            return dependents.Where(e => filter == null || filter.PassesFilter(e)).Select(e => e.Id).ToList();
        }

        public bool IsValidObject => Document == null || Document.ContainsElement(this);

        public ParameterSet Parameters { get; private set; } = new ParameterSet();

        public ElementId GetTypeId() => TypeId;

        public virtual void ChangeTypeId(ElementId typeId) => TypeId = typeId;

        public Parameter get_Parameter(BuiltInParameter parameterId) =>
            Parameters.Cast<Parameter>().FirstOrDefault(p => p.Definition is InternalDefinition d && d.BuiltInParameter == parameterId && parameterId != BuiltInParameter.INVALID);

        public Parameter get_Parameter(Guid guid) => Parameters.Cast<Parameter>().FirstOrDefault(p => p.IsShared && p.GUID == guid);

        public Parameter get_Parameter(Definition definition) => Parameters.Cast<Parameter>().FirstOrDefault(p => ReferenceEquals(p.Definition, definition) || (p.Definition != null && definition != null && p.Definition.Name == definition.Name));

        public Parameter LookupParameter(string name) => Parameters.Cast<Parameter>().FirstOrDefault(p => p.Definition?.Name == name);

        public IList<Parameter> GetParameters(string name) => Parameters.Cast<Parameter>().Where(p => p.Definition?.Name == name).ToList();

        public Parameter GetParameter(ForgeTypeId parameterTypeId) => Parameters.Cast<Parameter>().FirstOrDefault(p => p.Definition?.GetDataType() == parameterTypeId);

        /// <summary>Adds a parameter to this element (the way the stand-in's hosts and element-creating calls give elements their parameters).</summary>
        public Parameter AddParameter(Parameter parameter)
        {
            parameter.Element = this;
            Parameters.Insert(parameter);
            return parameter;
        }

        public BoundingBoxXYZ BoundingBox { get; set; }

        public virtual BoundingBoxXYZ get_BoundingBox(View view) => BoundingBox;

        public GeometryElement Geometry { get; set; }

        public virtual GeometryElement get_Geometry(Options options) => Geometry;

        /// <summary>The curve, point or face of the element's geometry (solids' faces included) the reference was taken from; null when none.</summary>
        public GeometryObject GetGeometryObjectFromReference(Reference reference)
        {
            foreach (GeometryObject item in Geometry ?? new GeometryElement(System.Linq.Enumerable.Empty<GeometryObject>()))
            {
                if ((item as Curve)?.Reference == reference || (item as Point)?.Reference == reference || (item as Face)?.Reference == reference)
                {
                    return item;
                }
                if (item is Solid solid)
                {
                    foreach (Face face in solid.Faces)
                    {
                        if (face.Reference == reference)
                        {
                            return face;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>A copy outside any document, with its own parameters and location.</summary>
        internal virtual Element CopyElement()
        {
            var copy = (Element)MemberwiseClone();
            copy.Document = null;
            copy.Id = ElementId.InvalidElementId;
            copy.uniqueId = null;
            copy.Parameters = new ParameterSet();
            foreach (Parameter parameter in Parameters)
            {
                copy.AddParameter(parameter.Copy());
            }

            if (Location is LocationPoint point)
            {
                copy.Location = new LocationPoint(point.Point) { Rotation = point.Rotation };
            }
            else if (Location is LocationCurve curve)
            {
                copy.Location = new LocationCurve(curve.Curve);
            }

            return copy;
        }

        public Autodesk.Revit.DB.ExtensibleStorage.Entity GetEntity(Autodesk.Revit.DB.ExtensibleStorage.Schema schema) => Autodesk.Revit.DB.ExtensibleStorage.EntityStore.Get(this, schema);

        public void SetEntity(Autodesk.Revit.DB.ExtensibleStorage.Entity entity) => Autodesk.Revit.DB.ExtensibleStorage.EntityStore.Set(this, entity);

        public bool DeleteEntity(Autodesk.Revit.DB.ExtensibleStorage.Schema schema) => Autodesk.Revit.DB.ExtensibleStorage.EntityStore.Delete(this, schema);

        public static ChangeType GetChangeTypeAny() => new ChangeType("Any");

        public static ChangeType GetChangeTypeElementAddition() => new ChangeType("ElementAddition");

        public static ChangeType GetChangeTypeElementDeletion() => new ChangeType("ElementDeletion");

        public static ChangeType GetChangeTypeGeometry() => new ChangeType("Geometry");

        public void Dispose()
        {
        }
    }
}
