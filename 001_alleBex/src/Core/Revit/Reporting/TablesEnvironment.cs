using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// Checks that the reporting tables of a document can be changed: the document is not
    /// read-only and their storage is not checked out by another user.
    /// </summary>
    internal sealed class TablesEnvironment
    {
        private readonly TablesConfigurationData configuration;

        internal TablesEnvironment(TablesConfigurationData configuration)
        {
            this.configuration = configuration;
        }

        internal bool IsValid(Document document, out string message)
        {
            message = null;
            if (document == null || document.IsReadOnly)
            {
                message = Labels.DocumentReadOnly;
                return false;
            }

            Element storage = RevitConfigurationExtensions.GetDataStorage(configuration, document);
            if (storage != null && !RevitExtensions2.TryGetCheckoutOwner(storage, out string owner, true))
            {
                message = string.Format(Labels.TablesCheckedOutFormat, owner);
                return false;
            }

            return true;
        }
    }
}
