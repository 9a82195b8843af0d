/*
 * Maps the root 'entry' element of a part-atom XML document for XmlSerializer. It holds the title,
 * id, update time, categories, a link to the design file, feature parameter groups, and the family
 * with its types. Each property is a plain get/set over a field, so the serializer can both read
 * and fill it.
 */
namespace Talnelia.Autodesk.Revit
{
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [EditorBrowsable(EditorBrowsableState.Never)]
  [XmlRoot(ElementName = "entry")]
  public partial class PartAtom
  {
    private String title; // The Family name is 'Title' in this data structure

    private String id;

    private DateTime updated;

    /// <summary>
    /// Because XmlElement sits on an array, each repeated 'category' element directly under 'entry'
    /// becomes one item, with no wrapping element.
    /// </summary>
    private PartAtomCategory[] categoryValues;

    private PartAtomLink link; // design-file

    private PartAtomFeatures features;

    private PartAtomFamily family; // a collection of types

    [XmlElement(ElementName = "title")]
    public String Title
    {
      get { return this.title; }
      set { this.title = value; }
    }

    [XmlElement(ElementName = "id")]
    public String Id
    {
      get { return this.id; }
      set { this.id = value; }
    }

    [XmlElement(ElementName = "updated")]
    public DateTime Updated
    {
      get { return this.updated; }
      set { this.updated = value; }
    }

    [XmlElement(ElementName = "category")]
    public PartAtomCategory[] CategoryValues
    {
      get { return this.categoryValues; }
      set { this.categoryValues = value; }
    }

    [XmlElement(ElementName = "link")]
    public PartAtomLink Link
    {
      get { return this.link; }
      set { this.link = value; }
    }

    [XmlElement(ElementName = "features")]
    public PartAtomFeatures Features
    {
      get { return this.features; }
      set { this.features = value; }
    }

    [XmlElement(ElementName = "family")]
    public PartAtomFamily Family
    {
      get { return this.family; }
      set { this.family = value; }
    }
  }
}
