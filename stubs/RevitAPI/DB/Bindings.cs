// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public abstract class Binding
    {
    }

    public abstract class ElementBinding : Binding
    {
        protected ElementBinding()
        {
        }

        protected ElementBinding(CategorySet categories)
        {
            Categories = categories;
        }

        public CategorySet Categories { get; set; } = new CategorySet();
    }

    public class InstanceBinding : ElementBinding
    {
        public InstanceBinding()
        {
        }

        public InstanceBinding(CategorySet categories)
            : base(categories)
        {
        }
    }

    public class TypeBinding : ElementBinding
    {
        public TypeBinding()
        {
        }

        public TypeBinding(CategorySet categories)
            : base(categories)
        {
        }
    }

    /// <summary>Parameter definitions bound to categories, in the order they were inserted.</summary>
    public class DefinitionBindingMap : IEnumerable
    {
        private readonly List<KeyValuePair<Definition, Binding>> items = new List<KeyValuePair<Definition, Binding>>();

        public int Size => items.Count;

        public bool IsEmpty => items.Count == 0;

        public bool Contains(Definition key) => IndexOf(key) >= 0;

        public Binding get_Item(Definition key)
        {
            int index = IndexOf(key);
            return index >= 0 ? items[index].Value : null;
        }

        public bool Insert(Definition key, Binding item)
        {
            if (Contains(key))
            {
                return false;
            }

            items.Add(new KeyValuePair<Definition, Binding>(key, item));
            return true;
        }

        /// <summary>Binds the definition, shown under the given group.</summary>
        public bool Insert(Definition key, Binding item, BuiltInParameterGroup parameterGroup)
        {
            bool inserted = Insert(key, item);
            if (inserted)
            {
                key.ParameterGroup = parameterGroup;
            }

            return inserted;
        }

        /// <summary>Binds the definition again (or for the first time), shown under the given group.</summary>
        public bool ReInsert(Definition key, Binding item, BuiltInParameterGroup parameterGroup)
        {
            bool inserted = ReInsert(key, item);
            if (inserted)
            {
                int index = IndexOf(key);
                items[index].Key.ParameterGroup = parameterGroup;
            }

            return inserted;
        }

        public bool ReInsert(Definition key, Binding item)
        {
            int index = IndexOf(key);
            if (index < 0)
            {
                return Insert(key, item);
            }

            items[index] = new KeyValuePair<Definition, Binding>(items[index].Key, item);
            return true;
        }

        public bool Remove(Definition key)
        {
            int index = IndexOf(key);
            if (index < 0)
            {
                return false;
            }

            items.RemoveAt(index);
            return true;
        }

        public DefinitionBindingMapIterator ForwardIterator() => new DefinitionBindingMapIterator(items.ToList());

        public IEnumerator GetEnumerator() => items.Select(i => i.Value).ToList().GetEnumerator();

        private int IndexOf(Definition key) => items.FindIndex(i => ReferenceEquals(i.Key, key) || (i.Key is ExternalDefinition a && key is ExternalDefinition b && a.GUID == b.GUID) || (!(i.Key is ExternalDefinition) && i.Key.Name == key?.Name));
    }

    public class BindingMap : DefinitionBindingMap
    {
    }

    public class DefinitionBindingMapIterator : IEnumerator
    {
        private readonly List<KeyValuePair<Definition, Binding>> items;
        private int index = -1;

        internal DefinitionBindingMapIterator(List<KeyValuePair<Definition, Binding>> items)
        {
            this.items = items;
        }

        public Definition Key => items[index].Key;

        public object Current => items[index].Value;

        public bool MoveNext() => ++index < items.Count;

        public void Reset() => index = -1;
    }

    /// <summary>A shared parameter file: groups of definitions.</summary>
    public class DefinitionFile
    {
        /// <summary>
        /// Groups starts empty and the file name is only stored. Revit's DefinitionFile reads its
        /// groups and definitions from the shared parameter file, and it comes from the application
        /// rather than from a constructor.
        /// </summary>
        public DefinitionFile(string filename)
        {
            Filename = filename;
        }

        public string Filename { get; }

        public DefinitionGroups Groups { get; } = new DefinitionGroups();
    }

    public class DefinitionGroups : IEnumerable<DefinitionGroup>
    {
        private readonly List<DefinitionGroup> items = new List<DefinitionGroup>();

        public int Size => items.Count;

        public DefinitionGroup get_Item(string name) => items.FirstOrDefault(g => g.Name == name);

        /// <summary>
        /// The new group is kept only in this in-memory list, whereas Revit's Create writes the new
        /// group into the shared parameter file.
        /// </summary>
        public DefinitionGroup Create(string name)
        {
            var group = new DefinitionGroup(name);
            items.Add(group);
            return group;
        }

        public IEnumerator<DefinitionGroup> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
