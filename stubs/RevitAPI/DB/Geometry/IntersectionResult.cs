// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class IntersectionResult
    {
        public XYZ XYZPoint { get; set; }

        public UV UVPoint { get; set; }

        public double Parameter { get; set; }

        public double Distance { get; set; }
    }

    public class IntersectionResultArray : IEnumerable
    {
        private readonly List<IntersectionResult> items = new List<IntersectionResult>();

        public int Size => items.Count;

        public bool IsEmpty => items.Count == 0;

        public IntersectionResult this[int index] => items[index];

        public void Append(IntersectionResult item) => items.Add(item);

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>
    /// Only Disjoint, Overlap and Equal exist here. Revit's enum also has Subset, Superset and the
    /// empty results.
    /// </summary>
    public enum SetComparisonResult
    {
        Disjoint = 8,
        Overlap = 16,
        Equal = 128,
    }

    public abstract class EdgeComponent : GeometryObject
    {
    }
}
