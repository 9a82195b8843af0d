// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB
{
    /// <summary>A run of duct, pipe, tray or conduit: a curve (its LocationCurve) between end connectors.</summary>
    public class MEPCurve : Element
    {
        public MEPCurve()
        {
            ConnectorManager = new ConnectorManager(this);
        }

        public ConnectorManager ConnectorManager { get; }

        public double Diameter { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public MEPSystem MEPSystem { get; set; }

        public Level ReferenceLevel { get; set; }
    }

    public class MEPCurveType : ElementType
    {
        /// <summary>The type's routing preferences; pipe and duct types have them, others give null.</summary>
        public RoutingPreferenceManager RoutingPreferenceManager { get; set; }
    }

    /// <summary>A system of connected MEP elements.</summary>
    public class MEPSystem : Element
    {
    }

    /// <summary>The MEP side of a family instance: its connectors.</summary>
    public class MEPModel
    {
        public MEPModel(Element owner)
        {
            ConnectorManager = new ConnectorManager(owner);
        }

        public ConnectorManager ConnectorManager { get; }
    }

    /// <summary>The MEP side of a duct or pipe fitting: its connectors and what kind of fitting it is.</summary>
    public class MechanicalFitting : MEPModel
    {
        public MechanicalFitting(Element owner)
            : base(owner)
        {
        }

        public PartType PartType { get; set; }
    }
}
