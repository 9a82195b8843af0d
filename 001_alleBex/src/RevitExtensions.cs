using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    /// <summary>
    /// Provides extension methods for <see cref="Element"/> and <see cref="Curve"/>.
    /// </summary>
    internal static class RevitExtensions
    {
        /// <summary>
        /// The values are in feet, Revit's internal length unit. 2" = 2/12 ≈ 0.1667 ft, 4" = 4/12 ≈
        /// 0.3333 ft, 1.5" = 1.5/12 = 0.125 ft. Several names share the same value.
        /// </summary>
        internal const double TwoInchesInFeet = 0.16666666666666666;
        public const double TwoInchesClearance = 0.16666666666666666;
        public const double FourInchesInFeet = 0.3333333333333333;
        public const double TwoInchesMinimum = 0.16666666666666666;
        public const double OneAndHalfInchesInFeet = 0.125;
        public const double FourInchesMaximum = 0.3333333333333333;

        /// <summary>
        /// The version of the running Revit, as the EULA acceptances record it (one for each
        /// version); null before Revit has handed over its UI application.
        /// </summary>
        internal static string CurrentVersion => alleBex.Core.Revit.Framework.ApplicationBase.UIApplication?.Application.VersionName;

        /// <summary>
        /// Determines whether the element is a family instance of the hanger category.
        /// </summary>
        /// <param name="element">The element to evaluate.</param>
        /// <returns><c>true</c> for a hanger family instance; otherwise <c>false</c>.</returns>
        internal static bool IsHangerFamilyInstance(this Element element)
        {
            var hangerSymbol = element as FamilyInstance;

            // The element must be a FamilyInstance and its built-in category must match a stored
            // integer id. A null element gives false here.
            return hangerSymbol != null && (int)RevitExtensions2.GetBuiltInCategory(hangerSymbol) == ResourceData.ReadInt32(39256);
        }

        /// <summary>
        /// Points along the curve.
        /// </summary>
        internal static IList<XYZ> GetCurvePoints(this Curve curve)
        {
            // Tessellate returns approximating points that include both curve ends. For a line
            // that is just its two endpoints.
            return curve.Tessellate();
        }
    }
}
