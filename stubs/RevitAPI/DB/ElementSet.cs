// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ElementSet : IEnumerable
    {
        private readonly List<Element> items = new List<Element>();

        public int Size => items.Count;

        public bool IsEmpty => items.Count == 0;

        public bool Insert(Element item)
        {
            if (items.Contains(item))
            {
                return false;
            }

            items.Add(item);
            return true;
        }

        public bool Contains(Element item) => items.Contains(item);

        public int Erase(Element item) => items.Remove(item) ? 1 : 0;

        public void Clear() => items.Clear();

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
