/*
 * Keeps typed values in Revit extensible storage. Schemas are fetched by GUID and built only when
 * absent and a non-empty documentation string is given. The generic overload picks a simple, array
 * or map field shape from the value type and passes a builder callback to the base overload.
 * Reading finds the first DataStorage element matching the schema and returns the field value or
 * the type's default. Writing reuses that element's entity or starts a blank one on a newly
 * obtained storage element. Document changes here need an open Revit transaction.
 */
namespace alleBex
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  
  internal static partial class StorageHelpers
  {
    #region Methods
    /// <summary>
    /// Each attempt inside RetryHelper.TryExecute builds a fresh entity and applies it to the
    /// element, and the method returns TryExecute's success flag; the two resource integers are
    /// passed straight to it as its last two arguments.
    /// </summary>
    public static bool TrySetElementValue<ElementType2>(this Autodesk.Revit.DB.Element element, Autodesk.Revit.DB.ExtensibleStorage.Schema schema, string fieldName, ElementType2 value)
    {
      bool retValue = RetryHelper.TryExecute(delegate 
      {
        Autodesk.Revit.DB.ExtensibleStorage.Entity entity = CreateEntityWithValue(schema, fieldName, value);
        SentinelHolder022.Call(element, entity);
      }, null, null, ResourceData.ReadInt32(70512), ResourceData.ReadInt32(70516));
      return retValue;
    }
    
    /// <summary>
    /// fieldName must name a field of the schema, and ElementType2 must match that field's declared
    /// type, or Revit rejects the Set call.
    /// </summary>
    public static Autodesk.Revit.DB.ExtensibleStorage.Entity CreateEntityWithValue<ElementType2>(this Autodesk.Revit.DB.ExtensibleStorage.Schema schema, string fieldName, ElementType2 value)
    {
      Autodesk.Revit.DB.ExtensibleStorage.Entity entity = HolderRomeoFive.Invoke(schema);
      Autodesk.Revit.DB.ExtensibleStorage.Field field = Holder0622.Call(schema, fieldName);
      entity.Set<ElementType2>(field, value);
      return entity;
    }
    
    /// <summary>
    /// An existing schema is always returned as is. When none exists and schemaDocumentation is
    /// null or empty, nothing is built and null is returned, which is how ReadValue looks up
    /// without creating.
    /// </summary>
    public static Autodesk.Revit.DB.ExtensibleStorage.Schema GetOrCreateSchema(string schemaName, System.Guid schemaGuid, string schemaDocumentation, SchemaBuilderAction method)
    {
      Autodesk.Revit.DB.ExtensibleStorage.Schema schema = Galley.Invoke(schemaGuid);
      if (schema == null)
      {
        if (!StringExtensions.IsNullOrEmpty(schemaDocumentation))
        {
          // Every configuration call below is made on this original builder, which later receives
          // the callback and is finished into the schema.
          Autodesk.Revit.DB.ExtensibleStorage.SchemaBuilder schemaBuilder = InstanceHolder0363.Invoke(schemaGuid);
          Autodesk.Revit.DB.ExtensibleStorage.SchemaBuilder schemaBuilder0 = SchemaReadAccess.Call(schemaBuilder, (Autodesk.Revit.DB.ExtensibleStorage.AccessLevel)ResourceData.ReadInt32(70520));
          Autodesk.Revit.DB.ExtensibleStorage.SchemaBuilder schemaBuilder1 = SchemaWriteAccess.Call(schemaBuilder, (Autodesk.Revit.DB.ExtensibleStorage.AccessLevel)ResourceData.ReadInt32(70524));
          Autodesk.Revit.DB.ExtensibleStorage.SchemaBuilder schemaBuilder2 = SchemaVendorId.Call(schemaBuilder, schemaDocumentation);
          Autodesk.Revit.DB.ExtensibleStorage.SchemaBuilder schemaBuilder3 = SingletonHolder0397.Call(schemaBuilder, schemaName);
          // The callback is the only place fields are added; with a null callback this method adds
          // none.
          if (method != null)
          {
            Moth.Call(method, schemaBuilder);
          }

          schema = InstanceHolder435.Call(schemaBuilder);
        }
      }

      return schema;
    }
    
    /// <summary>
    /// Declares one field whose shape follows ElementType2: when the HolderQuebecThree test holds,
    /// its type arguments are captured and it becomes an array field (IList-like) or a map field
    /// (dictionary with the resource-given number of type arguments); otherwise the type is stored
    /// directly.
    /// </summary>
    public static Autodesk.Revit.DB.ExtensibleStorage.Schema GetOrCreateSchema<ElementType2>(string schemaName, System.Guid schemaGuid, string fieldName)
    {
      // The typed definition holds this same instance, so every shape reads one FieldName.
      StorageHelpers.StringFieldDefinition<ElementType2> stringField = new StorageHelpers.StringFieldDefinition<ElementType2>();
      stringField.FieldName = fieldName;
      StorageHelpers.TypedFieldDefinition<ElementType2> typedField;
      StorageHelpers.SchemaBuilderAction builderAction;
      if (HolderQuebecThree.Call(TypeResolver.Invoke(typeof(ElementType2).TypeHandle)))
      {
        typedField = new StorageHelpers.TypedFieldDefinition<ElementType2>();
        typedField.StringField = stringField;
        typedField.FieldTypes = TypeArgumentsProvider.Call(TypeResolver.Invoke(typeof(ElementType2).TypeHandle));
        if (SingletonHolder0669.Invoke(TypeResolver.Invoke(typeof(ElementType2).TypeHandle)) || ObjectEquality.Invoke(SelfHolder067.Call(TypeResolver.Invoke(typeof(ElementType2).TypeHandle)), TypeResolver.Invoke(IListTypeHandle.GetTypeHandle())))
        {
          builderAction = new StorageHelpers.SchemaBuilderAction(typedField.AddTypeField);
        }
        else if (ObjectEquality.Invoke(SelfHolder067.Call(TypeResolver.Invoke(typeof(ElementType2).TypeHandle)), TypeResolver.Invoke(GenericDictionaryTypeProvider.GetGenericDictionaryTypeHandle())) && (int)TypeArrayLengthOps.GetLength(typedField.FieldTypes) == ResourceData.ReadInt32(70528))
        {
          builderAction = new StorageHelpers.SchemaBuilderAction(typedField.AddMapField);
        }
        else
        {
          // Any other generic shape throws before any schema lookup or build takes place.
          throw InstanceHolder10215.Invoke(StringResource.ReadString(141723));
        }
      }
      else
      {
        builderAction = new StorageHelpers.SchemaBuilderAction(stringField.AddStringField);
      }

      // The field name fills the schemaDocumentation position, so a null or empty fieldName means
      // a missing schema stays unbuilt and null comes back.
      return GetOrCreateSchema(schemaName, schemaGuid, stringField.FieldName, builderAction);
    }
    
    /// <summary>
    /// Returns null when no schema with the GUID is found; otherwise collects DataStorage-typed
    /// elements, narrowed by a second filter built from the GUID, and returns the first one
    /// MatchesSchema accepts, or null.
    /// </summary>
    public static Autodesk.Revit.DB.ExtensibleStorage.DataStorage FindDataStorage(Autodesk.Revit.DB.Document doc, System.Guid schemaGuid)
    {
      StorageHelpers.SchemaElementFilter filter = new StorageHelpers.SchemaElementFilter();
      // MatchesSchema reads FilterSchema, so it must be set before the query runs.
      filter.FilterSchema = Galley.Invoke(schemaGuid);
      if (filter.FilterSchema == null)
      {
        return null;
      }

      return DataStorageCaster.AsDataStorage(((IEnumerable<Autodesk.Revit.DB.Element>)CollectorFactory.Call(SingletonHolder00511.Invoke(BriskKettleHolder.Invoke(doc), TypeResolver.Invoke(DataStorageTypeHandleProvider.GetTypeHandle())), Holder11.Invoke(schemaGuid))).FirstOrDefault(filter.MatchesSchema));
    }
    
    public static ElementType2 ReadValue<ElementType2>(Autodesk.Revit.DB.Document doc, string schemaName, System.Guid schemaGuid, string fieldName)
    {
      Autodesk.Revit.DB.ExtensibleStorage.DataStorage dataStorage = FindDataStorage(doc, schemaGuid);
      if (dataStorage == null)
      {
        // No storage element yields the type default, e.g. 0 for int or null for string.
        return default(ElementType2);
      }

      // Null documentation means this never builds a schema; FindDataStorage already found it by
      // GUID, so it is returned here.
      Autodesk.Revit.DB.ExtensibleStorage.Schema schema = GetOrCreateSchema(schemaName, schemaGuid, null, null);
      Autodesk.Revit.DB.ExtensibleStorage.Entity entity = DataStorageEntityReader.Call(dataStorage, schema);
      Autodesk.Revit.DB.ExtensibleStorage.Field field = Holder0622.Call(schema, fieldName);
      return entity.Get<ElementType2>(field);
    }
    
    /// <summary>
    /// Looks up storage by the GUID taken from the schema. Reusing the stored entity keeps the
    /// other fields' values; only when no storage exists is a new element obtained and a blank
    /// entity started.
    /// </summary>
    public static void WriteValue<ElementType2>(Autodesk.Revit.DB.Document doc, Autodesk.Revit.DB.ExtensibleStorage.Schema schema, string fieldName, ElementType2 fieldValue)
    {
      Autodesk.Revit.DB.ExtensibleStorage.DataStorage dataStorage = FindDataStorage(doc, SingletonHolder125.Call(schema));
      Autodesk.Revit.DB.ExtensibleStorage.Entity entity;
      if (dataStorage == null)
      {
        dataStorage = DataStorageFactory.Invoke(doc);
        RowSelectionOptions.Call(dataStorage, fieldName);
        entity = HolderRomeoFive.Invoke(schema);
      }
      else
      {
        entity = DataStorageEntityReader.Call(dataStorage, schema);
      }

      Autodesk.Revit.DB.ExtensibleStorage.Field field = Holder0622.Call(schema, fieldName);
      entity.Set<ElementType2>(field, fieldValue);
      SentinelHolder022.Call(dataStorage, entity);
    }
    #endregion
    #region Nested Types

    /// <summary>
    /// Adds fields to a builder before it is finished; GetOrCreateSchema calls it at most once.
    /// </summary>
    public delegate void SchemaBuilderAction(Autodesk.Revit.DB.ExtensibleStorage.SchemaBuilder schemaBuilder);

    /// <summary>
    /// Carries the field name into the simple-field callback; the generic parameter is the field's
    /// value type.
    /// </summary>
    private sealed class StringFieldDefinition<ElementType2>
    {
      public string FieldName;
      #region Methods

      internal void AddStringField(Autodesk.Revit.DB.ExtensibleStorage.SchemaBuilder schemaBuilder)
      {
        // Declares a simple field named FieldName whose type is ElementType2 itself.
        Autodesk.Revit.DB.ExtensibleStorage.FieldBuilder fieldBuilder = Footnote.Call(schemaBuilder, this.FieldName, TypeResolver.Invoke(typeof(ElementType2).TypeHandle));
      }
      #endregion
    }

    /// <summary>
    /// FieldTypes holds the type arguments captured from ElementType2; the entries used are picked
    /// by resource-data indexes.
    /// </summary>
    private sealed class TypedFieldDefinition<ElementType2>
    {
      public System.Type[] FieldTypes;
      public StorageHelpers.StringFieldDefinition<ElementType2> StringField;
      #region Methods

      internal void AddTypeField(Autodesk.Revit.DB.ExtensibleStorage.SchemaBuilder schemaBuilder)
      {
        // Array field whose element type is one entry of FieldTypes.
        Autodesk.Revit.DB.ExtensibleStorage.FieldBuilder fieldBuilder = ArrayFieldBuilder.Call(schemaBuilder, this.StringField.FieldName, this.FieldTypes[ResourceData.ReadInt32(112896)]);
      }

      internal void AddMapField(Autodesk.Revit.DB.ExtensibleStorage.SchemaBuilder schemaBuilder)
      {
        // Map field whose key and value types are two entries of FieldTypes.
        Autodesk.Revit.DB.ExtensibleStorage.FieldBuilder fieldBuilder = Host007.Call(schemaBuilder, this.StringField.FieldName, this.FieldTypes[ResourceData.ReadInt32(112900)], this.FieldTypes[ResourceData.ReadInt32(112904)]);
      }
      #endregion
    }

    /// <summary>
    /// Holds the schema that the predicate passed to FirstOrDefault compares against.
    /// </summary>
    private sealed class SchemaElementFilter
    {
      public Autodesk.Revit.DB.ExtensibleStorage.Schema FilterSchema;
      #region Methods

      internal bool MatchesSchema(Autodesk.Revit.DB.Element element)
      {
        // Compares a value taken from the element with one taken from FilterSchema, using
        // SingletonHolder0136.
        return SingletonHolder0136.Invoke(SingletonHolder046.Call(element), DefaultHolder90.Call(this.FilterSchema));
      }
      #endregion
    }
    #endregion
  }
}
