/*
 * Maps one 'feature' element: its title and repeated 'group' children, each read into a
 * PartAtomFamilyParameterGroup.
 */
namespace Talnelia.Autodesk.Revit
{
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;

  [EditorBrowsable(EditorBrowsableState.Never)]
  [XmlRoot(ElementName = "feature")]
  public class PartAtomFeature
  {
    private String title;

    private PartAtomFamilyParameterGroup[] parameterGroups; // Type parameters

    [XmlElement(ElementName = "title")]
    public String Title
    {
      get { return this.title; }
      set { this.title = value; }
    }

    /// <summary>
    /// Groups sit directly under 'feature' with no wrapping element.
    /// </summary>
    [XmlElement(ElementName = "group")]
    public PartAtomFamilyParameterGroup[] ParameterGroups
    {
      get { return this.parameterGroups; }
      set { this.parameterGroups = value; }
    }
  }
}
