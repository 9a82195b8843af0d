/*
 * Maps the 'family' element: the host, a declared type count, and the repeated 'part' elements
 * that make up the types.
 */
namespace Talnelia.Autodesk.Revit
{
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [EditorBrowsable(EditorBrowsableState.Never)]
  [XmlRoot(ElementName = "family")]
  public class PartAtomFamily
  {
    private String host; // Host name

    /// <summary>
    /// Taken from 'variationCount' as written; nothing checks it against the length of Types.
    /// </summary>
    private Int32 typeCount; // Types count

    private PartAtomPart[] types; // Array of all Part elements

    /// <summary>
    /// With IsNullable false, a null Host is left out when serializing instead of being written as
    /// nil.
    /// </summary>
    [XmlElement(ElementName = "Host", IsNullable = false)]
    public String Host
    {
      get { return this.host; }
      set { this.host = value; }
    }

    [XmlElement(ElementName = "variationCount")]
    public Int32 TypeCount
    {
      get { return this.typeCount; }
      set { this.typeCount = value; }
    }

    [XmlElement(ElementName = "part")]
    public PartAtomPart[] Types
    {
      get { return this.types; }
      set { this.types = value; }
    }
  }
}
