/*
 * Extension methods that read a size value from a Revit element. The size methods sort the element
 * by its built-in category and take the value from one of four sources: a built-in parameter, a
 * fabrication-part parameter, a connector profile, or the document's conduit size settings. They
 * then return that value plus an optional offset. GetSizeValueWithFallback uses the same sorting
 * but reads a connector's secondary profile dimension, and for one parameter case it hands off to
 * GetSizeValue. GetLastRelatedFamily returns the last member of an instance's super-component
 * chain as a family instance.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using System.Collections.Generic;
using System.Linq;

using FamilyInstance = Autodesk.Revit.DB.FamilyInstance;

namespace alleBex
{

	internal static partial class RevitExtensions2
	{

		public static FamilyInstance GetLastRelatedFamily(this FamilyInstance familyInstance)
		{
			// The flag passed to GetSuperComponentChain comes from stored data, not from the
			// caller. The last element is null when the chain is null or empty, and it is then
			// passed to AsFamilyInstance as is.
			IList<Element> related = GetSuperComponentChain(familyInstance, ResourceData.ReadInt32(66240) != 0);
			Element last = related?.LastOrDefault();
			return FamilyInstanceCaster2.AsFamilyInstance(last);
		}

		public static double GetSizeValue(this Element element, bool alternateSize = false, bool addOffset = false, double defaultValue = 0.0, bool throwOnUnknown = true)
		{
			ConduitSizeMatcher matcher = new ConduitSizeMatcher();
			matcher.TargetElement = element;
			// The caller's throwOnUnknown is overwritten here by a stored flag. So whether an
			// unknown category throws or returns defaultValue depends only on that flag.
			throwOnUnknown = ResourceData.ReadInt32(66252) != 0;
			// A null element, or one whose IsValid result matches the stored value, returns
			// defaultValue at once without reading anything.
			bool skip = matcher.TargetElement == null
				? ResourceData.ReadInt32(66256) != 0
				: (SingletonHolder12313.IsValid(matcher.TargetElement) ? 1 : 0) == ResourceData.ReadInt32(66260);
			if (skip)
			{
				return defaultValue;
			}
			BuiltInCategory builtInCategory = GetBuiltInCategory(element);
			// Parameter starts from the shared holder value. If that value is already non-null,
			// the built-in parameter lookup near the end is skipped and this parameter supplies
			// the result.
			Parameter parameter = global::alleBex.ParameterHolder.ParameterValue;
			BuiltInParameter builtInParameter = (BuiltInParameter)ResourceData.ReadInt32(66264);
			ConduitSizeFilter sizeFilter = new ConduitSizeFilter();
			int category = (int)builtInCategory;
			bool known = true;
			bool checkFabrication = false;
			bool readConnector = false;
			bool readConduit = false;

			// Nested range checks sort the category into branches. Each branch either picks
			// builtInParameter, sets one of the checkFabrication, readConnector or readConduit
			// flags, reads a parameter directly, or marks the category unknown.
			if (category <= ResourceData.ReadInt32(66268))
			{
				if (category <= ResourceData.ReadInt32(66272))
				{
					if (category == ResourceData.ReadInt32(66276))
					{
						builtInParameter = (BuiltInParameter)(alternateSize ? ResourceData.ReadInt32(66324) : ResourceData.ReadInt32(66320));
					}
					else if (category == ResourceData.ReadInt32(66280))
					{
						checkFabrication = true;
					}
					else
					{
						known = false;
					}
				}
				else
				{
					// The offset is measured from a stored base category. For example, a category
					// equal to base+4 sets readConduit, while base+1, base+3 and base+5 are
					// unknown. Offsets outside 0..6 fall through to the separate equality test
					// below.
					int offset = category - ResourceData.ReadInt32(66284);
					if (offset == 0)
					{
						builtInParameter = (BuiltInParameter)(alternateSize ? ResourceData.ReadInt32(66352) : ResourceData.ReadInt32(66348));
					}
					else if (offset == 2)
					{
						builtInParameter = (BuiltInParameter)ResourceData.ReadInt32(66344);
					}
					else if (offset == 4)
					{
						readConduit = true;
					}
					else if (offset == 6)
					{
						readConnector = true;
					}
					else if (offset >= 0 && offset <= 6)
					{
						known = false;
					}
					else if (category == ResourceData.ReadInt32(66288))
					{
						builtInParameter = (BuiltInParameter)(alternateSize ? ResourceData.ReadInt32(66340) : ResourceData.ReadInt32(66336));
					}
					else
					{
						known = false;
					}
				}
			}
			else if (category <= ResourceData.ReadInt32(66292))
			{
				if (category == ResourceData.ReadInt32(66296))
				{
					readConduit = true;
				}
				else if (category == ResourceData.ReadInt32(66300))
				{
					builtInParameter = (BuiltInParameter)(alternateSize ? ResourceData.ReadInt32(66340) : ResourceData.ReadInt32(66336));
				}
				else
				{
					known = false;
				}
			}
			else if (category == ResourceData.ReadInt32(66304))
			{
				readConnector = true;
			}
			else if (category == ResourceData.ReadInt32(66308))
			{
				// The first built-in parameter is tried, and the second is used only when the
				// first is absent on the element.
				parameter = ServiceHolder74.GetParameter(element, (BuiltInParameter)ResourceData.ReadInt32(66328))
					?? ServiceHolder74.GetParameter(element, (BuiltInParameter)ResourceData.ReadInt32(66332));
			}
			else
			{
				known = false;
			}

			// A non-tap fabrication part reads one of two parameters. A tap reads its connector
			// instead. An element that is not a fabrication part is treated as an unknown
			// category.
			if (checkFabrication)
			{
				FabricationPart fabricationPart = FabricationPartCaster2.TryCast(element);
				if (fabricationPart != null && !StaticHolder202.IsATap(fabricationPart))
				{
					parameter = ServiceHolder74.GetParameter(element, (BuiltInParameter)ResourceData.ReadInt32(66312))
						?? ServiceHolder74.GetParameter(element, (BuiltInParameter)ResourceData.ReadInt32(66316));
				}
				else
				{
					fabricationPart = FabricationPartCaster2.TryCast(element);
					if (fabricationPart != null && StaticHolder202.IsATap(fabricationPart))
					{
						readConnector = true;
					}
					else
					{
						known = false;
					}
				}
			}

			if (!known)
			{
				if (throwOnUnknown)
				{
					throw SharedHolder12.CreateException(MessageFormatter.Format(StringResource.ReadString(298509), (object)builtInCategory, StringResource.ReadString(298586)));
				}
				return defaultValue;
			}

			if (readConnector)
			{
				// Builds a connector-type array from stored size, index and type values and uses
				// it to select connectors. If the first connector is joined to another, the
				// partner's profile dimension replaces defaultValue. Otherwise the connector's own
				// dimension does.
				ConnectorType[] types = ConnectorTypeArrayFactory.NewArray(ResourceData.ReadInt32(66356));
				types[ResourceData.ReadInt32(66360)] = (ConnectorType)ResourceData.ReadInt32(66364);
				types[ResourceData.ReadInt32(66368)] = (ConnectorType)ResourceData.ReadInt32(66372);
				Connector connector = GetConnectors(element, types).FirstOrDefault();
				if (connector != null)
				{
					Connector connected = FindConnectedConnector(connector);
					defaultValue = GetProfileDimension(connected ?? connector);
				}
			}

			if (readConduit)
			{
				ConnectorType[] conduitTypes = ConnectorTypeArrayFactory.NewArray(ResourceData.ReadInt32(66376));
				conduitTypes[ResourceData.ReadInt32(66380)] = (ConnectorType)ResourceData.ReadInt32(66384);
				conduitTypes[ResourceData.ReadInt32(66388)] = (ConnectorType)ResourceData.ReadInt32(66392);
				// Connectors are ordered by status, then by profile, and the first is taken. When
				// the element has no matching connector, Diameter keeps defaultValue.
				Connector sizeConnector = GetConnectors(element, conduitTypes)
					.OrderBy(DelegateCache.Instance.GetConnectorStatus)
					.ThenBy(DelegateCache.Instance.GetConnectorProfile)
					.FirstOrDefault();
				sizeFilter.Diameter = sizeConnector == null ? defaultValue : GetProfileDimension(sizeConnector);
				if (alternateSize)
				{
					defaultValue = sizeFilter.Diameter;
				}
				else if ((int)GetBuiltInCategory(element) == ResourceData.ReadInt32(66396))
				{
					sizeFilter.Document = SingletonHolder0246.GetDocument(element);
					ConduitSize conduitSize = ((IEnumerable<KeyValuePair<string, ConduitSizes>>)ServiceHolder062.GetConduitSizeSettings(sizeFilter.Document))
						.Where(matcher.MatchesConduitSize)
						.SelectMany(DelegateCache.Instance.GetConduitSizes)
						.FirstOrDefault(sizeFilter.IsCompatible);
					if (conduitSize != null)
					{
						defaultValue = SingletonHolder0482.GetNominalDiameter(conduitSize);
					}
					else
					{
						// When no conduit size matches, a parameter looked up by name is written
						// into parameter through the out argument. That parameter then supplies
						// the result below.
						TryGetParameter(element, StringResource.ReadString(298460), out parameter, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)ResourceData.ReadInt32(66400));
					}
				}
			}

			// The built-in parameter lookup runs only when no parameter was found earlier and
			// builtInParameter differs from the stored value it is compared with here.
			if (parameter == null && (int)builtInParameter != ResourceData.ReadInt32(66404))
			{
				parameter = ServiceHolder74.GetParameter(element, builtInParameter);
			}
			// The result is the parameter's double, or defaultValue when there is none, plus an
			// offset term. With addOffset the term is GetSizeValue(element) times a stored factor;
			// for example, a base of 0.5 with an inner size of 0.5 gives 0.5 + 0.5 × factor. The
			// inner call passes addOffset false, so the recursion stops after one level.
			return ((parameter != null) ? SelfHolder047.AsDouble(parameter) : defaultValue)
				+ (addOffset ? GetSizeValue(element) * ResourceData.ReadDouble(66416) : ResourceData.ReadDouble(66408));
		}

		/// <summary>
		/// Follows the same validity check and category sorting as GetSizeValue. Connector cases
		/// use the secondary profile dimension, and there is no conduit-settings step.
		/// </summary>
		public static double GetSizeValueWithFallback(this Element element, bool alternateSize = false, bool addOffset = false, double defaultValue = 0.0, bool throwOnUnknown = true)
		{
			throwOnUnknown = ResourceData.ReadInt32(66424) != 0;
			bool skip = element != null
				? (SingletonHolder12313.IsValid(element) ? 1 : 0) == ResourceData.ReadInt32(66432)
				: ResourceData.ReadInt32(66428) != 0;
			if (skip)
			{
				return defaultValue;
			}
			BuiltInCategory builtInCategory = GetBuiltInCategory(element);
			Parameter parameter = global::alleBex.ParameterHolder.ParameterValue;
			BuiltInParameter builtInParameter = (BuiltInParameter)ResourceData.ReadInt32(66436);
			// When skipLookup is true, any parameter lookup is bypassed and defaultValue, or the
			// parameter found so far, becomes the result.
			bool skipLookup = (byte)ResourceData.ReadInt32(66440) != 0;
			int category = (int)builtInCategory;
			bool known = true;
			bool checkFabrication = false;
			bool readConnector = false;

			if (category <= ResourceData.ReadInt32(66444))
			{
				if (category <= ResourceData.ReadInt32(66448))
				{
					if (category == ResourceData.ReadInt32(66452))
					{
						builtInParameter = (BuiltInParameter)ResourceData.ReadInt32(66512);
					}
					else if (category != ResourceData.ReadInt32(66456))
					{
						known = false;
					}
				}
				else if (category == ResourceData.ReadInt32(66460))
				{
					checkFabrication = true;
				}
				else
				{
					int offset = category - ResourceData.ReadInt32(66464);
					if (offset == 2)
					{
						builtInParameter = (BuiltInParameter)ResourceData.ReadInt32(66508);
					}
					else if (offset == 6)
					{
						readConnector = true;
					}
					else if (offset != 0 && offset != 4)
					{
						known = false;
					}
				}
			}
			else if (category <= ResourceData.ReadInt32(66468))
			{
				// The unsigned cast turns the range check into one comparison. A category below
				// the base wraps to a large uint and fails, so only base..base+range, or the
				// single extra category, count as known.
				known = (uint)(category - ResourceData.ReadInt32(66472)) <= (uint)ResourceData.ReadInt32(66476) || category == ResourceData.ReadInt32(66480);
			}
			else if (category == ResourceData.ReadInt32(66484))
			{
				readConnector = true;
			}
			else if (category == ResourceData.ReadInt32(66488))
			{
				parameter = ServiceHolder74.GetParameter(element, (BuiltInParameter)ResourceData.ReadInt32(66500))
					?? ServiceHolder74.GetParameter(element, (BuiltInParameter)ResourceData.ReadInt32(66504));
			}
			else
			{
				known = false;
			}

			if (checkFabrication)
			{
				FabricationPart fabricationPart = FabricationPartCaster2.TryCast(element);
				if (fabricationPart != null && !StaticHolder202.IsATap(fabricationPart))
				{
					parameter = ServiceHolder74.GetParameter(element, (BuiltInParameter)ResourceData.ReadInt32(66492))
						?? ServiceHolder74.GetParameter(element, (BuiltInParameter)ResourceData.ReadInt32(66496));
				}
				else
				{
					fabricationPart = FabricationPartCaster2.TryCast(element);
					if (fabricationPart != null && StaticHolder202.IsATap(fabricationPart))
					{
						readConnector = true;
					}
					else
					{
						known = false;
					}
				}
			}

			if (!known)
			{
				if (throwOnUnknown)
				{
					throw SharedHolder12.CreateException(MessageFormatter.Format(StringResource.ReadString(298509), (object)builtInCategory, StringResource.ReadString(298609)));
				}
				return defaultValue;
			}

			if (readConnector)
			{
				ConnectorType[] types = ConnectorTypeArrayFactory.NewArray(ResourceData.ReadInt32(66516));
				types[ResourceData.ReadInt32(66520)] = (ConnectorType)ResourceData.ReadInt32(66524);
				types[ResourceData.ReadInt32(66528)] = (ConnectorType)ResourceData.ReadInt32(66532);
				Connector connector = GetConnectors(element, types).FirstOrDefault();
				if (connector != null)
				{
					// Once a connector is found, skipLookup is reset from stored data. That
					// decides whether the connector dimension can be overridden by a parameter
					// lookup.
					skipLookup = (byte)ResourceData.ReadInt32(66536) != 0;
					Connector connected = FindConnectedConnector(connector);
					defaultValue = GetProfileSecondaryDimension(connected ?? connector);
				}
			}

			if (!skipLookup && parameter == null)
			{
				if ((int)builtInParameter == ResourceData.ReadInt32(66540))
				{
					// In this case the work is handed to GetSizeValue with the current arguments.
					// That method then replaces the passed throw flag with its own stored flag.
					return GetSizeValue(element, alternateSize, addOffset, defaultValue, ResourceData.ReadInt32(66544) != 0);
				}
				parameter = ServiceHolder74.GetParameter(element, builtInParameter);
			}
			// Same sum as in GetSizeValue. The offset term calls GetSizeValue, not this method, so
			// it uses the primary sizing rules.
			return ((parameter != null) ? SelfHolder047.AsDouble(parameter) : defaultValue)
				+ (addOffset ? GetSizeValue(element) * ResourceData.ReadDouble(66556) : ResourceData.ReadDouble(66548));
		}

	}

}
