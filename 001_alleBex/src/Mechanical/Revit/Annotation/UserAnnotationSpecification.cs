/*
 * A user-defined annotation entry that adds a display name, an order and an image path to the
 * shared annotation settings, and keeps unknown XML elements in UnmappedElements. ApplyDefaults
 * moves the obsolete path properties into the appcode-prefixed values. Validate replaces the base
 * checks with messages that also cover the item name.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.Linq.Expressions;
using alleBex.Core.Xml;

namespace alleBex.Mechanical.Revit.Annotation
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Serializable]
	public class UserAnnotationSpecification : AnnotationSpecificationBase
	{
		public UserAnnotationSpecification()
		{
		}

		[XmlAnyElement]
		public XmlElement[] UnmappedElements { get; set; }

		internal UserAnnotationSpecification ApplyDefaults()
		{
			// Migration runs only when the new value is empty and the obsolete one is set. The
			// obsolete property is then cleared so the path is stored in one place. For example,
			// an old family path is converted through AnnotationFamilyFilePathResolved into
			// AnnotationFamilyFilePathValue.
			if (StringExtensions.IsNullOrEmpty(AnnotationFamilyFilePathValue))
			{
				if (!StringExtensions.IsNullOrEmpty(AnnotationFamilyFilePath)) 
				{
					AnnotationFamilyFilePathResolved = AnnotationFamilyFilePath;
					AnnotationFamilyFilePath = String.Empty;
				}
			}

			if (StringExtensions.IsNullOrEmpty(ImagePathValue))
			{
				if (!StringExtensions.IsNullOrEmpty(ImagePath)) 
				{
					ImagePathResolved = ImagePath;
					ImagePath = String.Empty;
				}
			}

			return this;
		}

		[Obsolete]
		public String AnnotationFamilyFilePath { get; set; }

		[Obsolete]
		public String ImagePath { get; set; }
		
		public String DisplayName { get; set; }

		public int Order { get; set; }

		public String ImagePathValue { get; set; }

		[XmlIgnore]
		public String ImagePathResolved 
		{
			get { return ImagePathValue.MakeAbsolutePathFromAppcodePrefix(); }
			set { ImagePathValue = value.MakeAppcodePathFromAbsolutePath(); }
		}

		/// <summary>
		/// A message is produced only when the family name is missing; once a name is present, a
		/// missing family path is not reported here, unlike in the base check.
		/// </summary>
		protected override String Validate()
		{
			if (StringExtensions.IsNullOrEmpty(AnnotationFamilyName))
			{
				const String s = "Annotation category";
				String r = this.Required(s, e => e.AnnotationFamilyName);
				// With no item name, the message joins the item-name requirement, the category
				// requirement and a requirement that targets the family path.
				if (StringExtensions.IsNullOrEmpty(DisplayName))
				{
					const String s2 = "Item name";
					return (s2.MakeMessageRequired() + Environment.NewLine + r).AppendNewLine(
						this.Required(s, e => e.AnnotationFamilyFilePathResolved));
				}

				if (StringExtensions.IsNullOrEmpty(AnnotationFamilyFilePathResolved))
				{
					const String s2 = "Annotation family";
					// When the item name is present but the path is missing, the family
					// requirement is placed before the category requirement.
					return (s2.MakeMessageRequired() + Environment.NewLine + r);
				}

				return r;
			}

			return null;
		}
	}
}
