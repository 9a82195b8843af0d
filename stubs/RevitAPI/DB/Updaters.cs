// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public interface IUpdater
    {
        void Execute(UpdaterData data);

        string GetAdditionalInformation();

        ChangePriority GetChangePriority();

        UpdaterId GetUpdaterId();

        string GetUpdaterName();
    }

    public class AddInId : IEquatable<AddInId>
    {
        public AddInId(Guid value)
        {
            Value = value;
        }

        internal Guid Value { get; }

        public Guid GetGUID() => Value;

        public bool Equals(AddInId other) => !(other is null) && Value == other.Value;

        public override bool Equals(object obj) => Equals(obj as AddInId);

        public override int GetHashCode() => Value.GetHashCode();
    }

    public class UpdaterId : IEquatable<UpdaterId>
    {
        public UpdaterId(AddInId addInId, Guid updaterGuid)
        {
            AddInId = addInId;
            Guid = updaterGuid;
        }

        internal AddInId AddInId { get; }

        internal Guid Guid { get; }

        public AddInId GetAddInId() => AddInId;

        public Guid GetGUID() => Guid;

        public bool Equals(UpdaterId other) => !(other is null) && Guid == other.Guid && Equals(AddInId, other.AddInId);

        public override bool Equals(object obj) => Equals(obj as UpdaterId);

        public override int GetHashCode() => Guid.GetHashCode();
    }

    /// <summary>A kind of change an updater's trigger watches for.</summary>
    public class ChangeType
    {
        private readonly string kind;

        internal ChangeType(string kind, ElementId parameterId = null)
        {
            this.kind = kind;
            ParameterId = parameterId;
        }

        internal ElementId ParameterId { get; }

        internal string Kind => kind;

        public override string ToString() => ParameterId == null ? kind : kind + " " + ParameterId;
    }

    public enum ChangePriority
    {
        MEPAccessoriesFittingsSegmentsWires = 11,
    }

    /// <summary>What an updater is told of one regeneration: the document and the ids added, deleted and modified.</summary>
    public class UpdaterData : EventArgs
    {
        private readonly List<ElementId> added;
        private readonly List<ElementId> deleted;
        private readonly List<ElementId> modified;
        private readonly Func<ElementId, ChangeType, bool> triggered;

        /// <summary>
        /// In Revit, updaters receive an UpdaterData that Revit builds itself; this public
        /// constructor lets the stub's host build one.
        /// </summary>
        public UpdaterData(Document document, IEnumerable<ElementId> added, IEnumerable<ElementId> deleted, IEnumerable<ElementId> modified, Func<ElementId, ChangeType, bool> isChangeTriggered = null)
        {
            Document = document;
            this.added = added.ToList();
            this.deleted = deleted.ToList();
            this.modified = modified.ToList();
            triggered = isChangeTriggered;
        }

        internal Document Document { get; }

        public Document GetDocument() => Document;

        public ICollection<ElementId> GetAddedElementIds() => added.ToList();

        public ICollection<ElementId> GetDeletedElementIds() => deleted.ToList();

        public ICollection<ElementId> GetModifiedElementIds() => modified.ToList();

        /// <summary>
        /// With no callback given, a ChangeType of any other kind, such as a parameter change,
        /// counts whenever the id was modified, and its ParameterId is not checked; Revit checks
        /// that the change was of that kind.
        /// </summary>
        public bool IsChangeTriggered(ElementId id, ChangeType type) =>
            triggered?.Invoke(id, type) ?? (type.Kind == "Any" ? added.Contains(id) || modified.Contains(id) || deleted.Contains(id)
                : type.Kind == "ElementAddition" ? added.Contains(id)
                : type.Kind == "ElementDeletion" ? deleted.Contains(id)
                : modified.Contains(id));
    }

    /// <summary>The updaters registered and the triggers added, so a host can list them and run them.</summary>
    public static class UpdaterRegistry
    {
        private static readonly List<Registration> Registrations = new List<Registration>();

        public static IList<RegisteredUpdaterInfo> GetRegisteredUpdaterInfos() =>
            Registrations.Select(r => new RegisteredUpdaterInfo(r.Updater.GetUpdaterName(), r.Updater.GetAdditionalInformation(), r.IsOptional, r.Document, r.Enabled)).ToList();

        /// <summary>The updaters registered now, in order, each with the document it is for (null for all), whether it is optional and enabled.</summary>
        public static IReadOnlyList<(IUpdater Updater, Document Document, bool IsOptional, bool IsEnabled)> Updaters =>
            Registrations.Select(r => (r.Updater, r.Document, r.IsOptional, r.Enabled)).ToList();

        /// <summary>The triggers added now, in order: the updater, the document (null for all), the filter and the change watched for.</summary>
        public static IReadOnlyList<(IUpdater Updater, Document Document, ElementFilter Filter, ChangeType ChangeType)> Triggers =>
            Registrations.SelectMany(r => r.Triggers.Select(t => (r.Updater, t.document, t.filter, t.changeType))).ToList();

        public static void RegisterUpdater(IUpdater updater) => RegisterUpdater(updater, null, false);

        public static void RegisterUpdater(IUpdater updater, bool isOptional) => RegisterUpdater(updater, null, isOptional);

        public static void RegisterUpdater(IUpdater updater, Document document) => RegisterUpdater(updater, document, false);

        public static void RegisterUpdater(IUpdater updater, Document document, bool isOptional)
        {
            if (Find(updater.GetUpdaterId()) != null)
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("An updater with this id is registered already.", nameof(updater));
            }

            Registrations.Add(new Registration { Updater = updater, Document = document, IsOptional = isOptional });
        }

        public static void UnregisterUpdater(UpdaterId id) => Registrations.Remove(Get(id));

        public static void UnregisterUpdater(UpdaterId id, Document document) => Registrations.RemoveAll(r => r.Updater.GetUpdaterId().Equals(id) && r.Document == document);

        public static bool IsUpdaterRegistered(UpdaterId id) => Find(id) != null;

        public static bool IsUpdaterRegistered(UpdaterId id, Document document) => Registrations.Any(r => r.Updater.GetUpdaterId().Equals(id) && (r.Document == null || r.Document == document));

        public static bool IsUpdaterEnabled(UpdaterId id) => Get(id).Enabled;

        public static void EnableUpdater(UpdaterId id) => Get(id).Enabled = true;

        public static void DisableUpdater(UpdaterId id) => Get(id).Enabled = false;

        public static void AddTrigger(UpdaterId id, ElementFilter filter, ChangeType change) => Get(id).Triggers.Add((null, filter, change));

        public static void AddTrigger(UpdaterId id, Document document, ElementFilter filter, ChangeType change) => Get(id).Triggers.Add((document, filter, change));

        public static void RemoveAllTriggers(UpdaterId id) => Get(id).Triggers.Clear();

        public static void RemoveDocumentTriggers(UpdaterId id, Document document) => Get(id).Triggers.RemoveAll(t => t.document == document);

        private static Registration Find(UpdaterId id) => Registrations.FirstOrDefault(r => r.Updater.GetUpdaterId().Equals(id));

        private static Registration Get(UpdaterId id) => Find(id) ?? throw new Autodesk.Revit.Exceptions.ArgumentException("No updater with this id is registered.", nameof(id));

        private sealed class Registration
        {
            public IUpdater Updater { get; set; }

            public Document Document { get; set; }

            public bool IsOptional { get; set; }

            public bool Enabled { get; set; } = true;

            public List<(Document document, ElementFilter filter, ChangeType changeType)> Triggers { get; } = new List<(Document, ElementFilter, ChangeType)>();
        }
    }

    public class RegisteredUpdaterInfo
    {
        internal RegisteredUpdaterInfo(string updaterName, string additionalInformation, bool isOptional, Document document, bool isEnabled)
        {
            UpdaterName = updaterName;
            AdditionalInformation = additionalInformation;
            IsOptional = isOptional;
            Document = document;
            IsEnabled = isEnabled;
        }

        public string UpdaterName { get; }

        public string AdditionalInformation { get; }

        public bool IsOptional { get; }

        public bool IsEnabled { get; }

        internal Document Document { get; }
    }

    public class FailureDefinitionId : IEquatable<FailureDefinitionId>
    {
        public FailureDefinitionId(Guid guid)
        {
            Guid = guid;
        }

        public Guid Guid { get; }

        public bool Equals(FailureDefinitionId other) => !(other is null) && Guid == other.Guid;

        public override bool Equals(object obj) => Equals(obj as FailureDefinitionId);

        public override int GetHashCode() => Guid.GetHashCode();
    }

    /// <summary>A failure to post to a document: its definition and the elements it concerns.</summary>
    public class FailureMessage
    {
        public FailureMessage(FailureDefinitionId id)
        {
            FailureDefinitionId = id;
        }

        public FailureDefinitionId FailureDefinitionId { get; }

        private readonly List<ElementId> failingElements = new List<ElementId>();

        public FailureMessage SetFailingElements(ICollection<ElementId> idsToReport)
        {
            failingElements.Clear();
            failingElements.AddRange(idsToReport);
            return this;
        }

        public ICollection<ElementId> GetFailingElements() => failingElements.ToList();
    }

    /// <summary>The key under which a posted failure is kept by its document.</summary>
    public class FailureMessageKey
    {
        internal FailureMessageKey(int key)
        {
            Key = key;
        }

        internal int Key { get; }
    }

    /// <summary>The failures defined, by id, with their severity and description.</summary>
    public class FailureDefinition
    {
        private static readonly Dictionary<FailureDefinitionId, FailureDefinition> Definitions = new Dictionary<FailureDefinitionId, FailureDefinition>();

        private FailureDefinition(FailureDefinitionId id, FailureSeverity severity, string messageString)
        {
            Id = id;
            Severity = severity;
            MessageString = messageString;
        }

        public FailureDefinitionId Id { get; }

        public FailureSeverity Severity { get; }

        public string MessageString { get; }

        /// <summary>
        /// Definitions are accepted at any time here; Revit allows them only while the application
        /// starts up and throws otherwise.
        /// </summary>
        public static FailureDefinition CreateFailureDefinition(FailureDefinitionId id, FailureSeverity severity, string messageString)
        {
            if (Definitions.ContainsKey(id))
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("A failure with this id is defined already.", nameof(id));
            }

            var definition = new FailureDefinition(id, severity, messageString);
            Definitions[id] = definition;
            return definition;
        }
    }
}
