// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class WorksetId : IEquatable<WorksetId>
    {
        public WorksetId(int id)
        {
            IntegerValue = id;
        }

        public static WorksetId InvalidWorksetId { get; } = new WorksetId(-1);

        public int IntegerValue { get; }

        public bool Equals(WorksetId other) => !(other is null) && IntegerValue == other.IntegerValue;

        public override bool Equals(object obj) => Equals(obj as WorksetId);

        public override int GetHashCode() => IntegerValue;

        public override string ToString() => IntegerValue.ToString();

        public static bool operator ==(WorksetId a, WorksetId b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(WorksetId a, WorksetId b) => !(a == b);
    }

    public enum WorksetKind
    {
        /// <summary>
        /// Only UserWorkset exists here, while Revit's WorksetKind also has kinds such as
        /// FamilyWorkset, StandardWorkset and ViewWorkset.
        /// </summary>
        UserWorkset = 1,
    }

    public class Workset
    {
        public Workset(WorksetId id, string name, WorksetKind kind)
        {
            Id = id;
            Name = name;
            Kind = kind;
        }

        public WorksetId Id { get; }

        /// <summary>The workset's own guid, given when it is made.</summary>
        public Guid UniqueId { get; } = Guid.NewGuid();

        public string Name { get; set; }

        public WorksetKind Kind { get; }

        public bool IsEditable { get; set; } = true;

        public string Owner { get; set; } = string.Empty;

        /// <summary>
        /// No check is made that the document is workshared or that the name is unique. Revit
        /// requires both and throws otherwise.
        /// </summary>
        public static Workset Create(Document document, string name)
        {
            var workset = new Workset(new WorksetId(document.Worksets.Count + 1), name, WorksetKind.UserWorkset);
            document.Worksets.Add(workset);
            return workset;
        }
    }

    /// <summary>The worksets of a document and which one is active.</summary>
    public class WorksetTable
    {
        private readonly Document document;
        /// <summary>
        /// Nothing in this stub changes the active id, so the first user workset is reported as
        /// active. Revit reports the workset actually made active.
        /// </summary>
        private WorksetId active = WorksetId.InvalidWorksetId;

        internal WorksetTable(Document document)
        {
            this.document = document;
        }

        public Workset GetWorkset(WorksetId id) => document.Worksets.FirstOrDefault(w => w.Id == id);

        public Workset GetWorkset(Guid guid) => document.Worksets.FirstOrDefault(w => w.UniqueId == guid);

        public WorksetId GetActiveWorksetId() => active != WorksetId.InvalidWorksetId ? active : document.Worksets.FirstOrDefault(w => w.Kind == WorksetKind.UserWorkset)?.Id ?? WorksetId.InvalidWorksetId;
    }

    public class FilteredWorksetCollector : IEnumerable<Workset>
    {
        private readonly Document document;
        private WorksetKind? kind;

        public FilteredWorksetCollector(Document document)
        {
            this.document = document;
        }

        public FilteredWorksetCollector OfKind(WorksetKind worksetKind)
        {
            kind = worksetKind;
            return this;
        }

        public IList<Workset> ToWorksets() => document.Worksets.Where(w => kind == null || w.Kind == kind).ToList();

        public IEnumerator<Workset> GetEnumerator() => ToWorksets().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public enum CheckoutStatus
    {
        OwnedByOtherUser = 0,
        NotOwned = 1,
        OwnedByCurrentUser = 2,
    }

    /// <summary>Who holds which element: in a document that is not workshared every element counts as the current user's.</summary>
    public static class WorksharingUtils
    {
        public static CheckoutStatus GetCheckoutStatus(Document document, ElementId elementId, out string owner)
        {
            if (!document.IsWorkshared)
            {
                owner = string.Empty;
                return CheckoutStatus.OwnedByCurrentUser;
            }

            if (document.ElementOwners.TryGetValue(elementId, out string holder))
            {
                owner = holder;
                return holder == document.UserName ? CheckoutStatus.OwnedByCurrentUser : CheckoutStatus.OwnedByOtherUser;
            }

            owner = string.Empty;
            return CheckoutStatus.NotOwned;
        }

        public static CheckoutStatus GetCheckoutStatus(Document document, ElementId elementId) => GetCheckoutStatus(document, elementId, out _);

        /// <summary>Takes the elements no one else holds; gives the ids now held by the current user.</summary>
        public static ICollection<ElementId> CheckoutElements(Document document, ICollection<ElementId> elementsToCheckout)
        {
            var checkedOut = new List<ElementId>();
            foreach (ElementId id in elementsToCheckout)
            {
                if (GetCheckoutStatus(document, id, out _) == CheckoutStatus.OwnedByOtherUser)
                {
                    continue;
                }

                if (document.IsWorkshared)
                {
                    document.ElementOwners[id] = document.UserName;
                }

                checkedOut.Add(id);
            }

            return checkedOut;
        }
    }
}
