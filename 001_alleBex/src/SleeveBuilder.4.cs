/*
 * Places one sleeve family instance for a single element segment and returns it with an optional
 * status message. PlaceSleeve builds a placement context from the segment, resolves a family
 * symbol, and then creates the instance by one of two routes before applying sizing parameters.
 * FindLevelAndOrigin supplies the level and origin for the direct-creation route. When a
 * configuration flag is set, the three section views are checked at the end.
 */
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;

namespace alleBex
{
    internal sealed partial class SleeveBuilder
    {
        /// <summary>
        /// Returns (null, message) when no family symbol resolves. It returns (instance, message)
        /// when the section check runs and none of the views report the sleeve. Otherwise it
        /// returns (instance, null).
        /// </summary>
        private (FamilyInstance, string) PlaceSleeve(Document doc, SleevesConfigurationData conf, LineSegment elementInfo, ManualSleeveParameters sleeveParameters, ViewSection viewSectionLeft, ViewSection viewSectionRight, ViewSection viewSectionTop)
        {
            // Whether Placement2 is null decides every later branch: without it, the manual
            // sleeveParameters drive symbol choice and host sizes.
            var context = new SleevePlacementContext2();
            context.Document = doc;
            ElementWrapper faceTarget = InstanceHolder08913.Get(elementInfo);
            context.Context = InstanceHolder0125.Get(elementInfo);
            context.Placement2 = StaticHolder023.Get(elementInfo);
            context.Point = elementInfo.Point;

            StaticHolder91.Invoke().LogDebug(Canyon3.Invoke(
                Lahar.Invoke(StringResource.ReadString(21063), SingletonHolder1314.Get(Holder0395.Get(context.Context))),
                NameQuoter.Invoke(StringResource.ReadString(21156), SingletonHolder1314.Get(TargetNameHolder.Get(faceTarget)), StaticHolder051.Get(elementInfo), Maple2.Get(elementInfo))));

            var logger = StaticHolder91.Invoke();
            logger.LogDebug(SharedHolder05.Invoke(
                StringResource.ReadString(21193),
                context.Placement2 == null ? null : StaticHolder192.Invoke(context.Placement2),
                StringResource.ReadString(21210),
                context.Placement2 == null ? StringHolder.Text : SharedHolder792.Invoke(context.Placement2)));

            // Starts from a default symbol and flag, which ResolveFamilySymbol overwrites through
            // its out parameter only when placement data exists.
            FamilySymbol sleeveType = FamilySymbolHolder.Symbol;
            var sleeveTypeFound = ResourceData.ReadInt32(2392) != 0;

            if (context.Placement2 != null)
            {
                sleeveType = ResolveFamilySymbol(context.Document, StaticHolder192.Get(context.Placement2), SharedHolder792.Get(context.Placement2), InstanceHolder0537.Get(context.Placement2), out sleeveTypeFound, ResourceData.ReadInt32(2396) != 0);
            }

            // The manual fallback runs only if the first attempt gave null and the parameter check
            // passes. Its out value is discarded, so sleeveTypeFound still reflects the first
            // attempt.
            if (sleeveType is null && SingletonHolder09411.Invoke(sleeveParameters, SleeveParametersHolder.SleeveParameters))
            {
                sleeveType = ResolveFamilySymbol(context.Document, SingletonHolder1273.Get(sleeveParameters), SingletonHolder10713.Get(sleeveParameters), null, out _, ResourceData.ReadInt32(2400) != 0);
            }

            if (sleeveType is null)
            {
                // sleeveTypeFound selects between a message built from the placement data and a
                // generic one.
                return (null, sleeveTypeFound ? BuildSleeveStatusMessage(InstanceHolder0537.Get(context.Placement2)) : SelfHolder1244.Invoke());
            }

            // Two creation routes: the overridden route delegates to CreateSleeve with a box-out
            // definition, while the other creates and aligns the instance directly.
            if (HasSleeveHostOverride(sleeveType))
            {
                // Uses a shared default definition when no placement data is available.
                var boxOutPlacement = context.Placement2 == null
                    ? BoxOutPlacementDefinitionHolder.Instance
                    : Slot0082.Invoke(context.Placement2);

                // The segment is stored in an array because CreateSleeve takes a collection of
                // segments.
                var elements = SecondaryArrayFactory.CreateArray(ResourceData.ReadInt32(2404));
                elements[ResourceData.ReadInt32(2408)] = elementInfo;
                context.Instance = CreateSleeve(context.Document, conf, elements, boxOutPlacement, sleeveParameters);

                // The geometry is reset before being filled from the segment, unlike the other
                // branch, which constructs geometry with measured extents.
                SleeveGeometry geometry = default;
                ResettableReset.Reset(ref geometry);
                SharedHolder52.Invoke(ref geometry, elementInfo);
                ApplySleeveParameters(context.Instance, conf, geometry, ResourceData.ReadInt32(2412) != 0, ResourceData.ReadInt32(2416) != 0);
            }
            else
            {
                // Width, height and depth come from the manual parameters, or from placement data
                // and CalculateOffset called with different flags.
                var hostWidth = context.Placement2 == null ? SizeHolder.Get(sleeveParameters) : SlotHolder0342.Invoke(context.Placement2);
                var hostHeight = context.Placement2 == null ? HolderDeltaThree.Get(sleeveParameters) : context.CalculateOffset(ResourceData.ReadInt32(2420) != 0);
                var hostDepth = context.Placement2 == null ? ServiceHolder83.Get(sleeveParameters) : context.CalculateOffset(ResourceData.ReadInt32(2424) != 0);

                var elements = SecondaryArrayFactory.CreateArray(ResourceData.ReadInt32(2428));
                elements[ResourceData.ReadInt32(2432)] = elementInfo;
                var isOpposite = context.Placement2 == null ? SelfInstanceHolder048.Get(sleeveParameters) : InstanceHolder462.Invoke(context.Placement2);
                // Only the points are kept, and they are needed later to measure the face extents.
                var (points, _) = CollectConnectorPoints(elements, hostWidth, isOpposite);

                var facePoint = NetworkProbe.Get(InstanceHolder1259.Get(elementInfo));
                // The context's single host element is the only element passed in, so the
                // host-level restriction in FindLevelAndOrigin considers just that element.
                var (level, placementPoint) = FindLevelAndOrigin(conf, context.Point, EnumerableExtensions.Yield<Element>(Holder0395.Get(context.Context)));

                context.Instance = SingletonHolder10310.Get(DefaultHolder110.Get(context.Document), placementPoint, sleeveType, Holder0395.Get(context.Context), level, (StructuralType)ResourceData.ReadInt32(2436));
                AlignSleeveToFace(context.Instance, InstanceHolder1259.Get(elementInfo), facePoint, Holder0395.Get(context.Context));
                SentinelHolder122.Get(context.Document);

                // Measured on the already aligned instance, so this must stay after
                // AlignSleeveToFace.
                var (extentX, extentY, extentZ) = MeasureFaceExtents(Kame.Get(context.Instance), InstanceHolder1259.Get(elementInfo), points);
                ApplySleeveParameters(context.Instance, conf, new SleeveGeometry(elementInfo, hostHeight, hostWidth, hostDepth, extentX, extentY, extentZ), ResourceData.ReadInt32(2440) != 0, ResourceData.ReadInt32(2444) != 0);
            }

            if (SentinelHolder012.Get(conf))
            {
                SentinelHolder122.Get(context.Document);

                // The non-short-circuit | makes IsSleeveVisible run for all three views even after
                // one returns true.
                var sectionsProcessed = (ResourceData.ReadInt32(2448) != 0)
                    | context.IsSleeveVisible(viewSectionLeft)
                    | context.IsSleeveVisible(viewSectionRight)
                    | context.IsSleeveVisible(viewSectionTop);

                if (!sectionsProcessed)
                {
                    // The instance is kept and returned together with the message.
                    return (context.Instance, Holder57.Invoke());
                }
            }

            return (context.Instance, null);
        }

        /// <summary>
        /// Chooses a level for the point and an origin relative to it. The elements must be
        /// non-empty because First() is called on them.
        /// </summary>
        private (Level, XYZ) FindLevelAndOrigin(SleevesConfigurationData conf, XYZ point, IEnumerable<Element> elements)
        {
            var levels = SingletonHolder1287.Invoke(this);

            if (SectionCreator2.Get(conf))
            {
                // Null levels are dropped, and the rest are reduced by Id to at most one host
                // level. When one results, it replaces the whole candidate list.
                var hostLevel = EnumerableExtensions.SingleOrDefaultBy(
                    elements.Select(element => element.Document.GetElement(element.LevelId) as Level).Where(level => level != null),
                    level => level.Id);

                if (hostLevel != null)
                {
                    var hostLevels = LevelArrayFactory.CreateArray(ResourceData.ReadInt32(2452));
                    hostLevels[ResourceData.ReadInt32(2456)] = hostLevel;
                    levels = hostLevels;
                }
            }

            // The third result is not used.
            var (nearestLevel, origin, _) = RevitExtensions2.GetNearestLevel(SingletonHolder0246.Get(elements.First()), point, levels);

            if (nearestLevel is null)
            {
                StaticHolder91.Invoke().LogDebug(Lahar.Invoke(StringResource.ReadString(21213), point));
                // Fallback when no nearest level is found: the point is logged and the first level
                // after ordering by elevation is taken.
                nearestLevel = SequenceIterators.FirstItem(SequenceIterators.SortBy(levels, level => level.Elevation));

                var x = CoordinateX.Get(point);
                var y = InstanceHolder10414.Get(point);
                var z = Catalog2.Get(point);
                // The origin keeps x and y and subtracts this value from z. For example, z 12.0
                // with a value of 10.0 gives an origin z of 2.0. A fixed value is used when no
                // level exists.
                var elevation = nearestLevel is null ? ResourceData.ReadDouble(2460) : Holder16.Invoke(nearestLevel);
                origin = SingletonHolder0774.Invoke(x, y, z - elevation);
            }

            return (nearestLevel, origin);
        }
    }
}
