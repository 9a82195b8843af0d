/*
 * Places seismic hanger family instances through the FamilyPlacementCommand base and, after each
 * placement, fills in parameters on the new instance, including a computed rod end elevation.
 * IsPostPlacementEnabled shows the configuration form, loads the saved
 * SeismicSupportConfigurationData, looks up the configured family symbol and, for one rod-length
 * option, fetches the document's sorted levels. OnInstancePlaced then reads values from the source
 * and placed instances and picks the rod end from the configured RodLengthOption. The choices are
 * a geometric obstruction search (FindStructureElevation with a LinkedElementFilter callback), a
 * reference-plane intersection, or the level above minus a configured distance. The chosen value
 * is then kept above the hanger before being written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
	[Transaction(TransactionMode.Manual)]
	[Regeneration(RegenerationOption.Manual)]
	internal sealed partial class SeismicHangerPlacementCommand : FamilyPlacementCommand
	{
		/// <summary>
		/// Holds one shared instance plus static delegate slots typed for hangers, rods, solids,
		/// faces and edges. Its instance methods compare type names, face orientation and geometry
		/// values against stored constants.
		/// </summary>
		[Serializable]
		internal sealed class SelectionFilters
		{
			public static readonly SelectionFilters Instance = Ballast.Invoke();

			public static Func<FamilyInstance, bool> HangerFilter;

			public static Func<FamilyInstance, double> HangerLength;

			public static Func<Solid, double> SolidVolume;

			public static Func<Solid, bool> SolidIsValid;

			public static Func<PlanarFace, bool> TopFaceFilter;

			public static Func<PlanarFace, bool> BottomFaceFilter;

			public static Func<PlanarFace, bool> SideFaceFilter;

			public static Func<FamilyInstance, bool> RodFilter;

			public static Func<FamilyInstance, XYZ> LocationPointSelector;

			public static Func<Edge, double> EdgeLength;

			public static Func<Edge, XYZ> EdgeStartPoint;

			internal bool HasRodFamilyName(FamilyInstance instance)
			{
				// The type name is matched case-insensitively against a stored string, so a
				// difference in letter case alone still returns true.
				return StringExtensions.EqualsIgnoreCase(ScreenMapper.Call(ElementTypeIdLookup.Call(instance)), StringResource.ReadString(380568));
			}

			internal double GetFamilyHeight(FamilyInstance instance)
			{
				// Uses the same location-point chain that OnInstancePlaced uses for
				// hangerElevation, ending with Catalog2 applied to the point.
				return Catalog2.Call(SelfInstanceHolder1003.Call(LocationPointCaster2.ToLocationPoint(Queue2.Call(instance))));
			}

			internal double GetSolidVolume(Solid solid)
			{
				return InstanceHolder0222.Call(solid);
			}

			internal bool IsSolidOfType(Solid solid)
			{
				// True only when the solid's kind read through SingletonHolder065 equals a stored
				// integer.
				return SolidKindAccessor.Call(SingletonHolder065.Call(solid)) == ResourceData.ReadInt32(105864);
			}

			internal bool IsFaceHorizontal(PlanarFace face)
			{
				// Compares the face's vector with one built from SingletonHolder0423 and accepts
				// it when the angle is within a stored tolerance.
				return RevitExtensions2.AngleWithin(NetworkProbe.Call(face), InstanceHolder01311.Invoke(SingletonHolder0423.Invoke()), ResourceData.ReadDouble(105868));
			}

			internal bool IsFaceOfKind(PlanarFace face)
			{
				return JadeCairn.Call(FaceVectorAccessor.Call(face)) == ResourceData.ReadInt32(105876);
			}

			internal bool IsFaceNormalUp(PlanarFace face)
			{
				// Reads the face vector, passes it with a stored integer through SelfHolder1265,
				// and compares the result with a second stored integer.
				return InstanceHolder1149.Call(SelfHolder1265.Call(FaceVectorAccessor.Call(face), ResourceData.ReadInt32(105880))) == ResourceData.ReadInt32(105884);
			}

			internal bool IsHangerFamilyName(FamilyInstance instance)
			{
				// Same comparison as HasRodFamilyName, but against a different stored string.
				return StringExtensions.EqualsIgnoreCase(ScreenMapper.Call(ElementTypeIdLookup.Call(instance)), StringResource.ReadString(380579));
			}

			internal XYZ GetFamilyLocation(FamilyInstance instance)
			{
				// Returns the raw point from the location chain, without the Catalog2 step that
				// GetFamilyHeight adds.
				return SelfInstanceHolder1003.Call(LocationPointCaster2.ToLocationPoint(Queue2.Call(instance)));
			}

			internal double GetEdgeLength(Edge edge)
			{
				return InstanceHolder76.Call(edge);
			}

			internal XYZ GetEdgeMidpoint(Edge edge)
			{
				// Evaluates the edge at a parameter read from stored data rather than one computed
				// from the edge.
				return SelfInstanceHolder0810.Call(edge, ResourceData.ReadDouble(105888));
			}
		}

		/// <summary>
		/// Keeps a fixed Origin so that DistanceFromOrigin can be passed as a one-argument
		/// delegate. Origin must be set before the method is called.
		/// </summary>
		private sealed class OriginDistanceHelper
		{
			public XYZ Origin;

			internal double DistanceFromOrigin(XYZ point)
			{
				return InstanceHolder10214.Call(point, Origin);
			}
		}

		/// <summary>
		/// Holds state for the callback that FindStructureElevation passes to
		/// FindObstructionDistance. Each call to Accept can fold a hit's distance into
		/// MinimumDistance, so the field accumulates across every element the search reports.
		/// </summary>
		private sealed class LinkedElementFilter
		{
			public bool SearchLinks;

			public SeismicHangerPlacementCommand Owner;

			public double MinimumDistance;

			internal bool Accept(Element element, ElementId linkedElementId, double distance, bool ignoreDistance)
			{
				if (SearchLinks)
				{
					RevitLinkInstance linkInstance = RevitLinkInstanceCaster.AsRevitLinkInstance(element);
					// In link mode, non-link elements and links whose document key matches the
					// owner's configuration value are answered with a stored flag and never reach
					// the distance update.
					if (linkInstance == null || InstanceHolder71.Invoke(RevitExtensions2.GetDocumentKey(ServiceHolder1092.Call(linkInstance)), Slot030.Call(SingletonHolder1097.Invoke(Owner))))
					{
						return ResourceData.ReadInt32(105896) != 0;
					}
					// Replaces the link instance with the element inside the linked document, so
					// the checks below test the linked element, not the link.
					element = Holder0532.Call(ServiceHolder1092.Call(linkInstance), linkedElementId);
				}
				// Elements that fail IsPlainElement are rejected before their distance is
				// recorded.
				if (!RevitExtensions2.IsPlainElement(element))
				{
					return ResourceData.ReadInt32(105900) != 0;
				}
				if (!ignoreDistance)
				{
					// Hits flagged ignoreDistance still pass, but they leave MinimumDistance
					// unchanged.
					MinimumDistance = HarborKeel.Invoke(distance, MinimumDistance);
				}
				return ResourceData.ReadInt32(105904) != 0;
			}
		}

		private static string helpLinkUrl;

		private SeismicSupportConfigurationData placementInfo;

		private Level[] levels;

		/// <summary>
		/// Uses the default string comparer, so family names that differ only in case are stored as
		/// separate entries.
		/// </summary>
		private readonly HashSet<string> unsupportedHangerFamilies = new HashSet<string>();

		private ElementId previousFamilyId;

		protected override string ButtonText => CommandTextResources2.Invoke();

		protected override string DisplayName => SingletonHolder1006.Invoke();

		/// <summary>
		/// Every read calls OpenEmbeddedResource again; the getter keeps no stream of its own.
		/// </summary>
		public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(176984));

		internal static string HelpLinkUrl
		{
			get
			{
				return helpLinkUrl;
			}
			set
			{
				helpLinkUrl = value;
			}
		}

		public override string HelpUrl => InstanceHolder0957.Invoke();

		private protected override bool IsHostRequired => ResourceData.ReadInt32(37044) != 0;

		private protected override string PlacementTitle => InstanceHolder923.Invoke();

		internal SeismicSupportConfigurationData PlacementInfo
		{
			get
			{
				return placementInfo;
			}
			set
			{
				placementInfo = value;
			}
		}

		internal Level[] Levels
		{
			get
			{
				return levels;
			}
			set
			{
				levels = value;
			}
		}

		private HashSet<string> UnsupportedHangerFamilies => unsupportedHangerFamilies;

		private protected override bool IsCandidateHost(Element element)
		{
			// A host must be a FamilyInstance whose first parameter starts with a stored prefix
			// (ordinal comparison) and whose second parameter equals a stored value, ignoring
			// case. Everything else gets the stored fallback flag.
			if ((object)FamilyInstanceCaster2.AsFamilyInstance(element) != null && StringExtensions.StartsWithOrdinal(RevitExtensions2.GetParameterValueOrDefault<string>(element, StringResource.ReadString(57384), null, (ParameterScope)ResourceData.ReadInt32(37048)), StringResource.ReadString(177033)))
			{
				return StringExtensions.EqualsIgnoreCase(RevitExtensions2.GetParameterValueOrDefault<string>(element, StringResource.ReadString(20346), null, (ParameterScope)ResourceData.ReadInt32(37052)), StringResource.ReadString(177048));
			}
			return ResourceData.ReadInt32(37056) != 0;
		}

		private protected override bool IsPostPlacementEnabled()
		{
			// If the form returns any result other than the stored expected one, the method exits
			// before anything is loaded.
			if ((int)RevitConfigurationExtensions.ShowConfigurationForm<SeismicSupportConfigurationData>(SingletonHolder016.Invoke(this)) != ResourceData.ReadInt32(37060))
			{
				return ResourceData.ReadInt32(37064) != 0;
			}
			// The configuration is stored before the family symbol lookup, because the lookup
			// reads its two values from the configuration just stored.
			StorageWriter.Invoke(this, RevitConfigurationExtensions.LoadConfiguration<SeismicSupportConfigurationData>(SingletonHolder016.Invoke(this)));
			SingletonHolder0982.Invoke(this, RevitExtensions2.FindFamilySymbol(SingletonHolder016.Invoke(this), SelfHolder0973.Call(SingletonHolder1097.Invoke(this)), SelfHolder53.Call(SingletonHolder1097.Invoke(this))));
			if ((object)SelfHolder73.Invoke(this) == null)
			{
				// The error message receives the same two configuration values as the lookup, but
				// in the opposite order.
				Dialogs.ShowError(MessageFormatter.Invoke(SingletonHolder0844.Invoke(), SelfHolder53.Call(SingletonHolder1097.Invoke(this)), SelfHolder0973.Call(SingletonHolder1097.Invoke(this))), StringHolder.Text);
				return ResourceData.ReadInt32(37068) != 0;
			}
			if ((int)RodLengthOptionAccessor.Call(SingletonHolder1097.Invoke(this)) == ResourceData.ReadInt32(37072))
			{
				// Sorted document levels are fetched only when the configured rod-length option
				// matches a stored value.
				SingletonHolder0886.Invoke(this, RevitExtensions2.GetSortedLevels(SingletonHolder016.Invoke(this)));
			}
			return ResourceData.ReadInt32(37076) != 0;
		}

		internal ElementId PreviousFamilyId
		{
			get
			{
				return previousFamilyId;
			}
			set
			{
				previousFamilyId = value;
			}
		}

		/// <summary>
		/// Writes configuration values onto the placed instance, then sets the rod end. Its
		/// starting value comes from the source instance's elevation parameters, and it is replaced
		/// only when the selected RodLengthOption branch produces a usable value.
		/// </summary>
		private protected override void OnInstancePlaced(FamilyInstance sourceInstance, FamilyInstance placedInstance)
		{
			double? tolerance = null;
			// If the first parameter name cannot be set, the same converted value is tried on a
			// second name; the fallback's result is ignored.
			if (!RevitExtensions2.SetParameterValue(placedInstance, StringResource.ReadString(177505), RevitExtensions2.ConvertUnitsBackward(InstanceHolder0774.Call(SingletonHolder1097.Invoke(this))), ResourceData.ReadInt32(37188) != 0, (ParameterScope)ResourceData.ReadInt32(37192)))
			{
				bool fallbackSet = RevitExtensions2.SetParameterValue(placedInstance, StringResource.ReadString(104614), RevitExtensions2.ConvertUnitsBackward(InstanceHolder0774.Call(SingletonHolder1097.Invoke(this))), ResourceData.ReadInt32(37196) != 0, (ParameterScope)ResourceData.ReadInt32(37200));
			}
			bool reversed = ResourceData.ReadInt32(37204) != 0;
			double offset;
			if (OffsetFlagAccessor.Call(SingletonHolder1097.Invoke(this)))
			{
				double configuredOffset = RetryPolicy.Call(SingletonHolder1097.Invoke(this));
				double defaultOffset = ResourceData.ReadDouble(37208);
				NullableDoubleResetter.ResetNullableDouble(ref tolerance);
				// The offset is written only when it differs from a stored default, so an offset
				// equal to that default leaves the placed parameter untouched.
				if (!NumericExtensions.IsAlmostEqual(configuredOffset, defaultOffset, tolerance))
				{
					offset = RevitExtensions2.ConvertUnitsBackward(RetryPolicy.Call(SingletonHolder1097.Invoke(this)));
					if (SingletonHolder04311.Invoke(ThetaCell.Invoke(this), SingletonHolder1314.Call(sourceInstance)))
					{
						// When the check on the source instance holds, the offset is mirrored:
						// with stored constant C and offset a, the written value is C − a. The
						// reversed flag is then set so that the later rod direction is mirrored as
						// well.
						offset = ResourceData.ReadDouble(37216) - offset;
						reversed = ResourceData.ReadInt32(37224) != 0;
					}
					SingletonHolder1334.Invoke(this, SingletonHolder1314.Call(sourceInstance));
					bool offsetSet = RevitExtensions2.SetParameterValue(placedInstance, StringResource.ReadString(177520), offset, ResourceData.ReadInt32(37228) != 0, (ParameterScope)ResourceData.ReadInt32(37232));
				}
			}
			SentinelHolder122.Call(SingletonHolder0246.Call(sourceInstance));
			double referenceElevation = RevitExtensions2.GetParameterValueOrDefault<double>(sourceInstance, StringResource.ReadString(177535), ResourceData.ReadDouble(37236), (ParameterScope)ResourceData.ReadInt32(37244));
			double referenceOffset = RevitExtensions2.GetParameterValueOrDefault<double>(sourceInstance, StringResource.ReadString(177568), ResourceData.ReadDouble(37248), (ParameterScope)ResourceData.ReadInt32(37256));
			// Default rod end, combined from the source's two elevation parameters (each with a
			// stored default). It stays in place when no branch below overrides it.
			double rodEnd = InstanceHolder1196.Invoke(referenceElevation, referenceOffset);
			double hangerElevation = Catalog2.Call(SelfInstanceHolder1003.Call(LocationPointCaster2.ToLocationPoint(Queue2.Call(placedInstance))));
			bool elevationSet = RevitExtensions2.SetParameterValue(placedInstance, StringResource.ReadString(177601), hangerElevation, ResourceData.ReadInt32(37260) != 0, (ParameterScope)ResourceData.ReadInt32(37264));
			XYZ hangerPoint = SelfInstanceHolder1003.Call(LocationPointCaster2.ToLocationPoint(Queue2.Call(placedInstance)));
			StaticHolder91.Invoke().LogInfo(MessageFormatter.Invoke(StringResource.ReadString(49004), StringResource.ReadString(177634), RodLengthOptionAccessor.Call(SingletonHolder1097.Invoke(this))));
			RodLengthOption rodLengthOption = RodLengthOptionAccessor.Call(SingletonHolder1097.Invoke(this));
			switch (rodLengthOption)
			{
			case RodLengthOption.ToStructureLink:
			case RodLengthOption.ToStructureAbove:
			{
				double structureElevation = FindStructureElevation(placedInstance, sourceInstance, ResourceData.ReadDouble(37268), (int)RodLengthOptionAccessor.Call(SingletonHolder1097.Invoke(this)) == ResourceData.ReadInt32(37276), reversed);
				// A structure hit is used only below a stored limit; otherwise the default rod end
				// is kept.
				if (structureElevation < ResourceData.ReadDouble(37280))
				{
					rodEnd = structureElevation;
				}
				break;
			}
			case RodLengthOption.ToReferencePlane:
			{
				XYZ directionPoint = GetRodDirectionPoint(placedInstance, ResourceData.ReadInt32(37288) != 0);
				Line rodLine = Vectors.Invoke(hangerPoint, directionPoint);
				Plane referencePlane = InstanceHolder10711.Call(SingletonHolder1097.Invoke(this).GetReferencePlane(SingletonHolder016.Invoke(this)));
				// If the plane and the rod line do not intersect cleanly, the exception is
				// swallowed and rodEnd keeps its default.
				try
				{
					XYZ intersection = RevitExtensions2.IntersectWithLine(referencePlane, rodLine);
					// Converts the intersection into an elevation with the same scale-and-offset
					// form that FindStructureElevation returns: a scalar times Holder11810 of the
					// converted angle, plus the hanger point's Catalog2 value.
					rodEnd = SingletonHolder042.Call(SingletonHolder0749.Call(rodLine, intersection)) * Holder11810.Invoke(RevitExtensions2.ConvertUnitsBackward(InstanceHolder0774.Call(SingletonHolder1097.Invoke(this)))) + Catalog2.Call(hangerPoint);
				}
				catch (Exception)
				{
				}
				break;
			}
			case RodLengthOption.DistanceBelowLevelAbove:
			{
				int levelIndex = RevitExtensions2.GetNearestLevel(SingletonHolder016.Invoke(this), hangerPoint, LevelsAccessor.Invoke(this)).Item3;
				// The nearest level index must be at least a stored lower bound, and the index
				// plus a stored step must fall inside the levels array. Otherwise rodEnd keeps its
				// default.
				if (levelIndex >= ResourceData.ReadInt32(37292) && levelIndex + ResourceData.ReadInt32(37296) < (int)LevelArrayCounter.GetLevelArrayLength(LevelsAccessor.Invoke(this)))
				{
					rodEnd = Holder16.Call(LevelsAccessor.Invoke(this)[levelIndex + ResourceData.ReadInt32(37300)]) - SelfInstanceHolder035.Call(SingletonHolder1097.Invoke(this));
				}
				break;
			}
			}
			// A rod end below the hanger, or almost equal to its elevation, is lifted to the
			// hanger elevation plus a stored margin.
			bool raiseRodEnd = rodEnd < hangerElevation;
			if (!raiseRodEnd)
			{
				double currentEnd = rodEnd;
				double lowestEnd = hangerElevation;
				NullableDoubleResetter.ResetNullableDouble(ref tolerance);
				raiseRodEnd = NumericExtensions.IsAlmostEqual(currentEnd, lowestEnd, tolerance);
			}
			if (raiseRodEnd)
			{
				rodEnd = hangerElevation + ResourceData.ReadDouble(37304);
			}
			// The result is finally combined through HarborKeel with a stored value added to the
			// hanger point's Catalog2 value.
			rodEnd = HarborKeel.Invoke(rodEnd, ResourceData.ReadDouble(37312) + Catalog2.Call(hangerPoint));
			bool rodEndSet = RevitExtensions2.SetParameterValue(placedInstance, StringResource.ReadString(177663), rodEnd, ResourceData.ReadInt32(37320) != 0, (ParameterScope)ResourceData.ReadInt32(37324));
		}

		/// <summary>
		/// Builds two transforms with SelfHolder172: one about an axis through the instance point,
		/// by the negated converted configuration angle, and one about a vector from
		/// SingletonHolder0423, by the converted offset angle. Their combination is applied to the
		/// instance point. With reverse set, the offset angle a becomes C − a, the same mirroring
		/// OnInstancePlaced uses.
		/// </summary>
		private XYZ GetRodDirectionPoint(FamilyInstance instance, bool reverse)
		{
			Transform rotation = SelfHolder172.Invoke(Holder0345.Call(SingletonHolder0423.Invoke(), InstancePointAccessor.Call(instance)), -RevitExtensions2.ConvertUnitsBackward(InstanceHolder0774.Call(SingletonHolder1097.Invoke(this))));
			double angle = RevitExtensions2.ConvertUnitsBackward(RetryPolicy.Call(SingletonHolder1097.Invoke(this)));
			if (reverse)
			{
				angle = ResourceData.ReadDouble(37328) - angle;
			}
			return SingletonHolder12713.Call(InstanceHolder92.Invoke(SelfHolder172.Invoke(InstanceHolder01311.Invoke(SingletonHolder0423.Invoke()), angle), rotation), InstancePointAccessor.Call(instance));
		}

		private double FindStructureElevation(FamilyInstance instance, FamilyInstance excludedInstance, double searchDistance, bool searchLinks, bool reverse)
		{
			// A new filter per call keeps MinimumDistance from carrying over between placements;
			// it starts from a stored value.
			LinkedElementFilter filter = new LinkedElementFilter();
			filter.SearchLinks = searchLinks;
			filter.Owner = this;
			filter.MinimumDistance = ResourceData.ReadDouble(37336);
			XYZ direction = GetRodDirectionPoint(instance, reverse);
			// The return value of FindObstructionDistance is ignored. The result comes only from
			// what filter.Accept records, and the source instance is excluded so the search does
			// not hit it.
			ElementHelpers.FindObstructionDistance(instance, SelfInstanceHolder1003.Call(LocationPointCaster2.ToLocationPoint(Queue2.Call(instance))), ResourceData.ReadInt32(37344) != 0, ResourceData.ReadDouble(37348), searchDistance, filter.Accept, ResourceData.ReadInt32(37356) != 0, EnumerableExtensions.Yield<FamilyInstance>(excludedInstance), direction, View3DCache.Cache);
			// If nothing is accepted, MinimumDistance keeps its starting value. The caller's limit
			// check then decides whether the result is used.
			return filter.MinimumDistance * Holder11810.Invoke(RevitExtensions2.ConvertUnitsBackward(InstanceHolder0774.Call(SingletonHolder1097.Invoke(this)))) + Catalog2.Call(SelfInstanceHolder1003.Call(LocationPointCaster2.ToLocationPoint(Queue2.Call(instance))));
		}
	}
}
