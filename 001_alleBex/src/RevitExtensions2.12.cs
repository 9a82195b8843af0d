/*
 * Extension methods on Revit elements that read sizes and elevations of MEP parts and sort them
 * into kinds. Every parameter id, threshold, count and boolean answer is read from ResourceData by
 * offset. Most methods try a FabricationPart route first and then fall back to built-in or
 * looked-up parameters on the element itself. Some methods build on others: IsInsulationRequired
 * calls GetDiameter, IsStraightRun and GetFirstFittingConnector call IsFittingPartType, and
 * HasMultipleConnectors calls IsFabricatedOrAccessory.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        /// <summary>
        /// Finds the diameter in up to three stages, each running only while the value still equals
        /// a stored sentinel: a parameter read, then the distance between a connector pair, then a
        /// fabrication-specific read.
        /// </summary>
        public static double GetDiameter(this Element element, View view = null)
        {
            MeasureResult result = new MeasureResult();
            // For a non-null element, the bool from SingletonHolder12313 is turned into 0 or 1 and
            // compared with a stored int. For a null element, a stored flag alone decides the
            // early return.
            bool skip = element != null
                ? (SingletonHolder12313.Invoke(element) ? 1 : 0) == ResourceData.ReadInt32(66568)
                : ResourceData.ReadInt32(66564) != 0;
            if (skip)
            {
                return ResourceData.ReadDouble(66572);
            }
            FabricationPart part = FabricationPartCaster2.TryCast(element);
            // The parameter is looked up in order: a fabrication part's own built-in parameter,
            // then a second built-in parameter on the element, then the lookup through
            // InstanceHolder010. Each step runs only if the one before gave null.
            Parameter val = ((part != null) ? ServiceHolder74.Invoke(part, (BuiltInParameter)ResourceData.ReadInt32(66580)) : null);
            if (val == null)
            {
                val = ServiceHolder74.Call(element, (BuiltInParameter)ResourceData.ReadInt32(66584)) ?? InstanceHolder010.Call(element, InstanceHolder0094.Invoke());
            }
            Parameter val3 = val;
            double num;
            // The parameter is read only when InstanceHolder025 reports the stored kind. A missing
            // parameter or any other kind gives the stored default instead.
            if (val3 != null && (int)InstanceHolder025.Invoke(val3) == ResourceData.ReadInt32(66588))
            {
                num = SelfHolder047.Call(val3);
            }
            else
            {
                num = ResourceData.ReadDouble(66592);
            }
            result.Distance = num;
            // TryGetConnectorPair fills result's connector fields through its out arguments before
            // ComputeDistance runs, so this order must stay. RetryHelper repeats the action with
            // the two stored ints as its settings. When no view is passed,
            // ColorizerSettingsKey.ActiveView is used.
            if (result.Distance == ResourceData.ReadDouble(66600) && TryGetConnectorPair(element, out result.FirstConnector, out result.SecondConnector, view ?? ColorizerSettingsKey.ActiveView))
            {
                RetryHelper.TryExecute(new Action(result.ComputeDistance), null, null, ResourceData.ReadInt32(66608), ResourceData.ReadInt32(66612));
            }
            // This is the last fallback and applies only to fabrication parts whose distance still
            // equals the sentinel.
            if (result.Distance == ResourceData.ReadDouble(66616) && part != null)
            {
                result.Distance = SingletonHolder1215.Call(part);
            }
            return result.Distance;
        }

        /// <summary>
        /// Same skip test and lookup chain as GetDiameter, but with different stored ids and no
        /// connector fallback.
        /// </summary>
        public static double GetParameterValueOrDefault(this Element element, double defaultValue = 0.0)
        {
            bool skip = element != null
                ? (SingletonHolder12313.Invoke(element) ? 1 : 0) == ResourceData.ReadInt32(66628)
                : ResourceData.ReadInt32(66624) != 0;
            if (skip)
            {
                return defaultValue;
            }
            // For elements that are not fabrication parts, this shared starting value is kept
            // unless it is null. Only then does the built-in and looked-up parameter chain run.
            Parameter val = global::alleBex.ParameterHolder.ParameterValue;
            FabricationPart part = FabricationPartCaster2.TryCast(element);
            if (part != null)
            {
                val = ServiceHolder74.Call(part, (BuiltInParameter)ResourceData.ReadInt32(66632));
            }
            if (val == null)
            {
                Parameter obj = ServiceHolder74.Call(element, (BuiltInParameter)ResourceData.ReadInt32(66636));
                if (obj == null)
                {
                    obj = InstanceHolder010.Call(element, SelfHolder1215.Invoke());
                }
                val = obj;
            }
            // A missing parameter, or one of the wrong kind, yields defaultValue rather than an
            // error.
            if (val == null || (int)InstanceHolder025.Invoke(val) != ResourceData.ReadInt32(66640))
            {
                return defaultValue;
            }
            return SelfHolder047.Call(val);
        }

        /// <summary>
        /// The elevation of the curve's top, middle or bottom: top and bottom are read from the
        /// elevation parameter of the curve's category; the middle bypasses the parameters and is
        /// read from the curve itself.
        /// </summary>
        public static double GetCurveDimension(this MEPCurve element, Core.Revit.QuickTools.OffsetTargetElevations choice, double defaultValue = 0.0)
        {
            // This choice skips the category and parameter logic entirely.
            if ((int)choice == ResourceData.ReadInt32(66644))
            {
                return InstanceHolder0835.Call(element);
            }
            BuiltInCategory val = GetBuiltInCategory(element);
            int categoryValue = (int)val;
            // Categories are split at a stored boundary. Two categories are matched below it and
            // two above it, and each maps to a pair of parameters.
            bool inLowerRange = categoryValue <= ResourceData.ReadInt32(66652);
            BuiltInParameter x;
            if (inLowerRange && (categoryValue == ResourceData.ReadInt32(66656) || categoryValue == ResourceData.ReadInt32(66660)))
            {
                // A choice of 0 takes the first parameter of the pair and any other choice takes
                // the second. The same holds in the two branches below.
                x = (BuiltInParameter)(choice == 0 ? ResourceData.ReadInt32(66672) : ResourceData.ReadInt32(66676));
            }
            else if (!inLowerRange && categoryValue == ResourceData.ReadInt32(66664))
            {
                x = (BuiltInParameter)(choice == 0 ? ResourceData.ReadInt32(66688) : ResourceData.ReadInt32(66692));
            }
            else if (!inLowerRange && categoryValue == ResourceData.ReadInt32(66668))
            {
                x = (BuiltInParameter)(choice == 0 ? ResourceData.ReadInt32(66680) : ResourceData.ReadInt32(66684));
            }
            else
            {
                // Any other category uses a single parameter, whatever the choice.
                x = (BuiltInParameter)ResourceData.ReadInt32(66696);
            }
            BuiltInParameter val2 = x;
            Parameter obj = ServiceHolder74.Call(element, val2);
            if (obj == null)
            {
                return defaultValue;
            }
            return SelfHolder047.Invoke(obj);
        }

        public static bool IsInsulationRequired(this Element element)
        {
            // Elements that are not family instances get a stored answer without any part-type
            // check.
            FamilyInstance val = FamilyInstanceCaster2.AsFamilyInstance(element);
            if (val == null)
            {
                return ResourceData.ReadInt32(66700) != 0;
            }
            // The part type is read from a parameter on the instance's type element, not on the
            // instance itself.
            PartType partType = (PartType)InstanceHolder944.Call(ServiceHolder74.Call(ElementTypeLookup.Call(ElementTypeIdLookup.Call(val)), (BuiltInParameter)ResourceData.ReadInt32(66704)));
            int partTypeValue = (int)partType;
            // The diameter test is reached only for the three stored part types, and only for the
            // two stored categories.
            if (partTypeValue != ResourceData.ReadInt32(66708) && partTypeValue != ResourceData.ReadInt32(66712) && partTypeValue != ResourceData.ReadInt32(66716))
            {
                return ResourceData.ReadInt32(66720) != 0;
            }
            BuiltInCategory val2 = GetBuiltInCategory(element);
            bool x;
            if ((int)val2 == ResourceData.ReadInt32(66724) || (int)val2 == ResourceData.ReadInt32(66728))
            {
                x = ResourceData.ReadInt32(66732) != 0;
            }
            else
            {
                x = ResourceData.ReadInt32(66736) != 0;
            }
            if (x)
            {
                // The comparison becomes 0 when the diameter is at or below the stored threshold
                // and 1 when it is above. That number is then compared with a stored int. For
                // example, with a threshold of T, a diameter above T gives 1.
                return (GetDiameter(element, ViewHolder.CurrentView) <= ResourceData.ReadDouble(66740) ? 0 : 1) == ResourceData.ReadInt32(66748);
            }
            return ResourceData.ReadInt32(66752) != 0;
        }

        public static bool IsFabricatedOrAccessory(this Element element)
        {
            FabricationPart part = FabricationPartCaster2.TryCast(element);
            if (part != null)
            {
                return InstanceHolder05911.Call(part);
            }
            // Ducts, pipes, conduits and cable trays all share one stored answer. Every other
            // element that is not a fabrication part gets a second stored answer.
            if (DuctCaster.AsDuct(element) != null || PipeCaster.AsPipe(element) != null || ConduitCaster.AsConduit(element) != null || CableTrayCaster.TryCast(element) != null)
            {
                return ResourceData.ReadInt32(66756) != 0;
            }
            return ResourceData.ReadInt32(66760) != 0;
        }

        public static bool HasMechanicalFitting(this Element element)
        {
            // An element whose connector count differs from the stored count gets a stored answer
            // before any type test is made.
            if (GetConnectors(element, Array.Empty<ConnectorType>()).Count() != ResourceData.ReadInt32(66764))
            {
                return ResourceData.ReadInt32(66768) != 0;
            }
            FabricationPart part = FabricationPartCaster2.TryCast(element);
            if (part != null)
            {
                return FabricationPatterns.ContainsPatternId(InstanceHolder0592.Invoke(), part);
            }
            FamilyInstance val = FamilyInstanceCaster2.AsFamilyInstance(element);
            if (val != null)
            {
                MechanicalFitting val2 = MechanicalFittingCaster.AsMechanicalFitting(SingletonHolder0682.Call(val));
                if (val2 != null)
                {
                    // When SingletonHolder0682 yields a MechanicalFitting, the answer comes only
                    // from comparing SingletonHolder1038's value with a stored int. The category
                    // test below is then skipped.
                    return (int)SingletonHolder1038.Call(val2) == ResourceData.ReadInt32(66772);
                }
                BuiltInCategory val3 = GetBuiltInCategory(val);
                bool x;
                if ((int)val3 == ResourceData.ReadInt32(66776) || (int)val3 == ResourceData.ReadInt32(66780))
                {
                    x = ResourceData.ReadInt32(66784) != 0;
                }
                else
                {
                    x = ResourceData.ReadInt32(66788) != 0;
                }
                if (x)
                {
                    return ResourceData.ReadInt32(66792) != 0;
                }
            }
            return ResourceData.ReadInt32(66796) != 0;
        }

        public static bool IsStraightRun(this Element element)
        {
            FabricationPart part = FabricationPartCaster2.TryCast(element);
            if (part != null)
            {
                return FabricationPatterns.ContainsPatternId(StaticHolder904.Invoke(), part);
            }
            if (FlexPipeAs.AsFlexPipe(element) != null || FlexDuctCaster.AsFlexDuct(element) != null)
            {
                return ResourceData.ReadInt32(66800) != 0;
            }
            // A connector is kept only if it matches both cached predicates.
            Connector[] array = GetConnectors(element, Array.Empty<ConnectorType>())
                .Where(new Func<Connector, bool>(DelegateCache.Instance.MatchesFirstConnectorFilter))
                .Where(new Func<Connector, bool>(DelegateCache.Instance.MatchesSecondConnectorFilter))
                .ToArray();
            // The connector count must equal the stored count, so that the two stored indices
            // below fall inside the array.
            if (ConnectorArrayLengthReader.CountConnectors(array) != ResourceData.ReadInt32(66804))
            {
                return ResourceData.ReadInt32(66808) != 0;
            }
            if (!IsFittingPartType(element))
            {
                // For parts that are not fittings, values read from the connectors at the two
                // stored indices are compared within a stored tolerance. The bool from AreClose is
                // then turned into 0 or 1 and checked against a stored int.
                return (AreClose(Holder033.Call(Slot0202.Call(array[ResourceData.ReadInt32(66812)])), Holder033.Call(Slot0202.Call(array[ResourceData.ReadInt32(66816)])), ResourceData.ReadDouble(66820)) ? 1 : 0) == ResourceData.ReadInt32(66828);
            }
            return ResourceData.ReadInt32(66832) != 0;
        }

        public static bool HasFabricationCategory(this Element element)
        {
            FabricationPart part = FabricationPartCaster2.TryCast(element);
            if (part != null)
            {
                return FabricationPatterns.ContainsPatternId(SingletonHolder1276.Invoke(), part);
            }
            // Only fabrication parts can return the pattern result; every other element gets the
            // stored answer.
            return ResourceData.ReadInt32(66836) != 0;
        }

        public static bool HasAnyConnector(this Element element)
        {
            // A null element uses a stored count instead of calling GetConnectors.
            return (element != null ? GetConnectors(element, Array.Empty<ConnectorType>()).Count() : ResourceData.ReadInt32(66840)) > ResourceData.ReadInt32(66844);
        }

        public static bool HasMultipleConnectors(this Element element)
        {
            // The && short-circuit means a null element never reaches IsFabricatedOrAccessory or
            // GetConnectors.
            if (element != null && IsFabricatedOrAccessory(element))
            {
                return GetConnectors(element, Array.Empty<ConnectorType>()).Count() > ResourceData.ReadInt32(66848);
            }
            return ResourceData.ReadInt32(66852) != 0;
        }

        public static bool IsFittingPartType(this Element element)
        {
            FabricationPart part = FabricationPartCaster2.TryCast(element);
            if (part == null)
            {
                PartType partType = GetPartType(element);
                // The array length is a stored value and only two slots are set. If the length is
                // greater than two, the other slots keep PartType's zero value and also take part
                // in the IsAnyOf check.
                PartType[] fittingTypes = PartTypeArrayFactory.NewArray(ResourceData.ReadInt32(66856));
                fittingTypes[ResourceData.ReadInt32(66860)] = (PartType)ResourceData.ReadInt32(66864);
                fittingTypes[ResourceData.ReadInt32(66868)] = (PartType)ResourceData.ReadInt32(66872);
                return EnumerableExtensions.IsAnyOf(partType, fittingTypes);
            }
            // Fabrication parts are judged by Quagmire alone, not by part type.
            return Quagmire.Call(part);
        }

        public static Connector GetFirstFittingConnector(this Element element)
        {
            if (!IsFittingPartType(element))
            {
                return null;
            }
            // FirstOrDefault returns null when no connector matches, just as for elements that are
            // not fittings.
            return GetConnectors(element, Array.Empty<ConnectorType>()).FirstOrDefault(new Func<Connector, bool>(DelegateCache.Instance.MatchesFittingConnector));
        }
    }
}
