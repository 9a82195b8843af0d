// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.DB.Electrical
{
    public class CableTrayConduitBase : MEPCurve
    {
    }

    public class CableTray : CableTrayConduitBase
    {
    }

    public class Conduit : CableTrayConduitBase
    {
    }

    public class CableTrayConduitBaseType : MEPCurveType
    {
        public JunctionType PreferredJunctionType { get; set; }
    }

    public class CableTrayType : CableTrayConduitBaseType
    {
    }

    public class ConduitType : CableTrayConduitBaseType
    {
    }

    public class ElectricalLoadClassification : Element
    {
    }

    /// <summary>One conduit size: its trade (nominal) diameter and the inner and outer diameters.</summary>
    public class ConduitSize
    {
        public ConduitSize(double nominalDiameter, double innerDiameter, double outerDiameter, bool usedInSizeLists, bool usedInSizing)
        {
            NominalDiameter = nominalDiameter;
            InnerDiameter = innerDiameter;
            OuterDiameter = outerDiameter;
            UsedInSizeLists = usedInSizeLists;
            UsedInSizing = usedInSizing;
        }

        public double NominalDiameter { get; }

        public double InnerDiameter { get; }

        public double OuterDiameter { get; }

        public bool UsedInSizeLists { get; }

        public bool UsedInSizing { get; }
    }

    /// <summary>The sizes of one conduit standard, smallest first.</summary>
    public class ConduitSizes : IEnumerable<ConduitSize>
    {
        private readonly List<ConduitSize> sizes = new List<ConduitSize>();

        public int Count => sizes.Count;

        public void AddSize(ConduitSize size)
        {
            sizes.RemoveAll(s => s.NominalDiameter == size.NominalDiameter);
            sizes.Add(size);
            sizes.Sort((a, b) => a.NominalDiameter.CompareTo(b.NominalDiameter));
        }

        public IEnumerator<ConduitSize> GetEnumerator() => sizes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A document's conduit standards, each by name with its sizes.</summary>
    public class ConduitSizeSettings : IEnumerable<KeyValuePair<string, ConduitSizes>>
    {
        private static readonly ConditionalWeakTable<Document, ConduitSizeSettings> Settings = new ConditionalWeakTable<Document, ConduitSizeSettings>();
        private readonly Dictionary<string, ConduitSizes> standards = new Dictionary<string, ConduitSizes>();

        public static ConduitSizeSettings GetConduitSizeSettings(Document document) => Settings.GetValue(document, d => new ConduitSizeSettings());

        /// <summary>The sizes of the standard, made empty when it is new.</summary>
        public ConduitSizes GetSizes(string standardName)
        {
            if (!standards.TryGetValue(standardName, out ConduitSizes sizes))
            {
                standards[standardName] = sizes = new ConduitSizes();
            }

            return sizes;
        }

        public IEnumerator<KeyValuePair<string, ConduitSizes>> GetEnumerator() => standards.OrderBy(p => p.Key).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
