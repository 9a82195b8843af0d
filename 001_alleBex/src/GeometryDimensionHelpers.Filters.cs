/*
 * Type tests kept as instance methods of a delegate cache, for filtering geometry objects, faces
 * and dimensions; each is a plain is-check, so derived types pass and null fails.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class GeometryDimensionHelpers
    {
        internal sealed partial class DelegateCache
        {
            internal bool IsSolid(GeometryObject geometryObject)
            {
                return geometryObject is Solid;
            }

            internal bool IsPlanarFace(Face face)
            {
                return face is PlanarFace;
            }

            internal bool IsLine(GeometryObject geometryObject)
            {
                return geometryObject is Line;
            }

            internal bool IsPoint(GeometryObject geometryObject)
            {
                return geometryObject is Point;
            }

            /// <summary>
            /// Only dimensions that measure something (they hold references) are looked through.
            /// </summary>
            internal bool IsDimensionOfInterest(Dimension dimension)
            {
                // Null is checked before References and Size, so the short-circuit never
                // dereferences a missing dimension or reference array.
                return dimension != null && dimension.References != null && dimension.References.Size > 0;
            }
        }
    }
}
