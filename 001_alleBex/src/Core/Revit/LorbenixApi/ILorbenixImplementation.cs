using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.LorbenixApi
{
    /// <summary>
    /// One part of the sync with the cloud service that the project dashboard runs: it builds its
    /// table from the chosen cloud project and keeps it in the document.
    /// </summary>
    internal interface ILorbenixImplementation
    {
        /// <summary>
        /// What the part syncs, as the confirmation lists it and the steps are ordered by.
        /// </summary>
        string Description { get; }

        string Name { get; }

        /// <summary>
        /// The name the progress shows while this part runs.
        /// </summary>
        string GetDisplayName();

        /// <summary>
        /// Builds this part's table from the cloud project with the given id and keeps it in the
        /// document.
        /// </summary>
        void BuildMaterialsTable(Document document, string projectId);
    }

    /// <summary>
    /// A part of the sync that brings the cloud project's locations; it runs only when the
    /// dashboard's locations box is checked.
    /// </summary>
    internal interface ILocationsImplementation : ILorbenixImplementation
    {
    }

    /// <summary>
    /// A part of the sync that maps the cloud project's locations onto the model's location
    /// instances; it runs only when the dashboard's locations box is checked.
    /// </summary>
    internal interface IRevitLocationsImplementation : ILorbenixImplementation
    {
    }
}
