/*
 * Wraps a hanger element, either a fabrication part or a family instance, and answers rod
 * questions about it: how many rods it has, where each rod's origin is, how long each rod is, and
 * a clearance radius. The constructor picks one backing and fills only that branch's fields, and
 * every query then checks which backing is present. Fabrication values come from the part's rod
 * info and dimensions. Family values come from nested rod elements, sorted by a parsed rod id, and
 * from instance parameters.
 */
using System.Collections.Generic;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.HangerPlacement;



namespace alleBex
{
    internal sealed class SecondValueDefinition
    {

        private readonly FabricationPart FabHanger;

        private readonly FabricationRodInfo FabRodInfo;

        private readonly FamilyInstance FamilyHanger;

        private readonly double HangerDiameter;

        private readonly double RodRadiusTolerance;

        /// <summary>
        /// Filled only for family hangers; the index passed to the rod queries is a position in
        /// this id-sorted list, not a rod id.
        /// </summary>
        private readonly List<(XYZ loc, int rodid)> RodOriginsById;

        public SecondValueDefinition(Element parentHost, double moreTolerance)
        {
            FabricationPart fPart = parentHost as FabricationPart;

            if (fPart != null)
            {
                FabHanger = fPart;

                FabRodInfo = FabHanger.GetRodInfo();
            }
            else if (parentHost is FamilyInstance familyInstance)
            {
                FamilyHanger = familyInstance;

                // Sorting by rod id makes list positions follow id order, whatever order the
                // nested elements come back in.
                RodOriginsById = (from t in hangersFromRodsRaw() 
                                 orderby t.rodId 
                                 select t).ToList();

                HangerDiameter = RevitExtensions2.GetParameterValueOrDefault<double>(FamilyHanger, StringResource.ReadString(180219), ResourceData.ReadDouble(39232), (ParameterScope)ResourceData.ReadInt32(39240));
            }
            RodRadiusTolerance = moreTolerance;

            // Lazy iterator, run once by ToList above. It yields a point for each nested element
            // that has a parseable id parameter and a point location. An element with the fallback
            // name gets a fixed id from resource data, and other elements are skipped.
            IEnumerable<(XYZ locPt, int rodId)> hangersFromRodsRaw()
            {
                FamilyInstance fi = parentHost as FamilyInstance;
                if (fi == null)
                {
                    yield break;
                }
                foreach (Element rod in RevitExtensions2.GetNestedElements(fi, ResourceData.ReadInt32(123440) != 0, ResourceData.ReadInt32(123444) != 0))
                {
                    string rodIdText = RevitExtensions2.GetParameterValueOrDefault<string>(rod, StringResource.ReadString(380742), null, (ParameterScope)ResourceData.ReadInt32(123452));
                    if (rodIdText != null && int.TryParse(rodIdText, out int parsedRodId) && rod.Location is LocationPoint location)
                    {
                        yield return (locPt: location.Point, rodId: parsedRodId);
                    }
                    else if (rod.Name == StringResource.ReadString(387570) && rod.Location is LocationPoint fallbackLocation)
                    {
                        yield return (locPt: fallbackLocation.Point, rodId: ResourceData.ReadInt32(123468));
                    }
                }
            }
        }

        public int GetRodType()
        {
            // Uses the fabrication rod count when rod info exists, otherwise the number of rod
            // points collected.
            return FabRodInfo?.RodCount ?? RodOriginsById.Count;
        }

        public XYZ GetRodOrigin(int pSupport)
        {
            if (FabRodInfo != null)
            {
                // The fabrication origin is the rod end raised along global Z by GetRodLength, so
                // it moves with that dimension.
                return FabRodInfo.GetRodEndPosition(pSupport).Add(XYZ.BasisZ.Multiply(GetRodLength(pSupport)));
            }
            if (GetRodType() == ResourceData.ReadInt32(39140))
            {
                // For this one rod count, the point is lifted by an offset computed from the
                // hanger diameter and resource constants; otherwise it is returned unchanged.
                return RodOriginsById[pSupport].loc.Add(XYZ.BasisZ.Multiply(HangerDiameter / ResourceData.ReadDouble(39144) + ResourceData.ReadDouble(39152)));
            }
            var (result, _) = RodOriginsById[pSupport];
            return result;
        }

        public double GetRodLength(int pSupport)
        {
            if (FabHanger == null)
            {
                if (RodOriginsById.Count != ResourceData.ReadInt32(39160))
                {
                    // The parameter name is formatted with the rod's id, not its index: with rods
                    // of ids 2 and 5, index 0 reads the name built from 2.
                    return RevitExtensions2.GetParameterValueOrDefault<double>(FamilyHanger, string.Format(StringResource.ReadString(180812), RodOriginsById[pSupport].rodid), ResourceData.ReadDouble(39164), (ParameterScope)ResourceData.ReadInt32(39172));
                }
                return RevitExtensions2.GetParameterValueOrDefault<double>(FamilyHanger, StringResource.ReadString(180857), ResourceData.ReadDouble(39176), (ParameterScope)ResourceData.ReadInt32(39184));
            }
            return RevitExtensions2.GetDimensionValue(FabHanger, pSupport);
        }

        public double GetHardwareClearance(double defaultRodRadius = 0.08333333333333333)
        {
            double num = defaultRodRadius;
            if (FabHanger != null)
            {
                num = RevitExtensions2.GetFirstAncillaryValue(FabHanger);
                if (num != ResourceData.ReadDouble(39188))
                {
                    num = defaultRodRadius;
                }
            }
            else if (FamilyHanger != null)
            {
                // The parameters are checked in order, and the first one that exists and is true
                // picks the hardware size; otherwise a third size is used.
                if (TryGetBooleanParameter(FamilyHanger, StringResource.ReadString(180567), out var val) && val)
                {
                    num = HardwareSizeExtensions.GetRodDiameter((HardwareSize)ResourceData.ReadInt32(39196));
                }
                else if (TryGetBooleanParameter(FamilyHanger, StringResource.ReadString(180645), out val) && val)
                {
                    num = HardwareSizeExtensions.GetRodDiameter((HardwareSize)ResourceData.ReadInt32(39200));
                }
                else
                {
                    num = HardwareSizeExtensions.GetRodDiameter((HardwareSize)ResourceData.ReadInt32(39204));
                }
            }
            // The scaled tolerance is added in every branch, including when the default radius is
            // kept.
            num += ResourceData.ReadDouble(39208) * RodRadiusTolerance;
            return num;
        }

        internal static bool TryGetBooleanParameter(Element el, string singleParamName, out bool isNone)
        {
            // A missing parameter or one without a value returns fixed resource results; otherwise
            // the out value holds the parameter converted to bool.
            if (!RevitExtensions2.TryGetParameter(el, singleParamName, out var param, (ParameterScope)ResourceData.ReadInt32(39216)) || !param.HasValue)
            {
                isNone = ResourceData.ReadInt32(39220) != 0;
                return ResourceData.ReadInt32(39224) != 0;
            }
            isNone = RevitExtensions2.ConvertTo<bool>(param);
            return ResourceData.ReadInt32(39228) != 0;
        }
    }
}
