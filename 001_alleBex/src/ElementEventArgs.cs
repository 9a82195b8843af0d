/*
 * Carries one Revit element to ElementProcessed handlers, which can read it and write back a
 * processed-element array and a SelectionMode2 result for the picker to act on.
 */
using System;

namespace alleBex
{
  internal sealed class ElementEventArgs : EventArgs
  {
    private readonly Autodesk.Revit.DB.Element element;

    private Autodesk.Revit.DB.Element[] processedElements;

    private SelectionMode2 result;

    public Autodesk.Revit.DB.Element Element
    {
      get { return element; }
    }

    public Autodesk.Revit.DB.Element[] ProcessedElements
    {
      get { return processedElements; }
      set { processedElements = value; }
    }

    public SelectionMode2 Result
    {
      get { return result; }
      set { result = value; }
    }

    /// <summary>
    /// Stores the element, builds an array sized from resource data with the element at a
    /// resource-given index, and hands that array and an initial mode read from resource data to
    /// helper calls on this instance.
    /// </summary>
    public ElementEventArgs(Autodesk.Revit.DB.Element element)
    {
      this.element = element;
      ElementEventArgs args = this;
      Autodesk.Revit.DB.Element[] elementArray = ElementArrayFactory.CreateArray(ResourceData.ReadInt32(49920));
      elementArray[ResourceData.ReadInt32(49924)] = element;
      InstanceHolder0023.Invoke(args, elementArray);
      StaticHolder040.Invoke(this, (SelectionMode2)ResourceData.ReadInt32(49928));
    }
  }
}
