/*
 * Wraps a Revit element, either a family instance or a curve-based element, and captures its
 * geometry and sizes once at construction. The constructor takes two connector origins as end
 * points, builds or reads the axis curve, derives the direction from that curve, and then fills
 * the size properties from parameters or size queries. Curve and Direction depend on End1 and End2
 * already being set, so this order matters. Geometry and level are fixed after construction, while
 * the size properties keep setters that callers can use to overwrite them.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using System;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex
{
    internal sealed class OpaqueCollection
    {
        #region Element
        // Reference
        private readonly Element _element;
        #endregion

        #region Positions
        /// <summary>
        /// End points: for family instances these are the connector origins pushed outward along
        /// the axis, otherwise the raw connector origins.
        /// </summary>
        private readonly XYZ _p1;
        private readonly XYZ _p2;

        // Location
        private readonly Curve _curve;
        private readonly XYZ _direction;
        #endregion

        #region Properties
        private readonly Level _level;
        /// <summary>
        /// Size values are assigned through their property setters in the constructor and are never
        /// recalculated afterwards.
        /// </summary>
        private double _nominalWidth;
        private double _nominalHeight;
        private double _fullWidth;
        private double _insulationWidth;
        private double _height;
        private double _length;
        #endregion

        #region Constructor
        internal OpaqueCollection(Element element)
        {
            // Reference
            _element = element;

            // Materialized so connectors can be picked by index, and the element must expose
            // enough connectors for both resource indices or indexing throws.
            var connectors = RevitExtensions2.GetConnectors(element).ToArray();

            // Morsetti dell'oggetto
            _p1 = connectors[ResourceData.ReadInt32(2900)].Origin;
            _p2 = connectors[ResourceData.ReadInt32(2904)].Origin;

            // When the offset is computed, End1 and End2 still return the unmodified origins, so
            // the shift follows the original axis and each end moves outward by the resource
            // distance, e.g. ends at x=0 and x=10 with distance 1 become x=-1 and x=11.
            // Line.CreateBound throws if the two origins are too close together.
            if (element is FamilyInstance)
            {
                // Prolungamento dei morsetti lungo l'asse
                var offset = Line.CreateBound(End1, End2).Direction.Normalize().Multiply(ResourceData.ReadDouble(2908));
                _p1 = End1.Subtract(offset);
                _p2 = End2.Add(offset);

                // Asse
                _curve = Line.CreateBound(End1, End2);
            }
            else
            {
                // Asse
                _curve = ((LocationCurve)element.Location).Curve;
            }

            // The cast means a non-family element's location curve must be a straight line, or an
            // InvalidCastException is thrown.
            _direction = ((Line)Curve).Direction;

            // Livello
            _level = RevitExtensions2.GetLevel(element);

            // Dimensioni
            if (element is FamilyInstance)
            {
                // Whether this parameter exists decides the lookup names, and in this branch all
                // three sizes use the same name, differing only in default value and scope.
                if (RevitExtensions2.TryGetParameter(element, StringResource.ReadString(20520), out Parameter _, (ParameterScope)ResourceData.ReadInt32(2916)))
                {
                    NominalWidth = RevitExtensions2.GetParameterValueOrDefault<double>(element, StringResource.ReadString(20520), ResourceData.ReadDouble(2920), (ParameterScope)ResourceData.ReadInt32(2928));
                    NominalHeight = RevitExtensions2.GetParameterValueOrDefault<double>(element, StringResource.ReadString(20520), ResourceData.ReadDouble(2932), (ParameterScope)ResourceData.ReadInt32(2940));

                    FullWidth = RevitExtensions2.GetParameterValueOrDefault<double>(element, StringResource.ReadString(20520), ResourceData.ReadDouble(2944), (ParameterScope)ResourceData.ReadInt32(2952));
                }
                else
                {
                    // Width and height share one lookup name and full width uses another, with
                    // missing values taking the resource defaults.
                    NominalWidth = RevitExtensions2.GetParameterValueOrDefault<double>(element, StringResource.ReadString(20723), ResourceData.ReadDouble(2956), (ParameterScope)ResourceData.ReadInt32(2964));
                    NominalHeight = RevitExtensions2.GetParameterValueOrDefault<double>(element, StringResource.ReadString(20723), ResourceData.ReadDouble(2968), (ParameterScope)ResourceData.ReadInt32(2976));

                    FullWidth = RevitExtensions2.GetParameterValueOrDefault<double>(element, StringResource.ReadString(20748), ResourceData.ReadDouble(2980), (ParameterScope)ResourceData.ReadInt32(2988));
                }

                // Larghezza coibentazione
                InsulationWidth = RevitExtensions2.GetParameterValueOrDefault<double>(element, StringResource.ReadString(20696), ResourceData.ReadDouble(2992), (ParameterScope)ResourceData.ReadInt32(3000));
            }
            else
            {
                // Each GetSizeValue call takes resource integers turned into flags, where any
                // non-zero value is true, plus a resource default. Insulation width here is a
                // fixed resource value, not a parameter.
                NominalWidth = RevitExtensions2.GetSizeValue(element, ResourceData.ReadInt32(3004) != 0, ResourceData.ReadInt32(3008) != 0, ResourceData.ReadDouble(3012), ResourceData.ReadInt32(3020) != 0);
                NominalHeight = RevitExtensions2.GetSizeValue(element, ResourceData.ReadInt32(3024) != 0, ResourceData.ReadInt32(3028) != 0, ResourceData.ReadDouble(3032), ResourceData.ReadInt32(3040) != 0);
                FullWidth = RevitExtensions2.GetSizeValue(element, ResourceData.ReadInt32(3044) != 0, ResourceData.ReadInt32(3048) != 0, ResourceData.ReadDouble(3052), ResourceData.ReadInt32(3060) != 0);

                // Larghezza coibentazione
                InsulationWidth = ResourceData.ReadDouble(3064);
            }

            // Altezza
            Height = RevitExtensions2.GetSizeValue(element, ResourceData.ReadInt32(3072) != 0, ResourceData.ReadInt32(3076) != 0, ResourceData.ReadDouble(3080), ResourceData.ReadInt32(3088) != 0);

            // Lunghezza
            Length = RevitExtensions2.GetSizeValue(element);
        }
        #endregion

        #region Accessors
        internal Element Element => _element;

        internal XYZ End1 => _p1;

        internal XYZ End2 => _p2;

        internal Curve Curve => _curve;

        internal XYZ Direction => _direction;

        internal Level Level => _level;

        /// <summary>
        /// Settable so callers can override the constructed value, and changing it does not update
        /// any other member.
        /// </summary>
        internal double NominalWidth
        {
            get => _nominalWidth;
            set => _nominalWidth = value;
        }

        internal double NominalHeight
        {
            get => _nominalHeight;
            set => _nominalHeight = value;
        }

        internal double FullWidth
        {
            get => _fullWidth;
            set => _fullWidth = value;
        }

        internal double InsulationWidth
        {
            get => _insulationWidth;
            set => _insulationWidth = value;
        }

        internal double Height
        {
            get => _height;
            set => _height = value;
        }

        internal double Length
        {
            get => _length;
            set => _length = value;
        }
        #endregion
    }
}
