// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB
{
    public class Level : Element
    {
        /// <summary>The elevation in feet.</summary>
        public double Elevation { get; set; }

        public double ProjectElevation => Elevation;

        public Reference GetPlaneReference() => new Reference(this);

        public static Level Create(Document document, double elevation) => document.Add(new Level { Elevation = elevation });
    }
}
