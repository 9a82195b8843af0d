namespace Talnelia.Autodesk.Revit
{
  using System;
  using System.ComponentModel;
  using System.Xml.Linq;
  using System.Xml.Serialization;

  /// <summary>
  /// One family type, written as a "part" element.
  /// </summary>
  [XmlRoot(ElementName = "part")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public class PartAtomPart
  {
    private String name; // Type name

    private XElement typeParameters; // this is where we put all the ParameterElement as XML elements

    [XmlElement(ElementName = "title")]
    public String Name
    {
      get { return this.name; }
      set { this.name = value; }
    }

    /// <summary>
    /// Takes a single child element with an unmatched name; its contents are kept as raw XML
    /// instead of typed members.
    /// </summary>
    [XmlAnyElement]
    public XElement TypeParameters
    {
      get { return this.typeParameters; }
      set { this.typeParameters = value; }
    }
  }
}
