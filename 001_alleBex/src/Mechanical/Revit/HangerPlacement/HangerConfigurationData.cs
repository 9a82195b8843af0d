using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex.Core.Revit.Framework;
using alleBex.Mechanical.Revit.HangerPlacement.Forms;

namespace alleBex.Mechanical.Revit.HangerPlacement
{
    /// <summary>
    /// The hanger configuration of a document: the hanger specifications (which hanger to place,
    /// and how far apart, for each service, material, cut type and size), the rod embeds, and the
    /// clash options of the hanger placement.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class HangerConfigurationData : ConfigurationDataBase
    {
        /// <summary>
        /// Keyed to saved model data, so this GUID must stay fixed across releases.
        /// </summary>
        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal override Guid RevitStorageSchemaGuid => new Guid("4f0b6c1e-8d2a-4e53-9b77-3a1c5e9d2f60");

        internal override string RevitFieldName => "Data";

        /// <summary>
        /// The defaults hold no specifications and no rod embeds.
        /// </summary>
        internal override string DefaultConfigurationData => new HangerConfigurationData().SerializedData;

        internal override ICommandInfo GetCommandInfo() => new HangerConfiguration();

        /// <summary>
        /// The hanger specifications, starting empty, never null.
        /// </summary>
        public HangerSpecificationData[] HangerSpecification { get; set; } = Array.Empty<HangerSpecificationData>();

        /// <summary>
        /// The rod embeds, starting empty, never null.
        /// </summary>
        public RodEmbedData[] RodEmbed { get; set; } = Array.Empty<RodEmbedData>();

        /// <summary>
        /// Rectangular parts are sized by their half perimeter (width plus depth) instead of their
        /// larger side.
        /// </summary>
        public bool UseHalfPerimiter { get; set; }

        /// <summary>
        /// Placed hangers are tested against the model and moved back while they collide.
        /// </summary>
        public bool CollisionAdjustmentEnabled { get; set; }

        /// <summary>
        /// Hangers that still collide after the adjustment are highlighted.
        /// </summary>
        public bool CollisionAdjustmentHighlight { get; set; }

        /// <summary>
        /// The step (in feet) a colliding hanger is moved back by.
        /// </summary>
        public double CollisionAdjustmentInterval { get; set; }

        /// <summary>
        /// The farthest (in feet) a colliding hanger is moved back.
        /// </summary>
        public double CollisionAdjustmentMaximum { get; set; }

        /// <summary>
        /// The spacing (in feet) of the points sampled along a hanger for the collision test.
        /// </summary>
        public double CollisionAdjustTolerance { get; set; }

        /// <summary>
        /// Names of categories, families or types that never count as a collision.
        /// </summary>
        public string[] IgnoresList { get; set; } = Array.Empty<string>();

        /// <summary>
        /// The deck types of the rod embeds are read from the model itself.
        /// </summary>
        public bool IncludePrimaryModelAsSource { get; set; } = true;

        /// <summary>
        /// The linked models the deck types of the rod embeds are read from.
        /// </summary>
        public string[] SelectedLinkedModelNames { get; set; } = Array.Empty<string>();

        /// <summary>
        /// Converts between a stored value and the text shown for it. A missing stored value is
        /// shown as the catch-all text (it matches any value); shown text that is blank or the
        /// catch-all text is stored as null.
        /// </summary>
        internal static string ToNullIfWhiteSpace(string value, bool forDisplay)
        {
            string catchAll = HangerResources.ConfigurationCatchAllValueText;
            if (forDisplay)
            {
                return string.IsNullOrWhiteSpace(value) ? catchAll : value;
            }
            if (string.IsNullOrWhiteSpace(value) || (!string.IsNullOrEmpty(catchAll) && value == catchAll))
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Converts a stored deck type to the name shown for it, or, with fromDisplay set, a shown
        /// name back to the stored deck type. A missing deck type matches any deck.
        /// </summary>
        internal static string DeckTypeToUINameConversion(string value, bool fromDisplay = false)
        {
            return ToNullIfWhiteSpace(value, !fromDisplay);
        }

        /// <summary>
        /// The family names of the configured rod embeds.
        /// </summary>
        internal HashSet<string> GetConfigurationIds()
        {
            return new HashSet<string>((RodEmbed ?? Array.Empty<RodEmbedData>())
                .Select(rodEmbed => rodEmbed.FamilyName)
                .Where(name => !string.IsNullOrEmpty(name)));
        }

        /// <summary>
        /// The type names of the configured rod embeds, which name the dimensions placed with them.
        /// </summary>
        internal HashSet<string> GetDimensionNames()
        {
            return new HashSet<string>((RodEmbed ?? Array.Empty<RodEmbedData>())
                .Select(rodEmbed => rodEmbed.FamilyTypeName)
                .Where(name => !string.IsNullOrEmpty(name)));
        }

        /// <summary>
        /// The size a part is matched against the specifications by, in feet: the diameter of a
        /// round part; for a rectangular part the larger side, or width plus depth when
        /// <see cref="UseHalfPerimiter"/> is set.
        /// </summary>
        internal double GetPartSize(FabricationPart part)
        {
            if (part == null)
            {
                return 0.0;
            }
            if (part.Diameter > 0.0)
            {
                return part.Diameter;
            }
            double[] sides = ParseSides(part.Size);
            if (sides.Length == 0)
            {
                return 0.0;
            }
            return UseHalfPerimiter ? sides.Take(2).Sum() : sides.Max();
        }

        /// <summary>
        /// The specification for a part: one whose service, material and cut type match (a
        /// missing service or material matches any) and whose size is the smallest that is not
        /// below the part's size. A specification naming the service or material wins over a
        /// catch-all one. Null when none fits.
        /// </summary>
        internal HangerSpecificationData GetHangerSpecification(string materialName, string serviceName, PartCutType cutType, double size)
        {
            return (HangerSpecification ?? Array.Empty<HangerSpecificationData>())
                .Where(specification => specification != null && specification.PartCutTypeIndex.Equals(cutType))
                .Where(specification => specification.ServiceName == null || string.Equals(specification.ServiceName, serviceName, StringComparison.OrdinalIgnoreCase))
                .Where(specification => specification.MaterialName == null || string.Equals(specification.MaterialName, materialName, StringComparison.OrdinalIgnoreCase))
                .Where(specification => specification.Size >= size || NumericExtensions.IsAlmostEqual(specification.Size, size, null))
                .OrderBy(specification => specification.Size)
                .ThenBy(specification => specification.ServiceName == null ? 1 : 0)
                .ThenBy(specification => specification.MaterialName == null ? 1 : 0)
                .FirstOrDefault();
        }

        /// <summary>
        /// Whether an element counts as a collision for a hanger: any element whose category,
        /// family or type name is not in <see cref="IgnoresList"/>.
        /// </summary>
        internal bool IsObstruction(Element element)
        {
            if (element == null)
            {
                return false;
            }
            string[] names =
            {
                element.Category?.Name,
                (element as FamilyInstance)?.Symbol?.FamilyName,
                element.Name,
            };
            return !(IgnoresList ?? Array.Empty<string>())
                .Where(ignored => !string.IsNullOrWhiteSpace(ignored))
                .Any(ignored => names.Any(name => string.Equals(name, ignored.Trim(), StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// The side lengths (in feet) a fabrication size text such as 12"x8" names, in inches.
        /// </summary>
        private static double[] ParseSides(string size)
        {
            if (string.IsNullOrWhiteSpace(size))
            {
                return Array.Empty<double>();
            }
            return size.Split(new[] { 'x', 'X', '*' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(side => side.Trim().TrimEnd('"', '\'', 'ø').Trim())
                .Select(side => double.TryParse(side, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double inches) ? inches / 12.0 : double.NaN)
                .Where(side => !double.IsNaN(side))
                .ToArray();
        }
    }
}
