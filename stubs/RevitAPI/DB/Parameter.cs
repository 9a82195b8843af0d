// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    /// <summary>A parameter holding one value of its storage type.</summary>
    public class Parameter
    {
        private object value;

        public Parameter(Definition definition, StorageType storageType)
        {
            Definition = definition;
            StorageType = storageType;
        }

        public Parameter(Definition definition, StorageType storageType, Guid guid)
            : this(definition, storageType)
        {
            IsShared = true;
            GUID = guid;
        }

        public Definition Definition { get; }

        public StorageType StorageType { get; }

        public Element Element { get; internal set; }

        /// <summary>
        /// A definition that is not an InternalDefinition gives InvalidElementId here, so a
        /// parameter built on an ExternalDefinition has no id in this stub; in Revit, a shared
        /// parameter on an element has the id of its SharedParameterElement.
        /// </summary>
        public ElementId Id => Definition is InternalDefinition d ? d.Id : ElementId.InvalidElementId;

        public bool IsReadOnly { get; set; }

        public bool UserModifiable { get; set; } = true;

        public bool IsShared { get; }

        /// <summary>
        /// A parameter that is not shared reports Guid.Empty here, unlike Revit, which throws an
        /// InvalidOperationException when GUID is read on a parameter that is not shared.
        /// </summary>
        public Guid GUID { get; } = Guid.Empty;

        public bool HasValue => value != null;

        public bool Set(string value) => Store(StorageType.String, value);

        public bool Set(double value) => Store(StorageType.Double, value);

        public bool Set(int value) => Store(StorageType.Integer, value);

        public bool Set(ElementId value) => Store(StorageType.ElementId, value);

        public string AsString() => StorageType == StorageType.String ? value as string : null;

        public double AsDouble() => StorageType == StorageType.Double && value is double d ? d : 0.0;

        public int AsInteger() => StorageType == StorageType.Integer && value is int i ? i : 0;

        public ElementId AsElementId() => StorageType == StorageType.ElementId ? value as ElementId ?? ElementId.InvalidElementId : ElementId.InvalidElementId;

        /// <summary>The value as text: numbers in invariant form, an element id as the element's name.</summary>
        public string AsValueString()
        {
            switch (StorageType)
            {
                case StorageType.Double:
                    // This stub gives the raw stored number in invariant form, with no unit
                    // symbol. Revit formats a double in the document's display units, so the text
                    // can differ from Revit's.
                    return HasValue ? AsDouble().ToString(CultureInfo.InvariantCulture) : null;
                case StorageType.Integer:
                    return HasValue ? AsInteger().ToString(CultureInfo.InvariantCulture) : null;
                case StorageType.String:
                    return AsString();
                case StorageType.ElementId:
                    if (!HasValue)
                    {
                        return null;
                    }

                    Element element = Element?.Document?.GetElement(AsElementId());
                    return element != null ? element.Name : AsElementId().ToString();
                default:
                    return null;
            }
        }

        internal Parameter Copy()
        {
            Parameter copy = IsShared ? new Parameter(Definition, StorageType, GUID) : new Parameter(Definition, StorageType);
            copy.value = value;
            copy.IsReadOnly = IsReadOnly;
            copy.UserModifiable = UserModifiable;
            return copy;
        }

        private bool Store(StorageType storageType, object newValue)
        {
            if (IsReadOnly)
            {
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The parameter is read-only.");
            }

            if (StorageType != storageType)
            {
                return false;
            }

            value = newValue;
            return true;
        }
    }

    public enum StorageType
    {
        None = 0,
        Integer = 1,
        Double = 2,
        String = 3,
        ElementId = 4,
    }

    public enum ParameterType
    {
    }

    public class ParameterSet : IEnumerable
    {
        private readonly List<Parameter> items = new List<Parameter>();

        public int Size => items.Count;

        public bool IsEmpty => items.Count == 0;

        public bool Insert(Parameter item)
        {
            if (items.Contains(item))
            {
                return false;
            }

            items.Add(item);
            return true;
        }

        public bool Contains(Parameter item) => items.Contains(item);

        public bool Erase(Parameter item) => items.Remove(item);

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public abstract class Definition
    {
        protected Definition(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public ForgeTypeId DataType { get; set; }

        public BuiltInParameterGroup ParameterGroup { get; set; } = BuiltInParameterGroup.INVALID;

        public ParameterType ParameterType { get; set; }

        public ForgeTypeId GetDataType() => DataType;
    }

    public class InternalDefinition : Definition
    {
        public InternalDefinition(string name, BuiltInParameter builtInParameter)
            : base(name)
        {
            BuiltInParameter = builtInParameter;
            Id = new ElementId(builtInParameter);
        }

        public InternalDefinition(string name, ElementId id)
            : base(name)
        {
            BuiltInParameter = BuiltInParameter.INVALID;
            Id = id;
        }

        public BuiltInParameter BuiltInParameter { get; }

        public ElementId Id { get; }
    }

    public class ExternalDefinition : Definition
    {
        public ExternalDefinition(string name, Guid guid)
            : base(name)
        {
            GUID = guid;
        }

        public Guid GUID { get; }

        public string Description { get; set; } = string.Empty;

        public bool Visible { get; set; } = true;
    }

    public class DefinitionGroup
    {
        public DefinitionGroup(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public Definitions Definitions { get; } = new Definitions();
    }

    public class Definitions : IEnumerable<Definition>
    {
        private readonly List<Definition> items = new List<Definition>();

        public int Size => items.Count;

        public Definition this[string name] => items.Find(d => d.Name == name);

        public bool Contains(Definition definition) => items.Contains(definition);

        public Definition Create(ExternalDefinitionCreationOptions options)
        {
            var definition = new ExternalDefinition(options.Name, options.GUID == Guid.Empty ? Guid.NewGuid() : options.GUID)
            {
                DataType = options.Type,
                Description = options.Description ?? string.Empty,
                Visible = options.Visible,
            };
            items.Add(definition);
            return definition;
        }

        public IEnumerator<Definition> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ExternalDefinitionCreationOptions
    {
        public ExternalDefinitionCreationOptions(string name, ForgeTypeId dataType)
        {
            Name = name;
            Type = dataType;
        }

        public string Name { get; set; }

        public ForgeTypeId Type { get; set; }

        public Guid GUID { get; set; }

        public string Description { get; set; }

        public bool Visible { get; set; } = true;

        public bool UserModifiable { get; set; } = true;
    }
}
