/*
 * Maps one parameter 'group' inside a feature: a title plus parameter XML with no fixed schema.
 */
namespace Talnelia.Autodesk.Revit
{
  using System;
  using System.ComponentModel;
  using System.Xml.Linq;
  using System.Xml.Serialization;

  [XmlRoot(ElementName = "group")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public class PartAtomFamilyParameterGroup
  {
    private String title;

    private XElement familyParameters; // Family (rather 'type') parameters

    [XmlElement(ElementName = "title")]
    public String Title
    {
      get { return this.title; }
      set { this.title = value; }
    }

    /// <summary>
    /// XmlAnyElement keeps a child element not matched by 'title' as raw XML, so parameter names
    /// need no declared properties.
    /// </summary>
    [XmlAnyElement]
    public XElement FamilyParameters
    {
      get { return this.familyParameters; }
      set { this.familyParameters = value; }
    }
  }
}
