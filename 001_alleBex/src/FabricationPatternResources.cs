/*
 * Exposes the pattern names of fabrication parts as localized strings read from an embedded
 * resource table. A ResourceManager is created on the first read of ResourceManager and kept in a
 * static field. Every string property then asks that manager for its own key under Culture, so
 * setting Culture changes what later reads return.
 */
namespace alleBex
{
    /// <summary>
    ///   A strongly-typed resource class for the XML of the fabrication pattern listings
    ///   (FabricationPatternResources.resx).
    /// </summary>
    internal sealed class FabricationPatternResources
    {
        /// <summary>
        /// Stays null until ResourceManager is first read, so no resource lookup happens before a
        /// string is asked for.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal FabricationPatternResources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the embedded resource's name in this assembly;
                    // otherwise each GetString call throws MissingManifestResourceException
                    // instead of returning a string.
                    resourceMan = new global::System.Resources.ResourceManager("alleBex.FabricationPatternResources", typeof(FabricationPatternResources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// When this is left null, GetString uses the current UI culture; a value set here applies
        /// to every property below.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>
        /// Each property does a fresh lookup on every read, with nothing cached here; a key absent
        /// from the table gives null.
        /// </summary>
        internal static string AngleTolerance => ResourceManager.GetString("AngleTolerance", Culture);

        internal static string Bend => ResourceManager.GetString("Bend", Culture);

        internal static string DirectionChange => ResourceManager.GetString("DirectionChange", Culture);

        internal static string Ductboard => ResourceManager.GetString("Ductboard", Culture);

        internal static string Electrical => ResourceManager.GetString("Electrical", Culture);

        internal static string EndOfLine => ResourceManager.GetString("EndOfLine", Culture);

        internal static string Equipment => ResourceManager.GetString("Equipment", Culture);

        internal static string Fitting => ResourceManager.GetString("Fitting", Culture);

        internal static string InLine => ResourceManager.GetString("InLine", Culture);

        internal static string Offset => ResourceManager.GetString("Offset", Culture);

        internal static string OvalDuctwork => ResourceManager.GetString("OvalDuctwork", Culture);

        internal static string Pipework => ResourceManager.GetString("Pipework", Culture);

        internal static string PTrap => ResourceManager.GetString("PTrap", Culture);

        internal static string RectangularDuctwork => ResourceManager.GetString("RectangularDuctwork", Culture);

        internal static string RoundDuctwork => ResourceManager.GetString("RoundDuctwork", Culture);

        internal static string ShapeChange => ResourceManager.GetString("ShapeChange", Culture);

        internal static string Standard => ResourceManager.GetString("Standard", Culture);

        internal static string Straight => ResourceManager.GetString("Straight", Culture);

        internal static string Structural => ResourceManager.GetString("Structural", Culture);

        internal static string Support => ResourceManager.GetString("Support", Culture);

        internal static string Tee => ResourceManager.GetString("Tee", Culture);

        internal static string Transition => ResourceManager.GetString("Transition", Culture);

        internal static string Valve => ResourceManager.GetString("Valve", Culture);

        internal static string Weld => ResourceManager.GetString("Weld", Culture);

        internal static string Wye => ResourceManager.GetString("Wye", Culture);
    }
}
