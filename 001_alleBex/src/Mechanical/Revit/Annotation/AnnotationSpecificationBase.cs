/*
 * Holds the settings that all annotation specifications share: family file path, family name and
 * type, placement position, offsets and leader display. It also validates them and feeds the
 * result into a change tracker that is created lazily. The family path is stored in
 * appcode-prefixed form and converted to and from an absolute path by
 * AnnotationFamilyFilePathResolved, which XML serialization skips. AnnotationFamilyTypeDisplay is
 * the editing view of AnnotationFamilyType, and it maps the none-type label to an empty type.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using alleBex.Core.Xml;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;

namespace alleBex.Mechanical.Revit.Annotation
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Serializable]
	public abstract class AnnotationSpecificationBase : IStatusProvider
	{
		protected AnnotationSpecificationBase()
		{
		}

		internal AnnotationSpecificationBase NormalizeFamilyType()
		{
			// The stored type is passed back through the display setter, so its token is extracted
			// again and a value that starts with the none-type label becomes empty.
			AnnotationFamilyTypeDisplay = AnnotationFamilyType;
			return this;
		}

		public string AnnotationFamilyFilePathValue { get; set; }

		[XmlIgnore]
		public string AnnotationFamilyFilePathResolved
		{
			get { return AnnotationFamilyFilePathValue.MakeAbsolutePathFromAppcodePrefix(); }
			set { AnnotationFamilyFilePathValue = value.MakeAppcodePathFromAbsolutePath(); }
		}

		public string AnnotationFamilyName { get; set; }

		[XmlIgnore]
		public string AnnotationFamilyTypeDisplay
		{
			get
			{
				// Without a family name, the raw type is shown even when it is empty; with a name,
				// an empty type is shown as the none-type label.
				if (StringExtensions.IsNullOrEmpty(AnnotationFamilyName))
					return AnnotationFamilyType;

				return StringExtensions.DefaultIfEmpty(AnnotationFamilyType, Strings.NoneTypeName);
			}
			set
			{
				// A null value clears the type; otherwise only the type token taken from the
				// display string is kept.
				var s = value != null ? value.ExtractFamilyTypeTokenFromDisplayString() : String.Empty;

				// This is an ordinal prefix match, so any token that begins with the none label
				// counts as no type.
				if (StringExtensions.StartsWithOrdinal(s, Strings.NoneTypeName))
					s = String.Empty;

				AnnotationFamilyType = s;
			}
		}

		public string AnnotationFamilyType { get; set; }

		public PlacementPositions PlacementPosition { get; set; }

		/// <summary>
		/// The positions a tag can be placed at, each with its label (the words of its name).
		/// </summary>
		internal static System.Collections.Generic.IReadOnlyDictionary<PlacementPositions, string> PlacementPositionNames { get; } =
			Enum.GetValues(typeof(PlacementPositions)).Cast<PlacementPositions>()
				.Where(position => position <= PlacementPositions.BelowRight)
				.ToDictionary(position => position, position => System.Text.RegularExpressions.Regex.Replace(position.ToString(), "(\\B[A-Z])", " $1"));

		public int XOffset { get; set; }

		public int YOffset { get; set; }

		public bool ShowLeader { get; set; }

		[XmlIgnore]
		[PropertyMarker]
		ChangeTracker StatusInfoValue { get; set; }

		public ChangeTracker StatusInfo
		{
			// The tracker is built on first read and cached in a property that XML serialization
			// skips.
			get { return StatusInfoValue ?? (StatusInfoValue = this.CreateChangeTracker(true, Validate)); }
		}

		protected virtual String Validate()
		{
			// The checks run in order and only the first failure is returned, so a missing family
			// name hides a missing family path.
			if (StringExtensions.IsNullOrEmpty(AnnotationFamilyName))
			{
				const String s = "Annotation category";
				return this.Required(s, e => e.AnnotationFamilyName);
			}

			if (StringExtensions.IsNullOrEmpty(AnnotationFamilyFilePathResolved))
			{
				const String s = "Annotation family";
				return this.Required(s, e => e.AnnotationFamilyFilePathResolved);
			}

			return null;
		}
	}
}
