using System.Collections.Generic;
using Autodesk.Revit.DB;
using DevExpress.XtraGrid.Columns;
using alleBex.Core.Revit.SystemFamilies;
using alleBex.Core.Revit.SystemFamilies.Forms;

namespace alleBex
{
    /// <summary>
    /// Supplies the flex pipes category, default columns and configured flex pipes type entries for placing
    /// system family types, as SystemFamilyTypePlacer does for ducts.
    /// </summary>
    internal sealed class FlexPipeTypePlacer : PlaceSystemFamilyTypeDataBase
    {
        private readonly BuiltInCategory[] categories;
        private readonly List<GridColumn> columnsToUseValueStringOn;
        private string[] defaultParameters;

        public FlexPipeTypePlacer()
        {
            categories = new BuiltInCategory[] { BuiltInCategory.OST_FlexPipeCurves };
            columnsToUseValueStringOn = new List<GridColumn>();

            // The same system columns as the duct placer shows.
            defaultParameters = new string[]
            {
                $"{Core.Helpers.Strings.SYSTEM} {Core.Helpers.Strings.CLASSIFICATION}",
                $"{Core.Helpers.Strings.SYSTEM} {Core.Helpers.Strings.TYPE}",
                Core.Helpers.Strings.SYSTEM_NAME,
                Core.Helpers.Strings.SYSTEM_ABBREVIATION,
                Core.Helpers.Strings.SYSTEM_COLOR,
                Core.Helpers.Strings.DISPLAY_SYSTEM_NAME
            };
        }

        internal override BuiltInCategory[] Categories => categories;

        /// <summary>
        /// The category's label; the placement form keys its tabs by this name, so each placer's
        /// name differs from the others'.
        /// </summary>
        internal override string SystemFamilyName => LabelUtils.GetLabelFor(BuiltInCategory.OST_FlexPipeCurves);

        internal override List<GridColumn> ColumnsToUseValueStringOn => columnsToUseValueStringOn;

        internal override SystemTypeDataEntry[] CreateTypeData(SystemTypeConfiguration systemTypeConfiguration)
        {
            return systemTypeConfiguration.FlexPipeTypes;
        }

        internal override string[] DefaultParameters { get => defaultParameters; set => defaultParameters = value; }
    }
}
