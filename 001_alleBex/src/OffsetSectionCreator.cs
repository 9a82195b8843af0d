/*
 * Subclass of the section creator that reads its direction from a differently named parameter and
 * adds a per-direction integer offset.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal sealed class OffsetSectionCreator : SectionCreator
    {
        /// <summary>
        /// Overrides the base name, so ApplySheetSettings looks this parameter up on the driving
        /// annotation instead.
        /// </summary>
        protected override string ParameterName
        {
            get
            {
                return StringResource.ReadString(46943);
            }
        }

        /// <summary>
        /// Picks one of four stored integers by Direction; the default branch is reached only for
        /// values outside the four enum members.
        /// </summary>
        internal int SectionOffset
        {
            get
            {
                switch (Direction)
                {
                    case SectionDirection.Right:
                        return ResourceData.ReadInt32(8328);
                    case SectionDirection.Left:
                        return ResourceData.ReadInt32(8332);
                    case SectionDirection.Back:
                        return ResourceData.ReadInt32(8336);
                    case SectionDirection.Front:
                        return ResourceData.ReadInt32(8340);
                    default:
                        return ResourceData.ReadInt32(8344);
                }
            }
        }
    }
}
