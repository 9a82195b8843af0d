using System;
using static alleBex.Core.Revit.LorbenixApi.Responses;

namespace alleBex.Core.Revit.LorbenixApi
{
    /// <summary>
    /// The cloud service's projects, looked up one by one.
    /// </summary>
    internal static class LorbenixProjects
    {
        /// <summary>
        /// The service's name, as messages and usage records name it.
        /// </summary>
        internal static string ServiceName => "Lorbenix";

        /// <summary>
        /// The project with the given id; throws when it cannot be read.
        /// </summary>
        internal static Project Retrieve(string projectId) => LorbenixClient.GetProject(projectId) ?? throw new InvalidOperationException(projectId);

        /// <summary>
        /// Gives whether the project with the given id could be read, and the project.
        /// </summary>
        internal static bool TryRetrieve(string projectId, out Project project)
        {
            try
            {
                project = Retrieve(projectId);
                return true;
            }
            catch (Exception)
            {
                project = null;
                return false;
            }
        }
    }
}
