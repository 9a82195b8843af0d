#region Namespaces
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Markup;
#endregion

namespace alleBex.Core.Revit.Settings
{
  /// <summary>
  /// Provides conmmon interface for serializable configurations processed via batch
  /// task processing framework.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public interface IBatchableConfiguration
  {
    /// <summary>
    /// Batchable configuration report name.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Batchable configuration report description.
    /// </summary>
    string Description { get; }

    /// <summary>
    /// Batchable configuration report grouping name.
    /// </summary>
    string Group { get; }

    /// <summary>
    /// Batchable configuration report subgroup name.
    /// </summary>
    string SubGroup { get; }

    /// <summary>
    /// Gets batchable configuration object display as string.
    /// </summary>
    string GetBatchConfigurationTypeDisplay();

    /// <summary>
    /// Gets (option) collection of dependencies.
    /// </summary>
    IEnumerable<(Type type, string key)> GetDependencies(IBatchableConfiguration[] candidates);
  }
}
