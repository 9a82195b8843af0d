using System.Net.Http;
using Newtonsoft.Json;
using static alleBex.Core.Revit.LorbenixApi.Responses;

namespace alleBex.Core.Revit.LorbenixApi
{
    /// <summary>
    /// Reads the cloud service's projects through the service client (its address, token and
    /// HTTP client), page by page.
    /// </summary>
    internal static class LorbenixClient
    {
        /// <summary>
        /// The service's path of the projects, read by name from the add-in's resources: the path is
        /// hidden data that is not part of this build, so it reads as empty.
        /// </summary>
        internal static string ProjectsPath => global::alleBex.Properties.Resources.GetString(nameof(ProjectsPath));

        /// <summary>
        /// Every project of the signed-in account, read page by page by the service client. A
        /// failed request throws; with the service offline there are none.
        /// </summary>
        internal static Project[] GetProjects() =>
            ApiClient.FetchAllPages<ProjectPage, Project>(string.Concat(ApiClient.ServiceUrl, ProjectsPath), page => page.data ?? new Project[0]);

        /// <summary>
        /// The project with the given id.
        /// </summary>
        internal static Project GetProject(string projectId)
        {
            using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, string.Concat(ApiClient.ServiceUrl, ProjectsPath, projectId)))
            {
                request.LogRequest();
                return JsonConvert.DeserializeObject<Project>(request.ReadContent());
            }
        }

        private sealed class ProjectPage : global::alleBex.Lorbenix.Common.Responses.PagedDataBase
        {
            public Project[] data { get; set; }
        }
    }
}
