using System;

namespace alleBex.Core.Revit.Global
{
    /// <summary>
    /// Facts about the add-in's own assembly.
    /// </summary>
    internal static class AssemblyInformation
    {
        /// <summary>
        /// The assembly version as text: Version[majorMinorOnly: true] gives "major.minor", false
        /// gives all four parts.
        /// </summary>
        internal static VersionText Version { get; } = new VersionText(typeof(AssemblyInformation).Assembly.GetName().Version);

        internal sealed class VersionText
        {
            private readonly Version version;

            internal VersionText(Version version)
            {
                this.version = version ?? new Version(0, 0, 0, 0);
            }

            public string this[bool majorMinorOnly] => majorMinorOnly ? version.ToString(2) : version.ToString();
        }
    }
}
