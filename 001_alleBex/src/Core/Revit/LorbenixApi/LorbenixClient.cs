using System.Collections.Generic;
using System.Linq;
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
        private const int PageSize = 100;

        /// <summary>
        /// The service's path of the projects, read by name from the add-in's resources: the path is
        /// hidden data that is not part of this build, so it reads as empty.
        /// </summary>
        internal static string ProjectsPath => global::alleBex.Properties.Resources.GetString(nameof(ProjectsPath));

        /// <summary>
        /// Every project of the signed-in account. A failed request throws.
        /// </summary>
        internal static Project[] GetProjects()
        {
            List<Project> projects = new List<Project>();
            while (true)
            {
                using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, string.Format("{0}{1}?skip={2}&take={3}", ApiClient.ServiceUrl, ProjectsPath, projects.Count, PageSize)))
                {
                    request.LogRequest();
                    Projects page = JsonConvert.DeserializeObject<Projects>(request.ReadContent());
                    Project[] received = page?.data?.ToArray() ?? new Project[0];
                    projects.AddRange(received);
                    if (received.Length == 0 || projects.Count >= page.entireCount)
                    {
                        return projects.ToArray();
                    }
                }
            }
        }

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
    }
}
