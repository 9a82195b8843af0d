using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using DevExpress.XtraGrid.Columns;
using alleBex.Core.Revit.SystemFamilies;
using alleBex.Core.Revit.SystemFamilies.Forms;

namespace alleBex
{
    /// <summary>
    /// Supplies one MEP curve category, its default columns and its configured type entries for
    /// placing system family types, as SystemFamilyTypePlacer does for ducts; the flex duct, pipe
    /// and flex pipe placers differ only in the category and the entries they read.
    /// </summary>
    internal abstract class SystemCategoryTypePlacer : PlaceSystemFamilyTypeDataBase
    {
        private readonly BuiltInCategory category;
        private readonly Func<SystemTypeConfiguration, SystemTypeDataEntry[]> typeEntries;
        private readonly List<GridColumn> columnsToUseValueStringOn = new List<GridColumn>();

        // The same system columns as the duct placer shows.
        private string[] defaultParameters =
        {
            $"{Core.Helpers.Strings.SYSTEM} {Core.Helpers.Strings.CLASSIFICATION}",
            $"{Core.Helpers.Strings.SYSTEM} {Core.Helpers.Strings.TYPE}",
            Core.Helpers.Strings.SYSTEM_NAME,
            Core.Helpers.Strings.SYSTEM_ABBREVIATION,
            Core.Helpers.Strings.SYSTEM_COLOR,
            Core.Helpers.Strings.DISPLAY_SYSTEM_NAME
        };

        protected SystemCategoryTypePlacer(BuiltInCategory category, Func<SystemTypeConfiguration, SystemTypeDataEntry[]> typeEntries)
        {
            this.category = category;
            this.typeEntries = typeEntries;
        }

        internal override BuiltInCategory[] Categories => new[] { category };

        /// <summary>
        /// The category's label; the placement form keys its tabs by this name, so each placer's
        /// name differs from the others'.
        /// </summary>
        internal override string SystemFamilyName => LabelUtils.GetLabelFor(category);

        internal override List<GridColumn> ColumnsToUseValueStringOn => columnsToUseValueStringOn;

        internal override SystemTypeDataEntry[] CreateTypeData(SystemTypeConfiguration systemTypeConfiguration) => typeEntries(systemTypeConfiguration);

        internal override string[] DefaultParameters { get => defaultParameters; set => defaultParameters = value; }
    }

    internal sealed class FlexDuctTypePlacer : SystemCategoryTypePlacer
    {
        public FlexDuctTypePlacer() : base(BuiltInCategory.OST_FlexDuctCurves, configuration => configuration.FlexDuctTypes)
        {
        }
    }

    internal sealed class PipeTypePlacer : SystemCategoryTypePlacer
    {
        public PipeTypePlacer() : base(BuiltInCategory.OST_PipeCurves, configuration => configuration.PipeTypes)
        {
        }
    }

    internal sealed class FlexPipeTypePlacer : SystemCategoryTypePlacer
    {
        public FlexPipeTypePlacer() : base(BuiltInCategory.OST_FlexPipeCurves, configuration => configuration.FlexPipeTypes)
        {
        }
    }
}
