namespace alleBex
{
  internal sealed partial class ElementPicker2
  {
    /// <summary>
    /// Only elements still in the model that are not types can be picked.
    /// </summary>
    private bool IsPickable(Autodesk.Revit.DB.Element element)
    {
      return element != null && element.IsValidObject && !(element is Autodesk.Revit.DB.ElementType);
    }
  }
}
