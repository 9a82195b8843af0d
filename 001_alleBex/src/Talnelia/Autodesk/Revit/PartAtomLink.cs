/*
 * Maps the entry's 'link' element, whose only mapped child is the 'design-file' description held
 * in Designfile.
 */
namespace Talnelia.Autodesk.Revit
{
  using System.ComponentModel;
  using System.Xml.Serialization;

  [EditorBrowsable(EditorBrowsableState.Never)]
  [XmlRoot(ElementName = "link")]
  public class PartAtomLink
  {
    private PartAtomDesignfile designfile; // design-file

    [XmlElement(ElementName = "design-file")]
    public PartAtomDesignfile Designfile
    {
      get { return this.designfile; }
      set { this.designfile = value; }
    }
  }
}
