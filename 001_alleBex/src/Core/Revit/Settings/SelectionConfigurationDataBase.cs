/*
 * Base configuration data that keeps one FeatureSelectionInfo per selection feature and turns it
 * into an element filter. CreateSelectionFilter returns the chosen SelectionFilter through its out
 * parameter. It also wraps that filter's IsMet as a predicate inside an ElementSelectionFilter, so
 * both results test elements with the same filter instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Autodesk.Revit.DB;

using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex.Core.Revit.Settings;

[Serializable]
[EditorBrowsable(EditorBrowsableState.Never)]
public abstract class SelectionConfigurationDataBase : ConfigurationDataBase
{
    protected SelectionConfigurationDataBase()
    {
    }

    public FeatureSelectionInfo[] FeatureSelectionInfos { get; set; } = [];

    /// <summary>
    /// Evaluates to "SelectionConfigurationDataBaseIdTypes".
    /// </summary>
    internal override string RevitFieldName => nameof(SelectionConfigurationDataBase) + "IdTypes";

    internal ElementSelectionFilter CreateSelectionFilter(
      SelectionConfigurationFeatures feature,
      out SelectionFilter.SelectionFilter selectionFilter)
    {
      // Only the first entry for a feature is used, so any later duplicates have no effect; with
      // no match, the fallback text below is used instead.
      FeatureSelectionInfo selectionInfo = this.FeatureSelectionInfos.FirstOrDefault(info => info.Feature == feature);
      string filterData = selectionInfo != null ? selectionInfo.SelectionFilterData : StringHolder.Text;
      SelectionFilter.SelectionFilter filter;
      // With no stored data, a fresh filter is seeded from GetDefaultFeatureCategories; for
      // example, a feature other than Spooling gets an empty category list.
      if (StringExtensions.IsNullOrEmpty(filterData))
      {
        filter = new SelectionFilter.SelectionFilter();
        HolderIris.Call(filter, Slot033.Invoke());
        // The categories are passed as the integer values of their BuiltInCategory members.
        Planner.Call(filter, this.GetDefaultFeatureCategories(feature).Select(category => (int) category).ToArray());
      }
      else
        filter = FilterLookup.Invoke(filterData);
      selectionFilter = filter;
      Predicate<Element>[] predicates = new Predicate<Element>[ResourceData.ReadInt32(43440)];
      predicates[ResourceData.ReadInt32(43444)] = new Predicate<Element>(selectionFilter.IsMet);
      return new ElementSelectionFilter(predicates);
    }

    /// <summary>
    /// Only Spooling (the feature of the mechanical commodities) has default categories; every other feature gets an empty sequence
    /// unless a subclass overrides this.
    /// </summary>
    protected internal virtual IEnumerable<BuiltInCategory> GetDefaultFeatureCategories(
      SelectionConfigurationFeatures selectionConfigurationFeature)
    {
      return selectionConfigurationFeature == SelectionConfigurationFeatures.Spooling ? CommodityUtils.GetEditableCommodityCategories(isStandardEditingAllowed: true, isUserScheduleEditingAllowed: true) : Array.Empty<BuiltInCategory>();
    }
}
