/*
 * Serializable record that pairs a selection feature with its stored filter data string; null or
 * empty data makes CreateSelectionFilter build a default filter.
 */
using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.Settings;

[Serializable]
[EditorBrowsable(EditorBrowsableState.Never)]
public class FeatureSelectionInfo
{
    public SelectionConfigurationFeatures Feature { get; set; }

    public string SelectionFilterData { get; set; }
}
