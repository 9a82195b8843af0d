using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// The base of the configuration rows that show the values of a data profile (the properties
    /// panel's profiles).
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ProfileDataBase
    {
    }
}
