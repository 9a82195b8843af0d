/*
 * Wraps a Revit element with its type name, display name, a thickness and the planar faces of its
 * solids. The public constructor fills every value at once: faces first, then a thickness chosen
 * by which cast of the element succeeds, and IsValid is reset when no thickness can be found.
 * EnumerateFaces gathers the faces, moving solids through a link instance when the element's
 * document differs from the one passed in.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed class ElementWrapper
    {
        /// <summary>
        /// Backs the shared Empty instance, which has no faces and reads Type and Family from the
        /// same resource entry.
        /// </summary>
        private ElementWrapper()
        {
            IsValid = ResourceData.ReadInt32(3136) != 0;
            Element = ElementHolder.CurrentElement;
            Type = StringResource.ReadString(21750);
            Family = StringResource.ReadString(21750);
            Thickness = ResourceData.ReadDouble(3140);
            Faces = [];
        }
        internal ElementWrapper(SleeveBuilder worker, Element element)
        {
            IsValid = ResourceData.ReadInt32(3148) != 0;
            Worker = worker;
            Element = element;
            Type = RevitExtensions2.GetTypeName(element);
            Family = RevitExtensions2.GetDisplayName(element);
            // EnumerateFaces receives this, so Worker and Element are set above this line; ToArray
            // runs the lazy iterator right away.
            Faces = EnumerateFaces(ColorizerSettingsKey.Document).ToArray();
            if (ElementBoundsProvider.Invoke(element, ViewHolder.CurrentView) == null)
            {
                // When this call returns null, the element keeps no thickness and all casts below
                // are skipped.
                IsValid = ResourceData.ReadInt32(3152) != 0;
                return;
            }
            // Casts are tried in order and the first match sets Thickness and returns.
            if (WallCasts.AsWall(element) is Wall wall1)
            {
                Thickness = Acorn.Invoke(wall1);
                return;
            }
            if (WallFoundationCaster.AsWallFoundation(element) is WallFoundation wall2)
            {
                double area = SelfHolder047.Invoke(ServiceHolder74.Invoke(wall2, (BuiltInParameter)ResourceData.ReadInt32(3156)));
                double width = SelfHolder047.Invoke(ServiceHolder74.Invoke(wall2, (BuiltInParameter)ResourceData.ReadInt32(3160)));
                double structuralDepth = SelfHolder047.Invoke(ServiceHolder74.Invoke(wall2, (BuiltInParameter)ResourceData.ReadInt32(3164)));
                // The first parameter is divided by the product of the other two, so values 2.0,
                // 0.5 and 2.0 give 2.0.
                Thickness = area / (width * structuralDepth);
                return;
            }
            if (FloorCaster.As(element) is Floor floor)
            {
                Thickness = SelfHolder047.Invoke(ServiceHolder74.Invoke(floor, (BuiltInParameter)ResourceData.ReadInt32(3168)));
                return;
            }
            if (FaceWallCaster.AsFaceWall(element) is FaceWall faceWall)
            {
                Thickness = InstanceHolder464.Invoke(WallTypeCaster.Cast(RevitExtensions2.GetElementType(faceWall)));
                return;
            }
            // Reached only when no cast matches, so Thickness stays at its default.
            IsValid = ResourceData.ReadInt32(3172) != 0;
        }
        internal static ElementWrapper Empty { get; } = new();
        internal SleeveBuilder Worker { get; }
        internal Element Element { get; }
        internal string Type { get; }
        internal string Family { get; }
        internal double Thickness { get; }
        internal bool IsValid { get; }
        public PlanarFace[] Faces { get; }
        internal IEnumerable<PlanarFace> EnumerateFaces(Document doc)
        {
            // Yields nothing when the lookup on this returns null.
            if (ElementLookup.Call(this) == null) yield break;
            Options options = InstanceHolder316.Call();
            SingletonHolder46.Invoke(options, ResourceData.ReadInt32(98456) != 0);
            SingletonHolder1158.Invoke(options, (ViewDetailLevel)ResourceData.ReadInt32(98460));
            ServiceHolder85.Invoke(options, ResourceData.ReadInt32(98464) != 0);
            var linkMap = Holder1072.Invoke(InstanceHolder0598.Call(this));
            var hostDocName = RevitExtensions2.GetDocumentKey(SingletonHolder0246.Invoke(ElementLookup.Call(this)));
            (RevitLinkInstance linkInst, Document linkedDoc) = EnumerableExtensions.GetValueOrDefault(linkMap, hostDocName, (null, null!));

            foreach (GeometryObject geomObj in HolderYucca.Invoke(ElementLookup.Call(this), options))
            {
                if (geomObj is not Solid hostRoomSolid) continue;
                // Solids for which this call returns zero yield no faces.
                if (RequestContext.Invoke(SingletonHolder065.Invoke(hostRoomSolid)) == 0) continue;
                
                // Solids move through the link instance only when the element's document is not
                // doc and a link instance was found.
                if (SingletonHolder0246.Invoke(ElementLookup.Call(this)) != doc && linkInst != null)
                {
                    Solid transformedSolid = SingletonHolder09311.Call(hostRoomSolid, SingletonHolder1013.Invoke(linkInst));
                    hostRoomSolid = transformedSolid;
                }
                // Only PlanarFace entries are yielded, and faces of any other kind are skipped.
                foreach (PlanarFace planarFace in SingletonHolder065.Invoke(hostRoomSolid).OfType<PlanarFace>())
                    yield return planarFace;
            }
        }
    }
}
