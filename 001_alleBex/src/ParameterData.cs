/*
 * A mutable description of one parameter: its group, name, column alignment, visibility, and an
 * optional list of the categories it is limited to. IsValid and AppliesToCategory read these
 * values back through helper calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

namespace alleBex
{
	internal sealed class ParameterData
	{
		private string groupName;

		private string parameterName;

		private ColumnAlignment type;

		private bool visible;

		private IEnumerable<BuiltInCategory> limitToCategories;

		public string GroupName
		{
			get
			{
				return groupName;
			}
			set
			{
				groupName = value;
			}
		}

		public string ParameterName
		{
			get
			{
				return parameterName;
			}
			set
			{
				parameterName = value;
			}
		}

		public ColumnAlignment Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		public bool Visible
		{
			get
			{
				return visible;
			}
			set
			{
				visible = value;
			}
		}

		public IEnumerable<BuiltInCategory> LimitToCategories
		{
			get
			{
				return limitToCategories;
			}
			set
			{
				limitToCategories = value;
			}
		}

		internal bool IsValid()
		{
			// A missing category list is replaced by passing an empty array to SlotHolder0662, so
			// IsValid can change this instance as well as test it.
			if (SharedInstanceHolder107.Invoke(this) == null)
			{
				ParameterData parameterData = this;
				BuiltInCategory[] categories = Array.Empty<BuiltInCategory>();
				SlotHolder0662.Invoke(parameterData, categories);
			}
			// Validity depends only on whether the string from StaticHolder984 is null or empty,
			// compared against a stored value.
			return (StringExtensions.IsNullOrEmpty(StaticHolder984.Invoke(this)) ? 1 : 0) == ResourceData.ReadInt32(69904);
		}

		internal bool AppliesToCategory(BuiltInCategory category)
		{
			// A non-empty list limits the parameter to exactly the categories it contains.
			if (!EnumerableExtensions.IsNullOrEmpty<BuiltInCategory>(SharedInstanceHolder107.Invoke(this)))
			{
				return SharedInstanceHolder107.Invoke(this).Contains(category);
			}
			// A null or empty list gives a stored flag instead of a membership test.
			return ResourceData.ReadInt32(69908) != 0;
		}
	}
}
