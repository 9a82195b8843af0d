/*
 * Wraps the 'features' element so that each nested 'feature' element becomes one entry of Items,
 * in document order.
 */
namespace Talnelia.Autodesk.Revit
{
  using System.ComponentModel;
  using System.Xml.Serialization;

  [EditorBrowsable(EditorBrowsableState.Never)]
  [XmlRoot(ElementName = "features")]
  public class PartAtomFeatures
  {
    private PartAtomFeature[] items;

    [XmlElement(ElementName = "feature")]
    public PartAtomFeature[] Items
    {
      get { return this.items; }
      set { this.items = value; }
    }
  }
}
