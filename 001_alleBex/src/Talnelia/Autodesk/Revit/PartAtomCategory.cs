/*
 * Maps one 'category' element. Its 'term' child lands in Value and its 'scheme' child in Scheme;
 * PartAtom keeps these as a flat array.
 */
namespace Talnelia.Autodesk.Revit
{
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [XmlRoot(ElementName = "category")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public class PartAtomCategory
  {
    private String value;

    private String scheme;

    [XmlElement(ElementName = "term")]
    public String Value
    {
      get { return this.value; }
      set { this.value = value; }
    }

    [XmlElement(ElementName = "scheme")]
    public String Scheme
    {
      get { return this.scheme; }
      set { this.scheme = value; }
    }
  }
}
