/*
 * Geometry helpers for Revit lines, points and bounding boxes, written as extension methods on
 * Revit types. Line copies come from GetLineWithEndpoints, and GetNormalizedLine turns them
 * unbound so projections are not limited to a segment's ends. ContainsPoint, GetProjectionLength
 * and GetSubLine work on these unbound copies. End indices, evaluate flags, divisors and some
 * fallback results are read from ResourceData rather than written inline.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex;

internal static partial class RevitExtensions2
{
    /// <summary>
    /// Collects the corners of each element's view-specific box and merges them into one box.
    /// Elements with no box add no corners.
    /// </summary>
    public static Autodesk.Revit.DB.BoundingBoxXYZ GetBoundingBoxOfElements(
        this Autodesk.Revit.DB.View view,
        System.Collections.Generic.ICollection<Autodesk.Revit.DB.ElementId> elementIds)
    {
        var vertices = ToElements(elementIds, view.Document)
            .Select(e => BoundingBoxCompatibility.GetBoundingBox(e, view))
            .SelectMany(box => box?.EnumerateCorners() ?? Enumerable.Empty<Autodesk.Revit.DB.XYZ>());
        return ToBoundingBox(vertices);
    }

    /// <summary>
    /// Gives null when either point is null or IsZeroDistance holds, so a unit vector is never
    /// built from a zero-length difference. Example: (0,0,0) to (3,4,0) gives (0.6,0.8,0).
    /// </summary>
    public static Autodesk.Revit.DB.XYZ GetUnitVectorTo(this Autodesk.Revit.DB.XYZ start, Autodesk.Revit.DB.XYZ end) =>
        start is not null && end is not null && !IsZeroDistance(start, end)
            ? end.Subtract(start).Normalize()
            : null;

    /// <summary>
    /// Each tuple repeats the line's two endpoints and pairs them with one point's distance to the
    /// point Revit's Project returns on the curve.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<(Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ, double)>
        GetProjectedPointsWithDistance(this Autodesk.Revit.DB.Line curve, System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.XYZ> v) =>
        v.Select(p => (curve.GetEndPoint(0), curve.GetEndPoint(1), p.DistanceTo(curve.Project(p).XYZPoint)));

    /// <summary>
    /// The copy from GetLineWithEndpoints is made unbound, so callers can project points beyond the
    /// original ends without changing the input line.
    /// </summary>
    public static Autodesk.Revit.DB.Line GetNormalizedLine(this Autodesk.Revit.DB.Line curve)
    {
        var line = curve.GetLineWithEndpoints();
        if (line.IsBound)
            line.MakeUnbound();
        return line;
    }

    /// <summary>
    /// startD and endD are evaluated on an unbound copy for bound input, so they can reach past the
    /// original ends. Revit rejects a bound line whose two points nearly coincide.
    /// </summary>
    public static Autodesk.Revit.DB.Line GetSubLine(this Autodesk.Revit.DB.Line curve, double startD, double endD)
    {
        var line = curve.IsBound ? curve.GetNormalizedLine() : curve.GetLineWithEndpoints();
        var start = line.Evaluate(startD, ResourceData.ReadInt32(67556) != 0);
        var end = line.Evaluate(endD, ResourceData.ReadInt32(67560) != 0);
        return Autodesk.Revit.DB.Line.CreateBound(start, end);
    }

    /// <summary>
    /// Builds a fresh line either way, keeping the origin and direction of an unbound line or the
    /// two end points of a bound one.
    /// </summary>
    public static Autodesk.Revit.DB.Line GetLineWithEndpoints(this Autodesk.Revit.DB.Line line) =>
        !line.IsBound
            ? Autodesk.Revit.DB.Line.CreateUnbound(line.Origin, line.Direction)
            : Autodesk.Revit.DB.Line.CreateBound(
                line.GetEndPoint(ResourceData.ReadInt32(67564)),
                line.GetEndPoint(ResourceData.ReadInt32(67568)));

    public static Autodesk.Revit.DB.XYZ OffsetAlongXUnit(this Autodesk.Revit.DB.XYZ p) =>
        p.OffsetAlongX(ResourceData.ReadDouble(67572));

    public static Autodesk.Revit.DB.XYZ OffsetAlongYUnit(this Autodesk.Revit.DB.XYZ p) =>
        p.OffsetAlongY(ResourceData.ReadDouble(67580));

    public static Autodesk.Revit.DB.XYZ OffsetAlongZUnit(this Autodesk.Revit.DB.XYZ p) =>
        p.OffsetAlongZ(ResourceData.ReadDouble(67588));

    /// <summary>
    /// Replaces X with value and keeps Y and Z; it does not add value to X. The Y and Z variants
    /// follow the same rule.
    /// </summary>
    public static Autodesk.Revit.DB.XYZ OffsetAlongX(this Autodesk.Revit.DB.XYZ p, double value) =>
        new Autodesk.Revit.DB.XYZ(value, p.Y, p.Z);

    public static Autodesk.Revit.DB.XYZ OffsetAlongY(this Autodesk.Revit.DB.XYZ p, double value) =>
        new Autodesk.Revit.DB.XYZ(p.X, value, p.Z);

    public static Autodesk.Revit.DB.XYZ OffsetAlongZ(this Autodesk.Revit.DB.XYZ p, double value) =>
        new Autodesk.Revit.DB.XYZ(p.X, p.Y, value);

    public static (Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ) GetEndpoints(this Autodesk.Revit.DB.Curve curve) =>
        (curve.GetEndPoint(ResourceData.ReadInt32(67596)), curve.GetEndPoint(ResourceData.ReadInt32(67600)));

    public static Autodesk.Revit.DB.Line TranslateLine(this Autodesk.Revit.DB.Line curve, Autodesk.Revit.DB.XYZ fv)
    {
        var points = curve.GetEndpoints();
        return Autodesk.Revit.DB.Line.CreateBound(points.Item1.Add(fv), points.Item2.Add(fv));
    }

    /// <summary>
    /// Keeps the start and moves only the end along the unit direction, so d = 2 turns a length of
    /// 10 into 12, and a negative d shortens it.
    /// </summary>
    public static Autodesk.Revit.DB.Line ExtendLine(this Autodesk.Revit.DB.Line ln, double d)
    {
        var points = ln.GetEndpoints();
        var direction = ln.Direction;
        return Autodesk.Revit.DB.Line.CreateBound(points.Item1, points.Item2.Add(direction.Multiply(d)));
    }

    public static bool ContainsPoint(this Autodesk.Revit.DB.Line curve, Autodesk.Revit.DB.XYZ point,
        double tolerance = 0)
    {
        // Unbound lines skip the range test and return a stored flag.
        if (!curve.IsBound)
            return ResourceData.ReadInt32(67616) != 0;
        var start = curve.GetEndParameter(ResourceData.ReadInt32(67604));
        var end = curve.GetEndParameter(ResourceData.ReadInt32(67608));
        // Only the parameter along the line is compared, so a point beside the segment but within
        // its span also passes. Example: ends 0 and 10, tolerance 0.5, parameter -0.3 gives 0.2 >
        // 0 and -0.8 < 10, so the result is true.
        var parameter = curve.GetNormalizedLine().Project(point).Parameter;
        if (parameter + tolerance > start)
            return parameter - tolerance < end;
        return ResourceData.ReadInt32(67612) != 0;
    }

    public static bool IsWithinParameterRange(this Autodesk.Revit.DB.Line curve, double parameter,
        double? tolerance = null)
    {
        if (curve.IsBound)
        {
            var start = curve.GetEndParameter(ResourceData.ReadInt32(67620));
            var end = curve.GetEndParameter(ResourceData.ReadInt32(67624));
            // A missing tolerance becomes 0, so the range test becomes strict.
            if (!tolerance.HasValue)
                tolerance = Convert.ToDouble(0);

            var aboveStart = parameter + tolerance;
            if (aboveStart > start)
            {
                var belowEnd = parameter - tolerance;
                return belowEnd < end;
            }

            return ResourceData.ReadInt32(67628) != 0;
        }

        return ResourceData.ReadInt32(67632) != 0;
    }

    public static Autodesk.Revit.DB.XYZ GetPointsCenter(this System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.XYZ> v)
    {
        // The input is buffered once, since it is scanned for each axis. The result is the centre
        // of the axis-aligned extents, not the mean of the points.
        var array = v.ToArray();
        var (minX, maxX) = array.Select(p => p.X).MinMax();
        var (minY, maxY) = array.Select(p => p.Y).MinMax();
        var (minZ, maxZ) = array.Select(p => p.Z).MinMax();
        var min = new Autodesk.Revit.DB.XYZ(minX, minY, minZ);
        var max = new Autodesk.Revit.DB.XYZ(maxX, maxY, maxZ);
        return min.Add(max).Divide(ResourceData.ReadDouble(67636));
    }

    public static Autodesk.Revit.DB.XYZ ProjectPointsOntoPlane(
        this System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.XYZ> v,
        Autodesk.Revit.DB.XYZ normal)
    {
        var plane = Autodesk.Revit.DB.Plane.CreateByNormalAndOrigin(normal, Autodesk.Revit.DB.XYZ.Zero);
        // v is enumerated lazily here and again for the axis parameters, so it must be
        // re-enumerable.
        var uvs = v.Select(p =>
        {
            plane.Project(p, out Autodesk.Revit.DB.UV uv, out _);
            return uv;
        });
        var center = EvaluateUV(plane, GetCenter(ToBoundingBox(uvs)));
        var axis = Autodesk.Revit.DB.Line.CreateUnbound(center, normal);
        var (min, max) = v.Select(p => axis.Project(p).Parameter).MinMax();
        // The midpoint of the extreme parameters, e.g. 2 and 6 gives 4, places the result halfway
        // through the points' spread along the normal.
        var parameter = new[] { min, max }.Average();
        return axis.Evaluate(parameter, ResourceData.ReadInt32(67644) != 0);
    }

    public static double GetProjectionLength(this Autodesk.Revit.DB.Line curve, Autodesk.Revit.DB.XYZ point) =>
        curve.GetNormalizedLine().Project(point).Parameter;

    /// <summary>
    /// Min and Max are used as stored, without applying the box's Transform.
    /// </summary>
    public static Autodesk.Revit.DB.XYZ GetBoxCenter(this Autodesk.Revit.DB.BoundingBoxXYZ box) =>
        box.Min.Add(box.Max).Divide(ResourceData.ReadDouble(67648));

    /// <summary>
    /// Example: Min (0,0) and Max (3,4) give 5.
    /// </summary>
    public static double GetDiagonalLength(this Autodesk.Revit.DB.BoundingBoxUV box) =>
        box.Max.Subtract(box.Min).GetLength();
}
