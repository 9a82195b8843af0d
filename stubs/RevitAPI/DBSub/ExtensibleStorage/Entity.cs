// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    /// <summary>The values of one schema's fields, to be stored on an element.</summary>
    public class Entity
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Entity()
        {
        }

        public Entity(Schema schema)
        {
            Schema = schema ?? throw new ArgumentNullException(nameof(schema));
        }

        public Entity(Guid schemaGuid)
            : this(Schema.Lookup(schemaGuid) ?? throw new Exceptions.ArgumentException("No schema is registered under this Guid.", "schemaGuid"))
        {
        }

        internal Entity(Entity source)
        {
            Schema = source.Schema;
            foreach (KeyValuePair<string, object> pair in source.values)
            {
                values[pair.Key] = CopyValue(pair.Value);
            }
        }

        public Schema Schema { get; }

        public Guid SchemaGUID => Schema?.GUID ?? Guid.Empty;

        public bool IsValid() => Schema != null;

        public T Get<T>(Field field)
        {
            CheckField(field, typeof(T));
            if (values.TryGetValue(field.FieldName, out object value))
            {
                return (T)CopyValue(value);
            }

            return (T)EmptyValue(field);
        }

        public T Get<T>(string fieldName) => Get<T>(FieldNamed(fieldName));

        public void Set<T>(Field field, T value)
        {
            CheckField(field, typeof(T));
            if (value == null)
            {
                throw new Exceptions.ArgumentException("A field cannot hold null.", "value");
            }

            values[field.FieldName] = CopyValue(value);
        }

        public void Set<T>(string fieldName, T value) => Set(FieldNamed(fieldName), value);

        private Field FieldNamed(string fieldName) =>
            Schema?.GetField(fieldName) ?? throw new Exceptions.ArgumentException("The schema has no field of that name.", "fieldName");

        private void CheckField(Field field, Type type)
        {
            if (field == null)
            {
                throw new ArgumentNullException(nameof(field));
            }

            if (Schema == null || !ReferenceEquals(field.Schema, Schema))
            {
                throw new Exceptions.ArgumentException("The field belongs to another schema.", "field");
            }

            if (type != field.AccessType)
            {
                throw new Exceptions.ArgumentException("The field holds " + field.AccessType.Name + ", not " + type.Name + ".", "field");
            }
        }

        /// <summary>What an unset field reads as: an empty string, list or map, or the type's default.</summary>
        private static object EmptyValue(Field field)
        {
            switch (field.ContainerType)
            {
                case ContainerType.Array:
                    return Activator.CreateInstance(typeof(List<>).MakeGenericType(field.ValueType));
                case ContainerType.Map:
                    return Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(field.KeyType, field.ValueType));
                default:
                    if (field.ValueType == typeof(string))
                    {
                        return string.Empty;
                    }

                    if (field.ValueType == typeof(ElementId))
                    {
                        return ElementId.InvalidElementId;
                    }

                    return field.ValueType.IsValueType ? Activator.CreateInstance(field.ValueType) : null;
            }
        }

        /// <summary>Lists and maps are copied in and out, so a stored entity does not change when the caller's list does.</summary>
        private static object CopyValue(object value)
        {
            Type type = value.GetType();
            if (value is IDictionary map && type.IsGenericType)
            {
                var copy = (IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(type.GetGenericArguments()));
                foreach (DictionaryEntry entry in map)
                {
                    copy.Add(entry.Key, CopyValue(entry.Value));
                }

                return copy;
            }

            if (value is IList list && !(value is Array) && type.IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type.GetGenericArguments()));
                foreach (object item in list)
                {
                    copy.Add(CopyValue(item));
                }

                return copy;
            }

            return value is Entity entity ? new Entity(entity) : value;
        }
    }

    /// <summary>
    /// The entities stored on each element, one per schema. Element.GetEntity, SetEntity and DeleteEntity keep them here.
    /// </summary>
    internal static class EntityStore
    {
        private static readonly ConditionalWeakTable<Element, Dictionary<Guid, Entity>> Stored = new ConditionalWeakTable<Element, Dictionary<Guid, Entity>>();

        /// <summary>A copy of the element's entity of the schema, or an invalid entity when it has none.</summary>
        public static Entity Get(Element element, Schema schema)
        {
            if (schema == null)
            {
                throw new ArgumentNullException(nameof(schema));
            }

            return Stored.TryGetValue(element, out Dictionary<Guid, Entity> entities) && entities.TryGetValue(schema.GUID, out Entity entity)
                ? new Entity(entity)
                : new Entity();
        }

        /// <summary>Stores a copy of the entity on the element, in place of any entity of the same schema.</summary>
        public static void Set(Element element, Entity entity)
        {
            if (entity == null || !entity.IsValid())
            {
                throw new Exceptions.ArgumentException("The entity is not valid.", "entity");
            }

            Stored.GetOrCreateValue(element)[entity.SchemaGUID] = new Entity(entity);
        }

        /// <summary>Removes the element's entity of the schema; false when it had none.</summary>
        public static bool Delete(Element element, Schema schema) =>
            schema != null && Stored.TryGetValue(element, out Dictionary<Guid, Entity> entities) && entities.Remove(schema.GUID);

        public static IList<Guid> SchemaGuids(Element element) =>
            Stored.TryGetValue(element, out Dictionary<Guid, Entity> entities) ? entities.Keys.ToList() : new List<Guid>();
    }
}
