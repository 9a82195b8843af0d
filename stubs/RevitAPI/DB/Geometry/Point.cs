// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB
{
    public class Point : GeometryObject
    {
        private Point(XYZ coord)
        {
            Coord = coord;
        }

        public XYZ Coord { get; }

        public Reference Reference { get; set; }

        public static Point Create(XYZ coord) => new Point(coord);
    }
}
