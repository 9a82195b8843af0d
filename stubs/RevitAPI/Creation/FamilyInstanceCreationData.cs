// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.Creation
{
    /// <summary>What one family instance is to be made from, for Document.NewFamilyInstances2.</summary>
    public class FamilyInstanceCreationData
    {
        public FamilyInstanceCreationData(XYZ location, FamilySymbol symbol, Element host, Level level, StructuralType structuralType)
        {
            Location = location;
            Symbol = symbol;
            Host = host;
            Level = level;
            StructuralType = structuralType;
        }

        public XYZ Location { get; }

        public FamilySymbol Symbol { get; }

        public Element Host { get; }

        public Level Level { get; }

        public StructuralType StructuralType { get; }

        /// <summary>The angle, in radians, the new instance is turned by about Axis.</summary>
        public double RotateAngle { get; set; }

        public Line Axis { get; set; }
    }
}
