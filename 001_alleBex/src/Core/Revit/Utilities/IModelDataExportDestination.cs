namespace alleBex.Core.Revit.Utilities
{
  #region Namespaces
using System.Windows.Forms;
using Autodesk.Revit.DB;
using View = Autodesk.Revit.DB.View;
#endregion

  /// <summary>
  ///   Represents ModelData publish destination provider.
  /// </summary>
  public interface IModelDataExportDestination
  {
    /// <summary>
    /// Identifies this destination among providers, separate from the display Name.
    /// </summary>
    string Id { get; }

    /// <summary>
    ///   Provides descriptive name of the destination.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Lets the user pick a location with owner as dialog parent; existingLocation is the current
    /// value to start from.
    /// </summary>
    string GetLocation(IWin32Window owner, Document document, string existingLocation);

    /// <summary>
    /// Returns display text for a location and reports a problem through errorMessage.
    /// </summary>
    string GetLocationDisplay(Document document, string location, out string errorMessage);

    /// <summary>
    ///   Initializes output destination prior to publish operation initialization (start).
    /// </summary>
    /// <param name="document">Reference to Revit document.</param>
    /// <param name="location">Destination location.</param>
    /// <param name="message">Reference to string to hold authors message.</param>
    /// <returns>Value indicating whether the destination has been successfully initialized.</returns>
    bool InitializePublish(Document document, string location, ref string message);

    /// <summary>
    ///   Finalizes output once all publish operations completed.
    /// </summary>
    /// <param name="document">Reference to Revit document.</param>
    /// <param name="message">Reference to string to hold authors message.</param>
    void FinalizePublish(Document document, ref string message);

    /// <summary>
    /// Tells callers whether the view hooks below apply for every export format.
    /// </summary>
    bool ModifiesViewForAllExporters { get; }

    /// <summary>
    /// The kind of output the destination keeps: an Excel destination is completed
    /// (FinalizePublish) once all files are published.
    /// </summary>
    ModelDataType ModelDataType { get; }

    /// <summary>
    /// Runs on a view before data is generated; exportFormat may be null, and false with message
    /// reports failure.
    /// </summary>
    bool ModifyViewBeforeGeneration(Document document, View view, API.ModelDataExportFormat? exportFormat,
      ref string message);

    /// <summary>
    /// Runs on a view after publishing, with the same nullable format and message convention as the
    /// hook before generation.
    /// </summary>
    bool ModifyViewAfterPublish(Document document, View view, API.ModelDataExportFormat? exportFormat, ref string message);

    /// <summary>
    ///   Publishes generated data file.
    /// </summary>
    /// <param name="document">Reference to Revit document.</param>
    /// <param name="uniqueId">Unique id of data being exported.</param>
    /// <param name="location">Destination to which generated data will be exported.</param>
    /// <param name="file">Full path to data set to be published.</param>
    /// <param name="message">Reference to string to hold authors message.</param>
    /// <returns>True, if entry for published data was updated successfully; otherwise false.</returns>
    bool PublishFile(Document document, string uniqueId, string location, string file, ref string message);
  }
}
