using System;

namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// The base of the rules a test command runs against a picked element (the PowerShell test
    /// rule); each kind of rule adds the settings it runs with.
    /// </summary>
    [Serializable, System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public abstract class TestRuleBase
    {
    }
}
