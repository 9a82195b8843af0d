// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>The rods of a hanger: each with its end at the hanger, a length up from there, a structure extension and the element it is hosted on.</summary>
    public class FabricationRodInfo
    {
        private readonly List<Rod> rods = new List<Rod>();

        public FabricationRodInfo(FabricationPart hanger)
        {
            Hanger = hanger;
        }

        internal FabricationPart Hanger { get; }

        public int RodCount => rods.Count;

        public bool IsAttachedToStructure { get; private set; }

        public bool CanRodsBeHosted { get; set; } = true;

        /// <summary>Gives the hanger a rod with its end at the position.</summary>
        public void AddRod(XYZ endPosition, double length)
        {
            rods.Add(new Rod { EndPosition = endPosition, Length = length });
        }

        public XYZ GetRodEndPosition(int rodIndex) => Get(rodIndex).EndPosition;

        public double GetRodLength(int rodIndex) => Get(rodIndex).Length;

        /// <summary>False when the index is out of range or the length is not positive.</summary>
        public bool SetRodLength(int rodIndex, double length)
        {
            if (rodIndex < 0 || rodIndex >= rods.Count || length <= 0)
            {
                return false;
            }

            rods[rodIndex].Length = length;
            return true;
        }

        public double GetRodStructureExtension(int rodIndex) => Get(rodIndex).StructureExtension;

        public void SetRodStructureExtension(int rodIndex, double extension) => Get(rodIndex).StructureExtension = extension;

        /// <summary>The element the rod is hosted on, in this document or in a link; null while the rod has no host.</summary>
        public LinkElementId GetRodHostElementId(int rodIndex) => Get(rodIndex).Host;

        /// <summary>Hosts the rods on the structure; the stand-in has no structure to find, so the hosts stay as they were set.</summary>
        public void AttachToStructure() => IsAttachedToStructure = CanRodsBeHosted;

        public void DetachFromStructure()
        {
            IsAttachedToStructure = false;
            foreach (Rod rod in rods)
            {
                rod.Host = null;
            }
        }

        /// <summary>Sets the element of this document a rod is hosted on (an invalid id for none).</summary>
        public void SetRodHostElementId(int rodIndex, ElementId hostId) =>
            Get(rodIndex).Host = hostId == null || hostId == ElementId.InvalidElementId ? null : new LinkElementId(hostId);

        /// <summary>Sets the element a rod is hosted on, in this document or in a link (null for none).</summary>
        public void SetRodHostElementId(int rodIndex, LinkElementId host) => Get(rodIndex).Host = host;

        private Rod Get(int rodIndex)
        {
            if (rodIndex < 0 || rodIndex >= rods.Count)
            {
                throw new Exceptions.ArgumentException("There is no rod of this index.", nameof(rodIndex));
            }

            return rods[rodIndex];
        }

        private sealed class Rod
        {
            public XYZ EndPosition;
            public double Length;
            public double StructureExtension;
            public LinkElementId Host;
        }
    }
}
