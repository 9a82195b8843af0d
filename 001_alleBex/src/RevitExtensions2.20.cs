/*
 * Extension methods for Revit geometry and document data: box corners, overlap of parallel lines,
 * projection of points and lines onto lines and planes, plane transformation, shared-parameter
 * import and binding, category lookup and a built-in parameter check. The methods share no state
 * and do not call each other; most take their indices, tolerances and flags from ResourceData and
 * pass Revit calls through small helper holders. ImportSharedParameters is the only one that
 * changes application state: it may swap the shared parameter file and, when asked, switch it
 * back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        // 1. Bounding Box Get Corners Extension
        public static XYZ[] GetBoundingBoxCorners(this BoundingBoxXYZ boundingBox)
        {
            XYZ min = GetMin(boundingBox);
            XYZ max = GetMax(boundingBox);
            // The array gets one point for every min/max choice on X, Y and Z, eight in all. Slot
            // positions come from ResourceData, so the order callers see depends on those values.
            XYZ[] array = new XYZ[ResourceData.ReadInt32(67724)];
            array[ResourceData.ReadInt32(67728)] = new XYZ(min.X, min.Y, min.Z);
            array[ResourceData.ReadInt32(67732)] = new XYZ(min.X, min.Y, max.Z);
            array[ResourceData.ReadInt32(67736)] = new XYZ(min.X, max.Y, min.Z);
            array[ResourceData.ReadInt32(67740)] = new XYZ(min.X, max.Y, max.Z);
            array[ResourceData.ReadInt32(67744)] = new XYZ(max.X, min.Y, min.Z);
            array[ResourceData.ReadInt32(67748)] = new XYZ(max.X, min.Y, max.Z);
            array[ResourceData.ReadInt32(67752)] = new XYZ(max.X, max.Y, min.Z);
            array[ResourceData.ReadInt32(67756)] = new XYZ(max.X, max.Y, max.Z);
            return array;
        }

        public static Line GetOverlappingSegment(this Line line, Line otherLine)
        {
            // A null result means one of the lines failed the per-line check or the two are not
            // parallel within the tolerance read from ResourceData. The endpoint tests below only
            // run after this gate.
            if (!Holder905.Invoke(line) ||
                !Holder905.Invoke(otherLine) ||
                !IsParallel(InstanceHolder05510.Invoke(line), InstanceHolder05510.Invoke(otherLine), ResourceData.ReadDouble(67760)))
            {
                return null;
            }

            // Four endpoint pairings are tried in turn. The first one CheckEndPoints accepts
            // decides which endpoints bound the returned segment, so the order of these blocks
            // matters when more than one pairing would match.
            if (CheckEndPoints(HolderAX.Invoke(line, ResourceData.ReadInt32(67768)), HolderAX.Invoke(otherLine, ResourceData.ReadInt32(67772))))
            {
                return SingletonHolder1296.CreateLine(HolderAX.Invoke(line, ResourceData.ReadInt32(67776)), HolderAX.Invoke(otherLine, ResourceData.ReadInt32(67780)));
            }

            if (CheckEndPoints(HolderAX.Invoke(line, ResourceData.ReadInt32(67784)), HolderAX.Invoke(otherLine, ResourceData.ReadInt32(67788))))
            {
                return SingletonHolder1296.CreateLine(HolderAX.Invoke(line, ResourceData.ReadInt32(67792)), HolderAX.Invoke(otherLine, ResourceData.ReadInt32(67796)));
            }

            if (CheckEndPoints(HolderAX.Invoke(line, ResourceData.ReadInt32(67800)), HolderAX.Invoke(otherLine, ResourceData.ReadInt32(67804))))
            {
                return SingletonHolder1296.CreateLine(HolderAX.Invoke(line, ResourceData.ReadInt32(67808)), HolderAX.Invoke(otherLine, ResourceData.ReadInt32(67812)));
            }

            if (CheckEndPoints(HolderAX.Invoke(line, ResourceData.ReadInt32(67816)), HolderAX.Invoke(otherLine, ResourceData.ReadInt32(67820))))
            {
                return SingletonHolder1296.CreateLine(HolderAX.Invoke(line, ResourceData.ReadInt32(67824)), HolderAX.Invoke(otherLine, ResourceData.ReadInt32(67828)));
            }
            // Parallel lines whose endpoint pairings all fail the check also give null.
            return null;
        }

        public static XYZ ProjectPointOntoLine(this Line line, XYZ point)
        {
            IntersectionResult intersectionResult = SingletonHolder0749.Invoke(line, point);
            // The intersection result is reduced to one value and turned into a candidate point on
            // the line, with a flag from ResourceData. SelectProjectedPoint then chooses between
            // that candidate and the original point.
            return SelectProjectedPoint(InstanceHolder10013.Invoke(line, SingletonHolder042.Invoke(intersectionResult), ResourceData.ReadInt32(67856) != 0), point);
        }

        // 3. Plane Transform Extension
        public static Plane TransformPlane(this Plane plane, Transform transform)
        {
            // One plane value goes through the first transform call, two more go through the
            // second, and the three results build a new plane. The input plane is not modified.
            return Bramble3.Create(SingletonHolder1136.Invoke(transform, PlaneOriginHolder.Invoke(plane)), SingletonHolder12713.Invoke(transform, SelfHolder87.Invoke(plane)), SingletonHolder12713.Invoke(transform, DuskyDuneHolder.Invoke(plane)));
        }

        public static Line ProjectLineToPlane(this Line line, Plane plane)
        {
            // When the check fails, the result is built from a projected point plus an axis point
            // derived from the line's vector, not from two endpoints.
            if (!Holder905.Invoke(line))
            {
                return Vectors.Create(ProjectPointOnPlane(plane, Holder87.Invoke(line)), GetAxisPoint(plane, InstanceHolder05510.Invoke(line)));
            }

            return SingletonHolder1296.CreateLine(ProjectPointOnPlane(plane, HolderAX.Invoke(line, ResourceData.ReadInt32(67860))), ProjectPointOnPlane(plane, HolderAX.Invoke(line, ResourceData.ReadInt32(67864))));
        }

        public static DefinitionFile ImportSharedParameters<ElementType2>(this Document document, string filePath, Dictionary<string, IEnumerable<BuiltInCategory>> categoryMap, bool restoreSharedParameterFile, Func<Definition, bool> definitionFilter = null) where ElementType2 : ElementBinding
        {
            RevitExtensions2.BindingContext2<ElementType2> bindingContext = new RevitExtensions2.BindingContext2<ElementType2>();
            bindingContext.CategoryMap = categoryMap;
            // An unusable path throws before any application state is touched.
            if (!SingletonHolder10611.Create(filePath))
            {
                throw HolderZuluFour.Create(SingletonHolder055.Create(InstanceHolder0646.Create(), StringResource.ReadString(1973), filePath));
            }

            Autodesk.Revit.ApplicationServices.Application application = SelfHolder085.Invoke(document);
            string originalFileName = InstanceHolder09111.Invoke(application);
            // The shared parameter file is only switched when this comparison allows it. Otherwise
            // the caller's restore request is replaced by a ResourceData flag, so nothing is
            // swapped back needlessly.
            if (InstanceHolder71.Create(filePath, originalFileName))
            {
                HolderAlphaThree.Invoke(application, filePath);
            }
            else
            {
                restoreSharedParameterFile = ResourceData.ReadInt32(67868) != 0;
            }

            DefinitionFile definitionFile = InstanceHolder824.Invoke(application);
            List<(DefinitionGroup, Definition)> definitionPairs = SlotHolder0892.Create();

            if (definitionFilter == null)
            {
                // Without a caller filter, a cached default predicate for the binding type decides
                // which definitions are kept.
                definitionFilter = DelegateCache2<ElementType2>.Instance2.IncludeDefinition;
            }

            try
            {
                DefinitionGroups definitionGroups = SingletonHolder1288.Invoke(definitionFile);
                // Groups are filtered by the binding context's category map, and definitions
                // within them by the definition filter. Kept pairs are collected first so binding
                // happens in one pass.
                foreach (DefinitionGroup definitionGroup in Enumerable.Where<DefinitionGroup>(definitionGroups, bindingContext.IsGroupIncluded))
                {
                    foreach (Definition definition in Enumerable.Where<Definition>(NectarSlot.Invoke(definitionGroup), definitionFilter))
                    {
                        BriskKiln.Invoke(definitionPairs, (definitionGroup, definition));
                    }
                }

                // An empty selection skips binding entirely, and the definition file is still
                // returned.
                if (Enumerable.Any<(DefinitionGroup, Definition)>(definitionPairs))
                {
                    BindDefinitions<ElementType2>(document, definitionPairs, bindingContext.CategoryMap);
                }
            }
            catch (Exception exception)
            {
                // Any failure during reading or binding is rethrown as a new exception carrying
                // the original message. The restore step below is skipped in that case.
                throw StaticHolder08.Create(SingletonHolder055.Create(SelfHolder100.Create(), StringResource.ReadString(1973), InstanceHolder063.Invoke(exception)));
            }

            if (restoreSharedParameterFile)
            {
                // The original file name is put back, and the definition file is only reopened
                // when that name passes the same check used for the input path.
                HolderAlphaThree.Invoke(application, originalFileName);
                if (SingletonHolder10611.Create(InstanceHolder09111.Invoke(application)))
                {
                    InstanceHolder824.Invoke(application);
                }
            }
            return definitionFile;
        }

        // 6. BuiltIn CategoryId Mapping Extension
        public static Dictionary<BuiltInCategory, Category> GetCategoriesByBuiltInCategory(this Document document)
        {
            IEnumerable<Category> categories = Enumerable.Cast<Category>(InstanceHolder912.Invoke(DocumentSettings.Invoke(document)));
            // ToDictionary throws if two kept categories map to the same BuiltInCategory, so that
            // mapping must stay unique.
            return Enumerable.ToDictionary<Category, BuiltInCategory, Category>(Enumerable.Where<Category>(categories, DelegateCache.Instance.IsBuiltInCategory), DelegateCache.Instance.GetBuiltInCategory, DelegateCache.Instance.GetCategory);
        }

        // 7. BuiltInParameter Checking Extension
        public static bool TryGetBuiltInParameter(this ElementId elementId, out BuiltInParameter builtInParameter)
        {
            // Invalid ids, and ids at or above the ResourceData threshold, collapse to a single
            // fallback value. Other ids are cast straight to BuiltInParameter.
            int num = ((!IsValid(elementId) || ToInt(elementId) >= ResourceData.ReadInt32(67880)) ? ResourceData.ReadInt32(67884) : ToInt(elementId));
            builtInParameter = (BuiltInParameter)num;
            // The out value is always assigned, even when the method returns false. The result
            // comes from comparing that value against two ResourceData constants.
            return ((int)builtInParameter == ResourceData.ReadInt32(67888) ? 1 : 0) == ResourceData.ReadInt32(67892);
        }
    }
}
