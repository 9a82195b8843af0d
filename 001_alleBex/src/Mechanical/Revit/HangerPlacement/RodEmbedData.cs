using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using alleBex.Core.Library;
using alleBex.Core.Revit;

namespace alleBex.Mechanical.Revit.HangerPlacement
{
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class RodEmbedData : IStatusProvider
	{
		private static Dictionary<RodEmbedRodSize, string> _RodEmbedRodSizeDescriptions;

		/// <summary>
		/// The deck type of an embed that fits any structure: no deck type at all.
		/// </summary>
		internal const string AnyStructureType = null;

		internal static Dictionary<RodEmbedRodSize, string> RodEmbedRodSizeDescriptions
		{
			// Only the static setter is reachable from outside, so the table is filled elsewhere
			// and read only here.
			private get => _RodEmbedRodSizeDescriptions;
			set => _RodEmbedRodSizeDescriptions = value;
		}

		/// <summary>
		/// The tracker calls BuildChangeKey back to get the current validation message.
		/// </summary>
		public RodEmbedData() => _StatusInfo = new Core.Revit.UI.ChangeTracker(Globals.DebugMode, BuildChangeKey);

		// Name
		public string Name { get; set; }

		// Rod Size
		public RodEmbedRodSize RodSize { get; set; }
		[XmlIgnore]
		public string RodSizeDisplay
		{
			// Before any descriptions are assigned this getter throws. A size with no description
			// yields null through the default pair.
			get => RodEmbedRodSizeDescriptions.ToList().FirstOrDefault(x => x.Key == RodSize).Value;
			set
			{
				// Matches on the displayed text. Text that matches no entry gives the default
				// pair, so RodSize falls back to the enum's default value.
				var kvp = RodEmbedRodSizeDescriptions.ToList().FirstOrDefault(x => x.Value == value);
				RodSize = kvp.Key;
			}
		}

		/// <summary>
		/// Rod embed depth (what is to be subtracted from calculated length total)
		/// </summary>
		public double EmbedDepth { get; set; }

		/// <summary>
		/// This is the value to round up the rod length to the nearest.
		/// </summary>
		public double RodLengthRounding { get; set; }

		// Deck type
		[XmlIgnore]
		public string DeckTypeDisplay
		{
			get => HangerConfigurationData.DeckTypeToUINameConversion(DeckType);
			set => DeckType = HangerConfigurationData.DeckTypeToUINameConversion(value, true);
		}

		public string DeckType { get; set; }

		// Family Name
		public string FamilyName { get; set; }

		// Family Type Name
		public string FamilyTypeName { get; set; }

		// Family file path
		public string FamilyFilePathValue { get; set; }
		[XmlIgnore]
		public string FamilyFilePath
		{
			get => FamilyFilePathValue.ValueExists();

			set => FamilyFilePathValue = value.GetValueOrDefault();
		}

		/// <summary>
		/// Validation tracker
		/// </summary>
		public Core.Revit.UI.ChangeTracker StatusInfo => _StatusInfo;
		/// <summary>
		/// The tracker is excluded from binary serialization, so only the constructor creates it.
		/// </summary>
		[field: NonSerialized]
		private readonly Core.Revit.UI.ChangeTracker _StatusInfo;

		/// <summary>
		/// Returns the message for the first missing required value, or null when all are set.
		/// </summary>
		internal string BuildChangeKey()
		{
			// The checks run in a fixed order and only the first missing value is reported, so
			// their order decides which message shows.
			if (string.IsNullOrEmpty(Name))
				return string.Format("{0} is required.", GridColumnHelpers.ResolveColumnCaption(this, x => x.Name));

			// NA counts as unset, the same as an empty string does for the text fields.
			if (RodSize == RodEmbedRodSize.NA)
				return string.Format("{0} is required.", GridColumnHelpers.ResolveColumnCaption(this, x => x.RodSize));

			if (string.IsNullOrEmpty(FamilyName))
				return string.Format("{0} is required.", GridColumnHelpers.ResolveColumnCaption(this, x => x.FamilyName));

			if (string.IsNullOrEmpty(FamilyTypeName))
				return string.Format("{0} is required.", GridColumnHelpers.ResolveColumnCaption(this, x => x.FamilyTypeName));

			// Checks the stored path rather than FamilyFilePath, so the accessor's handling of
			// empty values does not hide a missing path.
			if (string.IsNullOrEmpty(FamilyFilePathValue))
				return string.Format("{0} is required.", GridColumnHelpers.ResolveColumnCaption(this, x => x.FamilyFilePathValue));

			return null;
		}
	}
}
