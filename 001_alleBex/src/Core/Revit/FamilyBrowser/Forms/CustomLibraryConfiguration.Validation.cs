namespace alleBex.Core.Revit.FamilyBrowser.Forms
{
    internal sealed partial class CustomLibraryConfiguration
    {
        /// <summary>
        /// Starts following the changes of the form with the tracker.
        /// </summary>
        private void OnValidateForm(FormDirtyTracker tracker) => DirtyTracker = tracker;
    }
}
