namespace alleBex
{
    /// <summary>
    /// Reads the locations of a cloud project through the service client.
    /// </summary>
    internal static class LocationsService
    {
        /// <summary>
        /// Every location of the project with the given id, read page by page. A failed request
        /// throws; with the service offline there are none.
        /// </summary>
        internal static ExporterBase.Location[] GetLocations(string projectId)
        {
            return ApiClient.FetchAllPages<LocationPage, ExporterBase.Location>(string.Concat(ApiClient.ServiceUrl, Core.Revit.LorbenixApi.LorbenixClient.ProjectsPath, projectId, Properties.Resources.GetString("LocationsPath")), page => page.data ?? new ExporterBase.Location[0]);
        }

        private sealed class LocationPage : Lorbenix.Common.Responses.PagedDataBase
        {
            public ExporterBase.Location[] data { get; set; }
        }
    }
}
