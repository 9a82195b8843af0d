// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>A set of connectors, kept in the order they were inserted.</summary>
    public class ConnectorSet : IEnumerable
    {
        private readonly List<Connector> items = new List<Connector>();

        public int Size => items.Count;

        public bool IsEmpty => items.Count == 0;

        public bool Insert(Connector item)
        {
            if (item == null || items.Contains(item))
            {
                return false;
            }

            items.Add(item);
            return true;
        }

        public int Erase(Connector item) => items.Remove(item) ? 1 : 0;

        public bool Contains(Connector item) => items.Contains(item);

        public void Clear() => items.Clear();

        public ConnectorSetIterator ForwardIterator() => new ConnectorSetIterator(items);

        public IEnumerator GetEnumerator() => ForwardIterator();
    }

    public class ConnectorSetIterator : IEnumerator
    {
        private readonly List<Connector> items;
        private int index = -1;

        internal ConnectorSetIterator(List<Connector> items)
        {
            this.items = new List<Connector>(items);
        }

        public object Current => index >= 0 && index < items.Count ? items[index] : null;

        public bool MoveNext() => ++index < items.Count;

        public void Reset() => index = -1;
    }
}
