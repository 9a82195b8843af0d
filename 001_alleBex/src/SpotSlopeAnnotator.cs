/*
 * Builds the annotations for spool assembly views in a Revit document: it adds tags, spot
 * coordinates and slopes, and dimensions, and places a viewport on the sheet. The constructor
 * loads the spooling configuration once and resolves each enabled feature's family or type into
 * fields, falling back to the document's default types. The overridden view hooks read those
 * fields. Each one calls StartGeneration, logs, and does its Revit changes inside a transaction
 * named after the view. GetExtraErrors reports features that are enabled but whose family or type
 * did not resolve, and it may replace SpotSlopeTypes before later hooks read it.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Spooling.Forms;
using alleBex.Mechanical.Revit.Annotation;
using alleBex.Mechanical.Revit.Spooling;
using System;
using System.Collections.Generic;
using System.Linq;
namespace alleBex
{
    internal sealed partial class SpotSlopeAnnotator : AssemblyViewSpooler
    {
		#region Fields

		private readonly SpoolingConfigurationData mConfiguration;
		/// <summary>
		/// Left null when continuation tags are disabled or no family name is configured.
		/// ApplyViewOptions skips its work while this is null, and GetExtraErrors reports it when
		/// the feature is enabled.
		/// </summary>
		private readonly Family mContinuationTagFamily;
		/// <summary>
		/// Null when spot coordinates are disabled. Otherwise it is the first dimension type with
		/// the configured name, or the document default cast to DimensionType, which is null if
		/// that default is not a DimensionType.
		/// </summary>
		private readonly DimensionType mSpotCoordinateType;
		/// <summary>
		/// Three states: null means spot slope is disabled, an empty array means it is enabled but
		/// the family did not load, and otherwise it holds the family's symbol ids sorted by name.
		/// </summary>
		private ElementId[]? mSpotSlopeTypes;
		/// <summary>
		/// Stays at the enum's default value unless the slope tag family loads.
		/// </summary>
		private readonly BuiltInCategory mSlopeTagCategory;
		private readonly ElementId mDimensionTypeId;

		#endregion Fields

		#region Properties

		private SpoolingConfigurationData Configuration
			=> mConfiguration;

		private Family ContinuationTagFamily
			=> mContinuationTagFamily;

		private DimensionType SpotCoordinateType
			=> mSpotCoordinateType;

		private ElementId[]? SpotSlopeTypes
		{
			get
				=> mSpotSlopeTypes;
			set
				=> mSpotSlopeTypes = value;
		}

		private BuiltInCategory SlopeTagCategory
			=> mSlopeTagCategory;

		private ElementId DimensionTypeId
			=> mDimensionTypeId;
		#endregion Properties

		#region Constructors

		/// <summary>
		/// Each optional feature is resolved only when its configuration flag is set. The dimension
		/// type is always resolved.
		/// </summary>
		public SpotSlopeAnnotator(Document revitDocument, string fabricationModelName, string spoolsPath)
			: base(revitDocument, fabricationModelName, spoolsPath)
		{
			mConfiguration = RevitConfigurationExtensions.LoadConfiguration<SpoolingConfigurationData>(Document);
			if (Configuration.ContinuationTags_Enabled)
			{
				if (!StringExtensions.IsNullOrEmpty(Configuration.ContinuationTags_FamilyName))
				{
					mContinuationTagFamily = RevitExtensions2.LoadFamilyIfNeeded(Document, Configuration.ContinuationTags_FamilyName, Configuration.ContinuationTags_FamilyPath, ResourceData.ReadInt32(53812) != 0, FamilyLoadOptionsRegistry.FamilyLoadOptions);
				}
			}
			if (Configuration.OverrideViewportType_Enabled)
			{
				// Takes the first viewport type whose family name and type name both match the
				// configuration, otherwise the default type id of the group.
				CustomViewportTypeId = EnumerableExtensions.FirstOrFallback(
					RevitExtensions2.ToElementIds(RevitExtensions2.GetElementTypesByGroup(Document, (ElementTypeGroup)ResourceData.ReadInt32(53816))
						.Where(x => x.FamilyName == ViewportFamilyName)
						.Where(x => x.Name == Configuration.ViewportType)),
					Document.GetDefaultElementTypeId((ElementTypeGroup)ResourceData.ReadInt32(53820)));
			}
			if (Configuration.SpotCoordinates_Enabled)
			{
				mSpotCoordinateType = EnumerableExtensions.FirstOrFallback(
					RevitExtensions2.GetElementTypesByGroup(Document, (ElementTypeGroup)ResourceData.ReadInt32(53824))
						.Where(x => x.Name == Configuration.SpotCoordinates_Type)
						.OfType<DimensionType>(),
					Document.GetElement(Document.GetDefaultElementTypeId((ElementTypeGroup)ResourceData.ReadInt32(53828))) as DimensionType);
			}
			if (Configuration.SpotSlope_Enabled)
			{
				// The array is set to empty before the load is tried, so a failed load leaves an
				// empty, non-null array. GetExtraErrors treats that as enabled but missing.
				SpotSlopeTypes = Array.Empty<ElementId>();
				Family? slopeTagFamily = RevitExtensions2.LoadFamilyIfNeeded(Document, Configuration.SpotSlope_FamilyName, Configuration.SpotSlope_FamilyPath, ResourceData.ReadInt32(53832) != 0, FamilyLoadOptionsRegistry.FamilyLoadOptions);
                if (slopeTagFamily is not null)
				{
					mSlopeTagCategory = RevitExtensions2.GetBuiltInCategory(slopeTagFamily.FamilyCategory);
					// Sorting by element name makes each symbol's position follow its name rather
					// than the order in which the family returns its ids.
					SpotSlopeTypes = slopeTagFamily.GetFamilySymbolIds().OrderBy(x => Document.GetElement(x).Name).ToArray();
				}
			}

			mDimensionTypeId = EnumerableExtensions.FirstOrFallback(
				RevitExtensions2.ToElementIds(RevitExtensions2.GetElementTypesByGroup(Document, (ElementTypeGroup)ResourceData.ReadInt32(53836))
					.Where(x => x.Name == Configuration.Dimension_StyleName)),
				Document.GetDefaultElementTypeId((ElementTypeGroup)ResourceData.ReadInt32(53840)));
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// After the base attach, the configured status parameter is written with a null value on
		/// the holder's elements. Nothing is written without a sheet or with an empty parameter
		/// name.
		/// </summary>
		public override void AttachSpoolManager(SpoolManagerDataBase spoolManagerData)
		{
			base.AttachSpoolManager(spoolManagerData);
			if (Sheet is null) { return; }
			// The configuration is loaded again here instead of read from Configuration.
			string parameterName = RevitConfigurationExtensions.LoadConfiguration<SpoolingConfigurationData>(Document).Status_AfterSheetPackage;
			bool? value = null;
			if (!StringExtensions.IsNullOrEmpty(parameterName))
			{
				Spool.SetTrackerStatus(parameterName, value, ElementEnumerableHolder.Elements);
			}
		}

		protected override IEnumerable<string> GetExtraErrors()
		{
			var reasons = new List<string>();
			if (Configuration.ContinuationTags_Enabled)
			{
				if (ContinuationTagFamily is null)
				{
					reasons.Add(string.Format(Properties.Resources.ContinuationTagFamilyNotFound, Configuration.ContinuationTags_FamilyName));
				}
			}
			// This check runs even when the viewport override is disabled, so whatever id
			// CustomViewportTypeId holds must be valid.
			if (!RevitExtensions2.IsValid(CustomViewportTypeId))
			{
				reasons.Add(string.Format(Properties.Resources.ViewportTypeNotFound, Configuration.ViewportType));
			}
			var slopeTypes = SpotSlopeTypes;
			// Null means spot slope is disabled, so no error is added.
			if (slopeTypes is not null)
			{
				if (slopeTypes.Length < ResourceData.ReadInt32(53788))
				{
					// The short array is swapped for ElementIdArrayHolder.Ids, and the later spot
					// annotation hook receives that replacement.
					SpotSlopeTypes = ElementIdArrayHolder.Ids;
					reasons.Add(string.Format(Properties.Resources.SpotSlopeFamilyNotFound, Configuration.SpotSlope_FamilyName));
				}
			}
			return reasons.Concat(base.GetExtraErrors());
		}

		/// <summary>
		/// All matching fabrication parts are tagged in one transaction on the spool's document,
		/// then the running count is logged.
		/// </summary>
		protected override void ApplyViewRotation(View view, PlacementCommandBase options)
		{
			Logger2.Instance.LogInfo(StringResource.ReadString(256824));
			StartGeneration();
			var tagPlacer = new AnnotationPlacer(Document, view, (SupportedTags)ResourceData.ReadInt32(53792), ResourceData.ReadInt32(53796) != 0);
			int initialCount = options.ComputeScalePercent(view);
			int matchedCount = ResourceData.ReadInt32(53800);
			RevitExtensions2.Transact(Spool.Document, view.Name + StringResource.ReadString(256843), () =>
				SequenceIterators.ForEach(
					SpoolingExtensions.GetFabricationParts(Spool).Where(part => options.NumberTagIgnoreIds.Contains(part.ServiceId) == (ResourceData.ReadInt32(109052) != 0)),
					part =>
					{
						if (tagPlacer.CanTag(part))
						{
							tagPlacer.TagElement(initialCount);
							// The count is a captured local, so updates made inside the lambda are
							// visible to the log call after the transaction.
							matchedCount = matchedCount + ResourceData.ReadInt32(109056);
						}
					}));
			Logger2.Instance.LogInfo(string.Format(StringResource.ReadString(49004), StringResource.ReadString(256868), matchedCount));
		}

		protected override void ApplyViewOptions(View view, ViewportPlacement options, bool isLocked)
		{
			if (ContinuationTagFamily is null) { return; }
			View3D? view3D = view as View3D;
			// Continuation tags are added only to 3D views.
			if (view3D is not null)
			{
				StartGeneration();
				Logger2.Instance.LogInfo(StringResource.ReadString(256889));
				RevitExtensions2.Transact(Document, view.Name + StringResource.ReadString(256934), () => AssemblyTagging.TagAssemblyParts(Spool, view3D, options.ComputeScalePercent(view3D), isLocked, ContinuationTagCandidateIds));
			}
		}

		protected override void ApplyViewTemplate(View view, ViewportPlacement options)
		{
			if (Configuration.SpotCoordinates_Enabled || Configuration.SpotSlope_Enabled)
			{
				View3D? view3D = view as View3D;
				if (view3D is not null)
				{
					StartGeneration();
					Logger2.Instance.LogInfo(StringResource.ReadString(256971));
					// SpotCoordinateType and SpotSlopeTypes are passed as they are, so either may
					// be null when only the other feature is enabled.
					RevitExtensions2.Transact(Document, view.Name + StringResource.ReadString(257018), () => SpotAnnotationTagging.TagAssemblyParts(Spool, view3D, options.ComputeScalePercent(view), SpotCoordinateType, SpotSlopeTypes, SlopeTagCategory, Configuration.SpotCoordinates_OnPipeDuct, Configuration.SpotCoordinates_OnHangers));
				}
			}
		}

		protected override void ApplyDetailCrop(View view, SectionViewCreator options)
		{
			if (!Configuration.Dimension_Enabled) { return; }
			// The limit is exclusive. With a limit of 20, a spool of 21 parts is skipped and a
			// spool of 20 is dimensioned.
			if (Configuration.Dimension_EnforcePartCount)
			{
				if (SpoolingExtensions.GetFabricationParts(Spool).Count() > Configuration.Dimension_PartCountLimit)
				{
					return;
				}
			}
			StartGeneration();
			Logger2.Instance.LogInfo(StringResource.ReadString(257061));
			RevitExtensions2.Transact(Document, view.Name + StringResource.ReadString(257098), () => new FabricationRouter(Spool, Configuration.Dimension_HandleLength, DimensionTypeId).DimensionView(view, options.ComputeScalePercent(view)));
		}

		/// <summary>
		/// The viewport is placed here only when sheet placement and spot coordinates are both on.
		/// If it was not placed, the base implementation makes the decision.
		/// </summary>
		protected override bool IsViewSkipped(View view, ViewportPlacement options, int viewScale)
		{
			bool isPlaced = ResourceData.ReadInt32(53804) != 0;
			if (options.PlaceOnSheet)
			{
				if (Configuration.SpotCoordinates_Enabled)
				{
					Logger2.Instance.LogInfo(StringResource.ReadString(257121));
					RevitExtensions2.Transact(Document, view.Name + StringResource.ReadString(257154), () =>
					{
						try
						{
							// Math.Round uses banker's rounding by default, so a scaled value of
							// 2.5 becomes 2 and 3.5 becomes 4.
							view.Scale = (int)Math.Round(viewScale * ResourceData.ReadDouble(109060));
							Viewport viewport = Viewport.Create(Document, Sheet.Id, view.Id, options.ComputeViewCenter(view, ResourceData.ReadDouble(109068)));
							if (RevitExtensions2.IsValid(CustomViewportTypeId))
							{
								viewport.ChangeTypeId(CustomViewportTypeId);
							}
							// isPlaced is set only after every step succeeds. An exception is
							// swallowed by the empty catch and leaves isPlaced at its starting
							// value.
							isPlaced = ResourceData.ReadInt32(109076) != 0;
						}
						catch
						{
						}
					});
				}
			}
			if (!isPlaced)
			{
				return base.IsViewSkipped(view, options, viewScale);
			}
			return ResourceData.ReadInt32(53808) != 0;
		}
		#endregion Methods
    }
}
