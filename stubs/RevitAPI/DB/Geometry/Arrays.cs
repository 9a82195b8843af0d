// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>The lists of the API: a size, an indexer, Append and enumeration.</summary>
    public abstract class APIList<T> : IEnumerable
    {
        private readonly List<T> items = new List<T>();

        public int Size => items.Count;

        public bool IsEmpty => items.Count == 0;

        public T this[int index]
        {
            get => items[index];
            set => items[index] = value;
        }

        public void Append(T item) => items.Add(item);

        public void Insert(T item, int index) => items.Insert(index, item);

        public void Clear() => items.Clear();

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class CurveArray : APIList<Curve>
    {
    }

    public class EdgeArray : APIList<Edge>
    {
    }

    public class EdgeArrayArray : APIList<EdgeArray>
    {
    }

    public class FaceArray : APIList<Face>
    {
    }

    public class ReferenceArray : APIList<Reference>
    {
    }

    public class ModelCurveArray : APIList<ModelCurve>
    {
    }
}
