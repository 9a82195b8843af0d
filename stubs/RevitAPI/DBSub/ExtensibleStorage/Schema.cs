// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public enum AccessLevel
    {
        Public = 1,
        Vendor = 2,
        Application = 3,
    }

    public enum ContainerType
    {
        Simple = 0,
        Array = 1,
        Map = 2,
    }

    /// <summary>A finished schema. Schemas live for the session, each under its Guid.</summary>
    public class Schema
    {
        private static readonly Dictionary<Guid, Schema> Registry = new Dictionary<Guid, Schema>();
        private readonly List<Field> fields = new List<Field>();

        internal Schema(SchemaBuilder builder)
        {
            GUID = builder.SchemaGuid;
            SchemaName = builder.Name;
            VendorId = builder.Vendor;
            Documentation = builder.DocumentationText;
            ReadAccessLevel = builder.ReadAccess;
            WriteAccessLevel = builder.WriteAccess;
            foreach (FieldBuilder fieldBuilder in builder.Fields)
            {
                fields.Add(new Field(this, fieldBuilder));
            }
        }

        public Guid GUID { get; }

        public string SchemaName { get; }

        public string VendorId { get; }

        public string Documentation { get; }

        public AccessLevel ReadAccessLevel { get; }

        public AccessLevel WriteAccessLevel { get; }

        /// <summary>
        /// Always true in this stub, unlike Revit, where a schema that has been erased from the
        /// session is no longer valid.
        /// </summary>
        public bool IsValidObject => true;

        /// <summary>The schema registered under the Guid, or null.</summary>
        public static Schema Lookup(Guid guid)
        {
            lock (Registry)
            {
                return Registry.TryGetValue(guid, out Schema schema) ? schema : null;
            }
        }

        public static IList<Schema> ListSchemas()
        {
            lock (Registry)
            {
                return Registry.Values.ToList();
            }
        }

        /// <summary>The field of that name, or null.</summary>
        public Field GetField(string fieldName) => fields.FirstOrDefault(f => f.FieldName == fieldName);

        public IList<Field> ListFields() => fields.ToList();

        internal static Schema Register(SchemaBuilder builder)
        {
            lock (Registry)
            {
                if (Registry.ContainsKey(builder.SchemaGuid))
                {
                    throw new Exceptions.ArgumentException("A schema with this Guid already exists.", "guid");
                }

                var schema = new Schema(builder);
                Registry[schema.GUID] = schema;
                return schema;
            }
        }
    }

    /// <summary>Gathers a schema's name, access levels and fields; Finish registers it.</summary>
    public class SchemaBuilder
    {
        internal readonly List<FieldBuilder> Fields = new List<FieldBuilder>();

        public SchemaBuilder(Guid guid)
        {
            SchemaGuid = guid;
        }

        internal Guid SchemaGuid { get; }

        internal string Name { get; private set; } = string.Empty;

        internal string Vendor { get; private set; } = string.Empty;

        internal string DocumentationText { get; private set; } = string.Empty;

        internal AccessLevel ReadAccess { get; private set; } = AccessLevel.Public;

        internal AccessLevel WriteAccess { get; private set; } = AccessLevel.Public;

        public SchemaBuilder SetSchemaName(string schemaName)
        {
            // Only null is refused here, unlike Revit, which also rejects a schema name that is
            // not an acceptable identifier.
            Name = schemaName ?? throw new ArgumentNullException(nameof(schemaName));
            return this;
        }

        public SchemaBuilder SetVendorId(string vendorId)
        {
            Vendor = vendorId ?? string.Empty;
            return this;
        }

        public SchemaBuilder SetDocumentation(string documentation)
        {
            DocumentationText = documentation ?? string.Empty;
            return this;
        }

        public SchemaBuilder SetReadAccessLevel(AccessLevel readAccessLevel)
        {
            ReadAccess = readAccessLevel;
            return this;
        }

        public SchemaBuilder SetWriteAccessLevel(AccessLevel writeAccessLevel)
        {
            WriteAccess = writeAccessLevel;
            return this;
        }

        public FieldBuilder AddSimpleField(string fieldName, Type fieldType) => Add(new FieldBuilder(fieldName, ContainerType.Simple, null, fieldType));

        public FieldBuilder AddArrayField(string fieldName, Type fieldType) => Add(new FieldBuilder(fieldName, ContainerType.Array, null, fieldType));

        public FieldBuilder AddMapField(string fieldName, Type keyType, Type valueType) => Add(new FieldBuilder(fieldName, ContainerType.Map, keyType, valueType));

        /// <summary>Makes the schema and registers it under its Guid.</summary>
        public Schema Finish() => Schema.Register(this);

        private FieldBuilder Add(FieldBuilder fieldBuilder)
        {
            // Only empty and repeated field names are refused here, unlike Revit, which also
            // rejects field names that are not acceptable identifiers and field types it cannot
            // store.
            if (string.IsNullOrEmpty(fieldBuilder.Name))
            {
                throw new Exceptions.ArgumentException("A field needs a name.", "fieldName");
            }

            if (Fields.Any(f => f.Name == fieldBuilder.Name))
            {
                throw new Exceptions.ArgumentException("The schema has a field of that name already.", "fieldName");
            }

            Fields.Add(fieldBuilder);
            return fieldBuilder;
        }
    }

    public class FieldBuilder
    {
        internal FieldBuilder(string name, ContainerType containerType, Type keyType, Type valueType)
        {
            Name = name;
            Container = containerType;
            Key = keyType;
            Value = valueType ?? throw new ArgumentNullException(nameof(valueType));
        }

        internal string Name { get; }

        internal ContainerType Container { get; }

        internal Type Key { get; }

        internal Type Value { get; }

        internal string DocumentationText { get; private set; } = string.Empty;

        public FieldBuilder SetDocumentation(string documentation)
        {
            DocumentationText = documentation ?? string.Empty;
            return this;
        }
    }

    /// <summary>A field of a schema: its name, container kind and value (and key) type.</summary>
    public class Field
    {
        internal Field(Schema schema, FieldBuilder builder)
        {
            Schema = schema;
            FieldName = builder.Name;
            ContainerType = builder.Container;
            KeyType = builder.Key;
            ValueType = builder.Value;
            Documentation = builder.DocumentationText;
        }

        public Schema Schema { get; }

        public string FieldName { get; }

        public ContainerType ContainerType { get; }

        public Type KeyType { get; }

        public Type ValueType { get; }

        public string Documentation { get; }

        /// <summary>The .NET type an entity's Get and Set take for this field.</summary>
        internal Type AccessType =>
            ContainerType == ContainerType.Array ? typeof(IList<>).MakeGenericType(ValueType)
            : ContainerType == ContainerType.Map ? typeof(IDictionary<,>).MakeGenericType(KeyType, ValueType)
            : ValueType;
    }
}
