// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB
{
    public class Location
    {
        /// <summary>True when the location cannot be changed (APIObject.IsReadOnly).</summary>
        public bool IsReadOnly { get; set; }

        public virtual bool Move(XYZ translation) => false;

        public virtual bool Rotate(Line axis, double angle) => false;
    }

    public class LocationPoint : Location
    {
        public LocationPoint(XYZ point)
        {
            Point = point;
        }

        public XYZ Point { get; set; }

        /// <summary>The rotation in radians about the Z axis.</summary>
        public double Rotation { get; set; }

        public override bool Move(XYZ translation)
        {
            Point = Point.Add(translation);
            return true;
        }

        public override bool Rotate(Line axis, double angle)
        {
            Point = Transform.CreateRotationAtPoint(axis.Direction, angle, axis.Origin).OfPoint(Point);
            Rotation += axis.Direction.Z >= 0 ? angle : -angle;
            return true;
        }
    }

    public class LocationCurve : Location
    {
        private Curve curve;

        public LocationCurve(Curve curve)
        {
            this.curve = curve;
        }

        /// <summary>Raised when the curve is set, moved or turned, with the curve before and the curve now.</summary>
        internal event System.Action<Curve, Curve> CurveChanged;

        public Curve Curve
        {
            get => curve;
            set
            {
                Curve old = curve;
                curve = value;
                CurveChanged?.Invoke(old, value);
            }
        }

        public override bool Move(XYZ translation)
        {
            Curve = Curve.CreateTransformed(Transform.CreateTranslation(translation));
            return true;
        }

        public override bool Rotate(Line axis, double angle)
        {
            Curve = Curve.CreateTransformed(Transform.CreateRotationAtPoint(axis.Direction, angle, axis.Origin));
            return true;
        }
    }
}
