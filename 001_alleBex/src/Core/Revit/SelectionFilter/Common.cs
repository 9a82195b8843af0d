using System;
using System.IO;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// What the selection filter module shares with other programs: the configuration file is
    /// named to them through an environment variable, once a schema is set for it.
    /// </summary>
    internal static class Common
    {
        /// <summary>
        /// The schema the exported configuration follows; none (empty) until it is set, and
        /// nothing is exported before that.
        /// </summary>
        internal static Guid SchemaGuid { get; set; } = Guid.Empty;

        /// <summary>
        /// The environment variable that names the configuration file to other programs.
        /// </summary>
        internal static string ConfigFileEnvironmentVariableName { get; set; }

        internal static string CombinePaths(params string[] paths) => Path.Combine(paths);
    }
}
