// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>An assembly of member elements, named after its type.</summary>
    public class AssemblyInstance : Element
    {
        private readonly HashSet<ElementId> memberIds = new HashSet<ElementId>();

        public ElementId NamingCategoryId { get; set; } = ElementId.InvalidElementId;

        public string AssemblyTypeName
        {
            get => (Document?.GetElement(TypeId) as AssemblyType)?.Name ?? Name;
            set
            {
                if (Document?.GetElement(TypeId) is AssemblyType type)
                {
                    type.Name = value;
                }

                Name = value;
            }
        }

        public ICollection<ElementId> GetMemberIds() => memberIds.ToList();

        public void SetMemberIds(ICollection<ElementId> memberIds)
        {
            foreach (ElementId id in this.memberIds)
            {
                if (Document?.GetElement(id) is Element old)
                {
                    old.AssemblyInstanceId = ElementId.InvalidElementId;
                }
            }

            this.memberIds.Clear();
            AddMemberIds(memberIds);
        }

        public void AddMemberIds(ICollection<ElementId> memberIds)
        {
            foreach (ElementId id in memberIds)
            {
                this.memberIds.Add(id);
                if (Document?.GetElement(id) is Element member)
                {
                    member.AssemblyInstanceId = Id;
                }
            }
        }

        /// <summary>Takes the given elements out of the assembly; ids that are no members are skipped.</summary>
        public void RemoveMemberIds(ICollection<ElementId> memberIds)
        {
            foreach (ElementId id in memberIds)
            {
                if (this.memberIds.Remove(id) && Document?.GetElement(id) is Element member)
                {
                    member.AssemblyInstanceId = ElementId.InvalidElementId;
                }
            }
        }

        /// <summary>Releases the members and deletes the assembly; gives the ids of the released members.</summary>
        public ICollection<ElementId> Disassemble()
        {
            List<ElementId> released = memberIds.ToList();
            SetMemberIds(new List<ElementId>());
            Document?.Delete(Id);
            return released;
        }

        public Transform GetTransform() => Transform;

        internal Transform Transform { get; set; } = Transform.Identity;

        /// <summary>Makes an assembly and its type of the given members; none of them may be in an assembly already.</summary>
        public static AssemblyInstance Create(Document document, ICollection<ElementId> assemblyMemberIds, ElementId namingCategoryId)
        {
            if (assemblyMemberIds == null || assemblyMemberIds.Count == 0)
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("An assembly needs members.", nameof(assemblyMemberIds));
            }

            List<Element> members = assemblyMemberIds.Select(document.GetElement).ToList();
            if (members.Any(m => m == null || m.AssemblyInstanceId != ElementId.InvalidElementId))
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("A member is missing or already in an assembly.", nameof(assemblyMemberIds));
            }

            // This stub accepts any namingCategoryId. Revit rejects a naming category that is not
            // valid for assemblies.
            var type = new AssemblyType { NamingCategoryId = namingCategoryId };
            document.AddElement(type);
            type.Name = "Assembly " + type.Id;
            var instance = new AssemblyInstance
            {
                NamingCategoryId = namingCategoryId,
                TypeId = type.Id,
                Category = Category.GetCategory(document, namingCategoryId),
                Name = type.Name,
            };
            document.AddElement(instance);
            instance.AddMemberIds(assemblyMemberIds);
            return instance;
        }
    }

    public class AssemblyType : ElementType
    {
        public ElementId NamingCategoryId { get; set; } = ElementId.InvalidElementId;
    }

    public enum AssemblyDetailViewOrientation
    {
    }

    public class Group : Element
    {
        private readonly List<ElementId> memberIds = new List<ElementId>();

        public IList<ElementId> GetMemberIds() => memberIds.ToList();

        internal void AddMember(Element member)
        {
            memberIds.Add(member.Id);
            member.GroupId = Id;
        }
    }
}
