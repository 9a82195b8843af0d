using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.SystemFamilies
{
    /// <summary>
    /// One system type of the library (reference project) as the configuration lists it: the
    /// type's name, the name shown for it, the group it is listed under and its system family.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SystemTypeDataEntry
    {
        /// <summary>
        /// An entry with nothing set.
        /// </summary>
        internal static SystemTypeDataEntry Empty { get; } = new SystemTypeDataEntry();

        /// <summary>
        /// The name of the type in the library; a loaded type of the same name stands for it.
        /// </summary>
        public string TypeName { get; set; }

        public string DisplayName { get; set; }

        public string Group { get; set; }

        public string FamilyName { get; set; }

        internal string GetName() => TypeName;
    }
}
