namespace alleBex
{
  // Members of StorageHelpers that first-commit callers use under names no piece defines and that
  // no existing member stands for (/work/renames.md lists the names pointed at existing members).
  internal static partial class StorageHelpers
  {
    /// <summary>
    /// Reads one field of the element's entity of the schema (the reverse of TrySetElementValue).
    /// False, with the default value, when the element has no entity of the schema or the schema
    /// has no such field.
    /// </summary>
    public static bool TryGetElementValue<ElementType2>(this Autodesk.Revit.DB.Element element, Autodesk.Revit.DB.ExtensibleStorage.Schema schema, string fieldName, out ElementType2 value)
    {
      value = default(ElementType2);
      if (element == null || schema == null)
      {
        return false;
      }
      Autodesk.Revit.DB.ExtensibleStorage.Entity entity = element.GetEntity(schema);
      Autodesk.Revit.DB.ExtensibleStorage.Field field = Holder0622.Call(schema, fieldName);
      if (entity == null || !entity.IsValid() || field == null)
      {
        return false;
      }
      value = entity.Get<ElementType2>(field);
      return true;
    }
  }
}
