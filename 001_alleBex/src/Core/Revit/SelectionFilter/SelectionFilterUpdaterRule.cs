using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

#nullable disable
namespace alleBex.Core.Revit.SelectionFilter
{
  /// <summary>
  /// <para>Represents an updating rule that applies to the elements matched by its <see cref="P:alleBex.Core.Revit.SelectionFilter.SelectionFilterUpdaterRule.SelectionFilter" />.</para>
  /// <para>Inherit from this class to create different updating rules</para>
  /// </summary>
  [Serializable]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public abstract class SelectionFilterUpdaterRule
  {
    /// <summary>
    /// <para>Created an instance of <see cref="T:alleBex.Core.Revit.SelectionFilter.SelectionFilterUpdaterRule" />.</para>
    /// </summary>
    protected SelectionFilterUpdaterRule()
    {
    }

    /// <summary>
    /// <para>The name of the updating rule.</para>
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Each rule type reports the identifier of the updater that runs it; subclasses override this
    /// to supply their own.
    /// </summary>
    internal virtual int GetUpdaterId()
    {
      return ResourceData.ReadInt32(4700);
    }

    /// <summary>
    /// <para>The rank of the updating rule.</para>
    /// </summary>
    public int Rank { get; set; }

    /// <summary>
    /// <para>An optional description of what the rule does and why.</para>
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// <para>The description information that gets displayed in the UI.</para>
    /// </summary>
    [XmlIgnore]
    public string DescriptionDisplay
    {
      get
      {
        // A null description stays null here and is shown as an empty string, so the UI never
        // receives null.
        string result = this.Description;
        if (result is not null)
          result = StringExtensions.JoinNonEmpty(result, LineSeparatorProvider.GetSeparator());
        return result ?? "";
      }
      // The display text is written straight back to Description without undoing the separator
      // joining done by the getter.
      set => this.Description = value;
    }

    /// <summary>
    /// <para>The event the rule will get executed on.</para>
    /// </summary>
    public ExecuteOn ExecuteOnEvent { get; set; }

    /// <summary>
    /// <para>An indicator that controls whether or not the rule will be executed.</para>
    /// </summary>
    public bool IsEnabled { get; set; }

    /// <summary>
    /// <para>The filter used to determine if an element applies to the <see cref="T:alleBex.Core.Revit.SelectionFilter.SelectionFilterUpdaterRule" />, stored as a <see cref="P:alleBex.Core.Revit.SelectionFilter.SelectionFilterUpdaterRule.SelectionFilterData" /> XML string.</para>
    /// </summary>
    [XmlIgnore]
    public SelectionFilter SelectionFilter
    {
      get
      {
        // A null or empty filter string means the rule has no filter, and the property then yields
        // null.
        return !StringExtensions.IsNullOrEmpty(this.SelectionFilterData) ? FilterLookup.FromXMLString(this.SelectionFilterData) : null;
      }
      // Assigning null stores StringHolder.Text rather than null, so the getter only returns null
      // again if that text is empty.
      set => this.SelectionFilterData = value is null ? StringHolder.Text : value.ToXML();
    }

    /// <summary>
    /// <para>The <see cref="P:alleBex.Core.Revit.SelectionFilter.SelectionFilterUpdaterRule.SelectionFilter" /> serialized to an XML <see cref="T:System.String" />.</para>
    /// </summary>
    public string SelectionFilterData { get; set; }

    /// <summary>
    /// A rule without a filter matches no element, so IsMet is only called when a filter exists.
    /// </summary>
    internal bool MatchesElement(Autodesk.Revit.DB.Element element)
    {
      SelectionFilter selectionFilter = this.SelectionFilter;
      return !(selectionFilter is null) && selectionFilter.IsMet(element);
    }

    internal HashSet<BuiltInCategory> ExecuteOnCategories { get; private set; }

    internal SelectionFilter ExecuteSelectionFilter { get; private set; }

    /// <summary>
    /// The filter and its category set are computed once here, so later checks do not parse the XML
    /// again. Call this again after SelectionFilterData changes, or the cached scope stays stale.
    /// </summary>
    internal virtual void UpdateExecuteScope()
    {
      ExecuteSelectionFilter = this.SelectionFilter;
      // The categories come from the instance just stored above; a rule without a filter gets an
      // empty category set.
      ExecuteOnCategories = ExecuteSelectionFilter is null ? new HashSet<BuiltInCategory>() : EnumerableExtensions.ToHashSet<BuiltInCategory>(ExecuteSelectionFilter.GetCategories());
    }
  }
}
