/*
 * Extends the shared annotation settings with a tag type, a service type and a Revit category. XML
 * elements that match no property are kept in UnmappedElements so they are written back out.
 * Category translates between the plugin's category enum and RevitCategory through
 * SupportedFamilyCategoriesInfoList.Categories, and falls back to the stored _category when no
 * Revit category is set. IsPlaceable asks configuration request messages built from this
 * specification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Communication;
using alleBex.Core.Storage.XmlIO;
using alleBex.Core.Xml;

namespace alleBex.Mechanical.Revit.Annotation
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Serializable]
	public class AnnotationSpecificationData : AnnotationSpecificationBase
	{
		private SupportedFamilyCategories _category;

	    /// <summary>
	    /// INVALID means the category is not set; Category also treats 0 that way.
	    /// </summary>
	    BuiltInCategory revitCategory = BuiltInCategory.INVALID;

		public BuiltInCategory RevitCategory
		{
			get { return revitCategory; }
			set { revitCategory = value; }
		}

		public AnnotationSpecificationData()
		{
		}

		[XmlAnyElement]
		public XmlElement[] UnmappedElements { get; set; }

		public SupportedTags TagType { get; set; }

		[PropertyMarker]
		[XmlElement("Category")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public SupportedFamilyCategories Category
		{
			get
			{
				// For a set Revit category, the getter returns the first map key whose value
				// equals RevitCategory, or None if no key matches.
				var category = RevitCategory;

				if (category == 0 || category == BuiltInCategory.INVALID)
				{
					// This supports old data where the category was determined by a file picker for the annotation.
					return _category;
				}

				// This supports new data where we can map the category back to a discipline
				return SupportedFamilyCategoriesInfoList.Categories
					.Where(IsTargetCategory)
					.Select(x => x.Key)
					.FirstOrDefault(SupportedFamilyCategories.None);
			}
			set
			{
				_category = value;

				var category = RevitCategory;

				// RevitCategory is filled only while it is unset, so an existing Revit category
				// wins; afterwards the getter derives Category from it rather than from the value
				// assigned here.
				if ((category == BuiltInCategory.INVALID || category == 0) && value != SupportedFamilyCategories.None)
				{
					RevitCategory = SupportedFamilyCategoriesInfoList.Categories[value];
				}
			}
		}

        public string ServiceType { get; set; }

		internal bool IsPlaceable()
		{
			// Both checks must pass, and each one builds a fresh request message from this
			// specification.
			if (Messenger.AnnotationConfigurationRequestMessage.Create(this).Discipline())
			{
				if (Messenger.AnnotationConfigurationRequestMessage.Create(this).SupportsLeaderDisplaySetting())
					return true;
			}

			return false;
		}

		private bool IsTargetCategory(KeyValuePair<SupportedFamilyCategories, BuiltInCategory> categoryToRevitCategoryMap)
		{
			return categoryToRevitCategoryMap.Value == RevitCategory;
		}
	}
}
