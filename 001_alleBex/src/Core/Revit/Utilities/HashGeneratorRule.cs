/*
 * Computes a short hash from the values an element exposes through a named export data profile and
 * writes it into a target parameter, optionally also on nested elements that match this rule.
 * UpdateElementHash finds the profile, collects the element's values into a table, flattens them
 * and passes them to GetElementHash, which formats each value, joins them, transforms the text and
 * cuts it to HashLength characters. StatusInfoHandler checks the settings for the change tracker,
 * and UpdateExecuteScope shows the profile's text as the rule description.
 */
#nullable disable
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;


namespace alleBex.Core.Revit.Utilities
{
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public partial class HashGeneratorRule : SelectionFilter.SelectionFilterUpdaterRule, IBatchableConfiguration, IStatusProvider
  {
    internal const int DefaultHashLength = 5;
    internal const int MaxHashLength = 25;
    internal const int NoPrecision = 0;
    internal const int DefaultPrecision = 10;
    /// <summary>
    /// Excluded from serialization; it is created in the constructor and feeds status text from
    /// StatusInfoHandler.
    /// </summary>
    [NonSerialized]
    private readonly ChangeTracker _statusInfo;

    public HashGeneratorRule()
    {
      _statusInfo = new ChangeTracker(NumericFormat.PropertiesInBatchMode, new Func<string>(StatusInfoHandler));
    }

    /// <summary>
    /// Shared instance with default settings, so ComputeHash uses HashLength 5 and Precision 10.
    /// </summary>
    private static readonly HashGeneratorRule _defaultInstance = new HashGeneratorRule();

    internal static HashGeneratorRule DefaultInstance => _defaultInstance;

    internal static string ComputeHash(IEnumerable<object> collection)
    {
      return DefaultInstance.GetElementHash(collection);
    }

    public string TargetParameter { get; set; }

    public string DataProfileName { get; set; }

    /// <summary>
    /// Returns null when RetryHelper.TryExecute reports failure, so callers can skip elements whose
    /// document lacks the profile.
    /// </summary>
    internal DataProfileDefinition FindDataProfile(Document document)
    {
      if (!RetryHelper.TryExecute(() =>
          {
            return Integration.API.GetProfileDefinition(document, DataProfileName, ProfileDirection.Export);
          }, out DataProfileDefinition result))
      { return null; }

      return result;
    }

    public bool PushToNested { get; set; } // Nested elements that match the rule get the hash too

    public int HashLength { get; set; } = DefaultHashLength;

    public int Precision { get; set; } = DefaultPrecision;

    public string Group { get; set; }

    public string SubGroup { get; set; }

    public ChangeTracker StatusInfo => _statusInfo;

    /// <summary>
    /// Returns the first failed check in the order shown, or null when all settings pass. The
    /// profile lookup is run only to surface its exception message as the status.
    /// </summary>
    private string StatusInfoHandler()
    {
      if (string.IsNullOrEmpty(Name))
      {
        return string.Format("{0} is required", GridColumnHelpers.ResolveColumnCaption(this, x => x.Name));
      }
      if (string.IsNullOrEmpty(TargetParameter))
      {
        return string.Format("{0} is required", GridColumnHelpers.ResolveColumnCaption(this, x => x.TargetParameter));
      }
      if (!NumericExtensions.IsBetween(HashLength, DefaultHashLength, MaxHashLength, true))
      {
        return string.Format("{0} must be between {1} and {2}",
          GridColumnHelpers.ResolveColumnCaption(this, x => x.HashLength), DefaultHashLength, MaxHashLength);
      }

      if (!NumericExtensions.IsBetween(Precision, NoPrecision, DefaultPrecision, true))
      {
        return string.Format("{0} must be between {1} and {2}",
          GridColumnHelpers.ResolveColumnCaption(this, x => x.Precision), NoPrecision, DefaultPrecision);
      }

      try
      {
        Integration.API.GetProfileDefinition(DocumentProvider.ActiveDocument, DataProfileName, ProfileDirection.Export);

      }
      catch (Exception ex)
      {
        return ex.Message;
      }

      return null;
    }

    internal void UpdateElementHash(Element ele)
    {
      // Invalid elements and documents without the profile are skipped without writing anything.
      if (!RevitExtensions2.IsValid(ele)) { return; }
      if (FindDataProfile(ele.Document)
        is not DataProfileDefinition profile)
      { return; }

      Logger2.Instance.LogInfo(string.Format("{0} <{1}> processing element <{2}>", nameof(HashGeneratorRule), Name, ele.Id));
      Document document = ele.Document;
      string profileName = profile.Name;
      var elements = new LinkedElementWrapper[] { new LinkedElementWrapper(ele) };
      DataTable data = Integration.API.CollectParameterValues(document, profileName, elements, null).ToDataTable("", false, document, profile.Name);

      if (data.Rows.Count == 0)
      {
        Logger2.Instance.LogDebug("No profile data found for the element");
        return;
      }

      var allValues = new List<object>();
      // The column named after the Element type is excluded from the hash. Values are added column
      // by column, so reordering columns changes the hash, and DBNull becomes null, which later
      // hashes as an empty string.
      foreach (var col in data.Columns.OfType<DataColumn>().Where(x => x.ColumnName != typeof(Element).FullName))
        allValues.AddRange(data.Rows.Cast<DataRow>().Select(row => row[col]).Select(value => value != DBNull.Value ? value : null));

      string hash = GetElementHash(allValues);
      Logger2.Instance.LogDebug("Generated hash: " + hash);

      // The element itself always receives the hash. Nested elements are added only when
      // PushToNested is set and they satisfy MatchesElement.
      IEnumerable<Element> collector = new[] { ele };
      if (PushToNested)
      {
        Logger2.Instance.LogDebug("Including nested elements");
        collector = collector.Concat(RevitExtensions2.GetNestedElements(ele, true, false).Where(nested => MatchesElement(nested)));
      }

      collector.ForEach(
        ele2 => RevitExtensions2.SetParameterValue(ele2, TargetParameter, hash, false, ParameterScope.Instance));
    }

    public string GetElementHash(IEnumerable<object> sourceValues, char plusReplacement = 'E', char slashReplacement = 'V')
    {
      var args = new List<string>();
      foreach (var item in sourceValues)
      {
        string value;
        // Only boxed doubles are rounded. With Precision 2, 3.14159 becomes "3.14". With Precision
        // 0, the cast truncates toward zero, so -2.7 becomes "-2". Other numeric types use their
        // plain ToString.
        if (item is double val)
        {
          if (Precision > 0)
            value = val.ToString($"F{Precision}");
          else
          {
            int int32 = (int)val;
            value = int32.ToString();
          }
        }
        else
          value = item?.ToString() ?? string.Empty;
        args.Add(value);
      }

      // Values are joined with newlines before the transform. Then '+' and '/' are replaced by the
      // given characters, 'E' and 'V' by default, and the result is cut to HashLength characters.
      return StringExtensions.Transform(string.Join(Environment.NewLine, args), "", "").Trim().Replace('+',
        plusReplacement).Replace('/', slashReplacement).Substring(0, HashLength);
    }

    public string GetBatchConfigurationTypeDisplay()
    {
      return new BatchTypeDisplay().ApplicableType;
    }

    /// <summary>
    /// Declares that this rule needs the data profile named by DataProfileName.
    /// </summary>
    public IEnumerable<(Type, string)> GetDependencies(IBatchableConfiguration[] candidates)
    {
      yield return (typeof(DataProfileDefinition), DataProfileName);
    }

    /// <summary>
    /// Sets Description to the profile's text, or to a hint when the active document has no such
    /// profile, before the base update runs.
    /// </summary>
    internal override void UpdateExecuteScope()
    {
      var rule = this;
      var profile = FindDataProfile(DocumentProvider.ActiveDocument);
      string profileData =
        profile == null ? "Not available, configure the rule accordingly" : profile.ToString();
      rule.Description = profileData;
      base.UpdateExecuteScope();
    }
  }
}
