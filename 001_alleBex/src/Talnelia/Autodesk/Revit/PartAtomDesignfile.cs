/*
 * Describes the design file referenced from the entry's link: file name, product, product version
 * and update time, mapped from a 'design-file' element.
 */
namespace Talnelia.Autodesk.Revit
{
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [EditorBrowsable(EditorBrowsableState.Never)]
  [XmlRoot(ElementName = "design-file")]
  public class PartAtomDesignfile
  {
    private String fileName; // FileName

    private String product;

    /// <summary>
    /// Being Int32, a 'product-version' text that is not a plain integer makes deserialization
    /// fail.
    /// </summary>
    private Int32 productVersion;

    private DateTime updated;

    /// <summary>
    /// The file name is read from the 'title' child element.
    /// </summary>
    [XmlElement(ElementName = "title")]
    public String FileName
    {
      get { return this.fileName; }
      set { this.fileName = value; }
    }

    [XmlElement(ElementName = "product")]
    public String Product
    {
      get { return this.product; }
      set { this.product = value; }
    }

    [XmlElement(ElementName = "product-version")]
    public Int32 Productversion
    {
      get { return this.productVersion; }
      set { this.productVersion = value; }
    }

    [XmlElement(ElementName = "updated")]
    public DateTime Updated
    {
      get { return this.updated; }
      set { this.updated = value; }
    }
  }
}
