/*
 * Maps a part-atom XML entry onto classes that XmlSerializer fills from nested elements. PartAtom
 * is the root, holding title, id, update time, categories, a design-file link, features and family
 * data. Family carries a Part record for each type, and Features carries Feature items, each with
 * FamilyParameterGroup elements. Part and FamilyParameterGroup keep their parameter content as a
 * raw XElement through XmlAnyElement, so its element names need not be declared here.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace Talnelia.Autodesk.Revit.PartAtom
{
    /// <summary>
    /// XmlRoot takes effect only when a type is the serialized root; for the nested classes below,
    /// element names come from the XmlElement on the referring property.
    /// </summary>
    [XmlRoot(ElementName = "entry")]
    public class PartAtom
    {
        [XmlElement(ElementName = "title")]
        public string Title { get; set; }
        [XmlElement(ElementName = "id")]
        public string Id { get; set; }
        /// <summary>
        /// The text must be in xs:dateTime form, or deserialization throws.
        /// </summary>
        [XmlElement(ElementName = "updated")]
        public DateTime Updated { get; set; }
        /// <summary>
        /// Repeated category elements sit directly under entry, with no wrapper element.
        /// </summary>
        [XmlElement(ElementName = "category")]
        public Category[] CategoryValues { get; set; }
        [XmlElement(ElementName = "link")]
        public Link Link { get; set; }
        [XmlElement(ElementName = "features")]
        public Features Features { get; set; }
        [XmlElement(ElementName = "family")]
        public Family Family { get; set; }
    }

    [XmlRoot(ElementName = "part")]
    public class Part
    {
        [XmlElement(ElementName = "title")]
        public string Name { get; set; }

        /// <summary>
        /// Receives a child element that title does not match; a single XElement holds one such
        /// element, not a list.
        /// </summary>
        [XmlAnyElement]
        public XElement TypeParameters { get; set; }
    }
    [XmlRoot(ElementName = "family")]
    public class Family
    {
        [XmlElement(ElementName = "Host", IsNullable = false)]
        public string Host { get; set; }
        /// <summary>
        /// Read as given; nothing checks it against the length of Types.
        /// </summary>
        [XmlElement(ElementName = "variationCount")]
        public int TypeCount { get; set; }

        [XmlElement(ElementName = "part")]
        public Part[] Types { get; set; }
    }

    [XmlRoot(ElementName = "category")]
    public class Category
    {
        [XmlElement(ElementName = "term")]
        public string Value { get; set; }
        [XmlElement(ElementName = "scheme")]
        public string Scheme { get; set; }
    }

    [XmlRoot(ElementName = "design-file")]
    public class Designfile
    {
        [XmlElement(ElementName = "title")]
        public string FileName { get; set; }

        [XmlElement(ElementName = "product")]
        public string Product { get; set; }
        [XmlElement(ElementName = "product-version")]
        public int Productversion { get; set; }
        [XmlElement(ElementName = "updated")]
        public DateTime Updated { get; set; }
    }
    [XmlRoot(ElementName = "link")]
    public class Link
    {
        [XmlElement(ElementName = "design-file")]
        public Designfile Designfile { get; set; }
    }

    [XmlRoot(ElementName = "group")]
    public class FamilyParameterGroup
    {
        [XmlElement(ElementName = "title")]
        public string Title { get; set; }

        [XmlAnyElement]
        public XElement FamilyParameters { get; set; }
    }
    [XmlRoot(ElementName = "feature")]
    public class Feature
    {
        [XmlElement(ElementName = "title")]
        public string Title { get; set; }
        [XmlElement(ElementName = "group")]
        public FamilyParameterGroup[] ParameterGroups { get; set; }
    }
    [XmlRoot(ElementName = "features")]
    public class Features
    {
        [XmlElement(ElementName = "feature")]
        public Feature[] Items { get; set; }
    }
}
