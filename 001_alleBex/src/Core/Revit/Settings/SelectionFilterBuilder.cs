using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Selection;

namespace alleBex.Core.Revit.Settings
{
    /// <summary>
    /// Builds a fresh selection filter over a fixed category scope, the way a selection
    /// configuration seeds a feature that has no stored filter.
    /// </summary>
    internal sealed class SelectionFilterBuilder
    {
        internal SelectionFilterBuilder(IEnumerable<BuiltInCategory> categories, SelectionConfigurationModes mode)
        {
            Categories = (categories ?? Enumerable.Empty<BuiltInCategory>()).ToArray();
            Mode = mode;
        }

        internal BuiltInCategory[] Categories { get; }

        internal SelectionConfigurationModes Mode { get; }

        /// <summary>
        /// A filter of the feature over the scope's categories (kept in its row when built for a
        /// row), and the element filter that applies it.
        /// </summary>
        internal ElementSelectionFilter BuildConfiguration(SelectionConfigurationFeatures feature, out SelectionFilter.SelectionFilter selectionFilter)
        {
            selectionFilter = new SelectionFilter.SelectionFilter
            {
                Name = SelectionFilter.SelectionFilter.CustomName,
                Group = feature.ToString(),
                CategoryIds = Array.ConvertAll(Categories, category => (long)category),
                IsEmbedded = Mode == SelectionConfigurationModes.Row
            };
            return new ElementSelectionFilter(new Predicate<Element>[] { selectionFilter.IsMet });
        }
    }
}
