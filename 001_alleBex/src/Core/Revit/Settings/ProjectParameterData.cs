/*
 * Holds one project parameter's name and two visibility flags, and reports its own validity
 * through a ChangeTracker created in the constructor.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Xml.Serialization;

using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Settings;

[EditorBrowsable(EditorBrowsableState.Never)]
public class ProjectParameterData : IStatusProvider
{
    [NonSerialized]
    private readonly ChangeTracker statusInfo;

    public ProjectParameterData()
    {
      // The tracker gets Validate as a callback, which returns null when ParameterName is set and
      // otherwise a message that includes the ParameterName column caption.
      this.statusInfo = new ChangeTracker(false, new Func<string>(this.Validate));
    }

    public string ParameterName { get; set; }

    public bool ShowInSpoolManager { get; set; }

    /// <summary>
    /// XML serialization reads and writes this flag under the element name ShowInKitManager rather
    /// than the property name.
    /// </summary>
    [XmlElement(ElementName = "ShowInKitManager")]
    public bool ShowInLocationBreakdown { get; set; }

    public ChangeTracker StatusInfo => this.statusInfo;

    private string Validate()
    {
      return !StringExtensions.IsNullOrEmpty(this.ParameterName) ? null : Lahar.Invoke(Echo.Invoke(), GridColumnHelpers.ResolveColumnCaption<ProjectParameterData, string>(this, parameter => parameter.ParameterName));
    }
}
