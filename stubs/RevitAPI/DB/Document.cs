// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>A store of elements by id. Adding an element gives it its id and sets its Document.</summary>
    public class Document : IDisposable
    {
        private readonly Dictionary<ElementId, Element> elements = new Dictionary<ElementId, Element>();
        private long nextId = 1;
        private PrintManager printManager;
        private Autodesk.Revit.Creation.Document create;
        private ProjectInfo projectInformation;
        private ProjectLocation activeProjectLocation;
        private readonly Dictionary<ElementTypeGroup, ElementId> defaultTypes = new Dictionary<ElementTypeGroup, ElementId>();
        private bool closed;
        private readonly ProjectLocationSet projectLocations = new ProjectLocationSet();
        private WorksetTable worksetTable;

        public Document()
        {
            Settings = new Settings(this);
        }

        public string Title { get; set; } = string.Empty;

        public string PathName { get; set; } = string.Empty;

        public bool IsFamilyDocument { get; set; }

        private FamilyManager familyManager;

        /// <summary>The family of a family document; null for a project.</summary>
        public FamilyManager FamilyManager => IsFamilyDocument ? familyManager ?? (familyManager = new FamilyManager()) : null;

        public bool IsWorkshared { get; set; }

        public bool IsReadOnly { get; set; }

        public bool IsLinked { get; set; }

        public bool IsModified { get; internal set; }

        /// <summary>True while a transaction is open.</summary>
        public bool IsModifiable => OpenTransaction != null;

        public Settings Settings { get; }

        private readonly Units units = new Units();

        /// <summary>The document's units: the format options set on them hold for the document.</summary>
        public Units GetUnits() => units;

        public PrintManager PrintManager => printManager ?? (printManager = new PrintManager(this));

        private readonly List<FailureMessage> postedFailures = new List<FailureMessage>();

        /// <summary>Keeps the failure with the document; the key tells the posted failures apart.</summary>
        public FailureMessageKey PostFailure(FailureMessage failure)
        {
            postedFailures.Add(failure);
            return new FailureMessageKey(postedFailures.Count);
        }

        internal IList<FailureMessage> PostedFailures => postedFailures;

        public BindingMap ParameterBindings { get; } = new BindingMap();

        /// <summary>The worksets of a workshared document.</summary>
        internal List<Workset> Worksets { get; } = new List<Workset>();

        /// <summary>Who holds each element of a workshared document, and who the current user is.</summary>
        internal Dictionary<ElementId, string> ElementOwners { get; } = new Dictionary<ElementId, string>();

        internal string UserName { get; set; } = Environment.UserName;

        public WorksetTable GetWorksetTable() => worksetTable ?? (worksetTable = new WorksetTable(this));

        public View ActiveView { get; set; }

        public Autodesk.Revit.ApplicationServices.Application Application { get; set; }

        public Autodesk.Revit.Creation.Document Create => create ?? (create = new Autodesk.Revit.Creation.Document(this));

        public bool IsValidObject => !closed;

        public ProjectInfo ProjectInformation => projectInformation ?? (projectInformation = Add(new ProjectInfo()));

        /// <summary>The project's named locations; the active one is made on first use.</summary>
        public ProjectLocationSet ProjectLocations
        {
            get
            {
                _ = ActiveProjectLocation;
                return projectLocations;
            }
        }

        /// <summary>The site of the project; made on first use, as every project has one.</summary>
        public SiteLocation SiteLocation => siteLocation ?? (siteLocation = Add(new SiteLocation()));

        private SiteLocation siteLocation;

        public ProjectLocation ActiveProjectLocation
        {
            get
            {
                if (activeProjectLocation == null)
                {
                    activeProjectLocation = Add(new ProjectLocation());
                    projectLocations.Insert(activeProjectLocation);
                }

                return activeProjectLocation;
            }

            set => activeProjectLocation = value;
        }

        public ElementId GetDefaultElementTypeId(ElementTypeGroup defaultTypeId) =>
            defaultTypes.TryGetValue(defaultTypeId, out ElementId id) ? id : ElementId.InvalidElementId;

        public void SetDefaultElementTypeId(ElementTypeGroup defaultTypeId, ElementId typeId) => defaultTypes[defaultTypeId] = typeId;

        /// <summary>Loads a family file as a family named after the file, with one type of the same name; false when it is missing or loaded already.</summary>
        /// <summary>
        /// Opens the family of a project for editing: a family document titled after the family.
        /// </summary>
        public Document EditFamily(Family loadedFamily)
        {
            if (loadedFamily == null)
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("The family is null.", nameof(loadedFamily));
            }
            if (IsFamilyDocument && loadedFamily.Document != this)
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("The family does not belong to this document.", nameof(loadedFamily));
            }
            return new Document { Title = loadedFamily.Name + ".rfa", IsFamilyDocument = true };
        }

        public bool LoadFamily(string filename) => LoadFamily(filename, null, out _);

        public bool LoadFamily(string filename, out Family family) => LoadFamily(filename, null, out family);

        public bool LoadFamily(string filename, IFamilyLoadOptions familyLoadOptions, out Family family)
        {
            family = null;
            if (string.IsNullOrEmpty(filename) || !System.IO.File.Exists(filename))
            {
                return false;
            }

            string name = System.IO.Path.GetFileNameWithoutExtension(filename);
            Family loaded = elements.Values.OfType<Family>().FirstOrDefault(f => f.Name == name);
            if (loaded != null)
            {
                if (familyLoadOptions == null || !familyLoadOptions.OnFamilyFound(true, out _))
                {
                    return false;
                }

                family = loaded;
                return true;
            }

            family = Add(new Family { Name = name });
            var symbol = Add(new FamilySymbol { Name = name });
            family.AddSymbol(symbol);
            return true;
        }

        /// <summary>The stand-in has no DWG writer, so no export is made.</summary>
        public bool Export(string folder, string name, ICollection<ElementId> views, DWGExportOptions options) => false;

        /// <summary>The stand-in has no DXF writer, so no export is made.</summary>
        public bool Export(string folder, string name, ICollection<ElementId> views, DXFExportOptions options) => false;

        /// <summary>The stand-in has no DWF writer, so no export is made.</summary>
        public bool Export(string folder, string name, ViewSet views, DWFExportOptions options) => false;

        /// <summary>The stand-in has no IFC writer, so no export is made.</summary>
        public bool Export(string folder, string name, IFCExportOptions options) => false;

        /// <summary>The stand-in has no Navisworks writer, so no file is written.</summary>
        public void Export(string folder, string name, NavisworksExportOptions options)
        {
        }

        /// <summary>The stand-in has no PDF writer, so no export is made.</summary>
        public bool Export(string folder, IList<ElementId> viewIds, PDFExportOptions options) => false;

        internal Transaction OpenTransaction { get; set; }

        internal TransactionGroup OpenGroup { get; set; }

        internal IEnumerable<Element> Elements => elements.Values;

        /// <summary>Adds an element to the store and gives it the next free id.</summary>
        public ElementId AddElement(Element element)
        {
            if (element.Document == this && elements.ContainsKey(element.Id))
            {
                return element.Id;
            }

            var id = new ElementId(nextId++);
            element.Document = this;
            element.Id = id;
            elements[id] = element;
            IsModified = true;
            OpenTransaction?.Added.Add(element);
            return id;
        }

        internal T Add<T>(T element)
            where T : Element
        {
            AddElement(element);
            return element;
        }

        internal bool ContainsElement(Element element) => element.Id != null && elements.TryGetValue(element.Id, out Element stored) && ReferenceEquals(stored, element);

        public Element GetElement(ElementId id) => id != null && elements.TryGetValue(id, out Element element) ? element : null;

        public Element GetElement(Reference reference) => reference == null ? null : GetElement(reference.ElementId);

        public Element GetElement(string uniqueId) => elements.Values.FirstOrDefault(e => e.UniqueId == uniqueId);

        /// <summary>Deletes the element and the elements it owns (views own their view-specific elements); gives the ids deleted.</summary>
        public ICollection<ElementId> Delete(ElementId elementId)
        {
            var deleted = new List<ElementId>();
            if (!elements.TryGetValue(elementId, out Element element))
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("The element is not in this document.", nameof(elementId));
            }

            Remove(element, deleted);
            foreach (Element owned in elements.Values.Where(e => e.OwnerViewId == elementId).ToList())
            {
                Remove(owned, deleted);
            }

            return deleted;
        }

        public ICollection<ElementId> Delete(ICollection<ElementId> elementIds)
        {
            var deleted = new List<ElementId>();
            foreach (ElementId id in elementIds.ToList())
            {
                if (elements.ContainsKey(id))
                {
                    deleted.AddRange(Delete(id));
                }
            }

            return deleted;
        }

        public void Regenerate()
        {
        }

        /// <summary>The document takes the new path and title; the stand-in keeps no file contents.</summary>
        public void SaveAs(string filepath, SaveAsOptions options)
        {
            if (System.IO.File.Exists(filepath) && (options == null || !options.OverwriteExistingFile))
            {
                throw new InvalidOperationException("The file already exists.");
            }

            PathName = filepath;
            Title = System.IO.Path.GetFileNameWithoutExtension(filepath);
            IsModified = false;
        }

        public bool Close() => Close(false);

        public bool Close(bool saveModified)
        {
            closed = true;
            IsModified = false;
            return true;
        }

        public void Dispose()
        {
        }

        private void Remove(Element element, List<ElementId> deleted)
        {
            elements.Remove(element.Id);
            deleted.Add(element.Id);
            IsModified = true;
            OpenTransaction?.Removed.Add(element);
        }

        internal void Restore(Element element) => elements[element.Id] = element;

        internal void Forget(Element element) => elements.Remove(element.Id);
    }

    public class Settings
    {
        internal Settings(Document document)
        {
            Categories = new Categories(document);
        }

        public Categories Categories { get; }
    }
}
