// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class CategorySet : IEnumerable
    {
        private readonly List<Category> items = new List<Category>();

        public int Size => items.Count;

        public bool IsEmpty => items.Count == 0;

        public bool Insert(Category item)
        {
            if (items.Contains(item))
            {
                return false;
            }

            items.Add(item);
            return true;
        }

        public bool Contains(Category item) => items.Contains(item);

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
