// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>A family symbol's geometry placed by a transform.</summary>
    public class GeometryInstance : GeometryObject
    {
        public GeometryInstance(GeometryElement symbolGeometry, Transform transform)
        {
            SymbolGeometry = symbolGeometry;
            Transform = transform;
        }

        public GeometryElement SymbolGeometry { get; }

        public Transform Transform { get; }

        public Element Symbol { get; set; }

        public GeometryElement GetSymbolGeometry() => SymbolGeometry;

        public GeometryElement GetInstanceGeometry() => GetSymbolGeometry(Transform);

        public GeometryElement GetSymbolGeometry(Transform transform) => new GeometryElement(SymbolGeometry.Select(o => GeometryTransforms.Apply(o, transform)).Where(o => o != null));
    }

    public class Mesh : GeometryObject
    {
        private readonly List<XYZ> vertices;

        public Mesh(IEnumerable<XYZ> vertices)
        {
            this.vertices = vertices.ToList();
        }

        public IList<XYZ> Vertices => vertices;

        public Mesh get_Transformed(Transform transform) => new Mesh(vertices.Select(transform.OfPoint));
    }

    internal static class GeometryTransforms
    {
        internal static GeometryObject Apply(GeometryObject geometry, Transform transform)
        {
            switch (geometry)
            {
                case Curve curve:
                    return curve.CreateTransformed(transform);
                case Point point:
                    return Point.Create(transform.OfPoint(point.Coord));
                case Mesh mesh:
                    return mesh.get_Transformed(transform);
                case Solid solid:
                    return solid.CreateTransformed(transform);
                case GeometryInstance instance:
                    return new GeometryInstance(instance.SymbolGeometry, transform.Multiply(instance.Transform)) { Symbol = instance.Symbol };
                case GeometryElement element:
                    return new GeometryElement(element.Select(o => Apply(o, transform)).Where(o => o != null));
                // Any type not matched above is returned unchanged, without the transform applied.
                default:
                    return geometry;
            }
        }
    }

    public class ClosestPointsPairBetweenTwoCurves
    {
        public XYZ XYZPointOnFirstCurve { get; internal set; }

        public XYZ XYZPointOnSecondCurve { get; internal set; }

        public double ParameterOnFirstCurve { get; internal set; }

        public double ParameterOnSecondCurve { get; internal set; }

        public double Distance { get; internal set; }
    }
}
