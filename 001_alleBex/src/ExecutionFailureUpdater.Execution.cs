namespace alleBex;

using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;

internal sealed partial class ExecutionFailureUpdater
{
    /// <summary>
    /// Revit calls this when elements that one of the triggers watches have changed: the
    /// subscribers of Executed run with the change data. The updater does not run when it is
    /// licence protected and no valid licence is found, when the document is a family document
    /// and the updater does not fire on those, or when it runs for one product only and another
    /// product has taken it. An exception of a subscriber is logged and counted once per message;
    /// it is rethrown to Revit unless the exception handler takes it.
    /// </summary>
    public void Execute(UpdaterData data)
    {
        Document document = data.GetDocument();
        if (this.Configuration.IsLicenseProtected && !LicenseClient.HasValidLicense())
            return;
        if (document != null && document.IsFamilyDocument && !this.Configuration.FireOnFamilyDocuments)
            return;
        if (this.Configuration.SingleProductOnlyExecution && !this.IsResponsibleProduct())
            return;
        try
        {
            this.Executed?.Invoke(this, data);
        }
        catch (Exception exception)
        {
            Guid updaterGuid = this.Configuration.Id;
            if (!ExecutionErrorCount.TryGetValue(updaterGuid, out HashSet<string> messages))
            {
                messages = new HashSet<string>();
                ExecutionErrorCount[updaterGuid] = messages;
            }
            // The same failure is logged once per session, not on every change.
            if (messages.Add(exception.Message))
                Logger2.Instance.LogError(exception);
            Func<Exception, bool> handler = this.Configuration.CustomExceptionHandler;
            if (handler == null || !handler(exception))
                throw;
        }
    }

    /// <summary>
    /// The first product that runs an updater with this id takes it; the updater runs only for
    /// that product.
    /// </summary>
    private bool IsResponsibleProduct()
    {
        Dictionary<Guid, string> lookup = ResponsibleProductNameLookup.Value;
        if (lookup == null)
        {
            lookup = new Dictionary<Guid, string>();
            ResponsibleProductNameLookup.Value = lookup;
        }
        string productName = ApplicationBase.CurrentProductName;
        if (!lookup.TryGetValue(this.Configuration.Id, out string responsibleProduct))
        {
            lookup[this.Configuration.Id] = productName;
            return true;
        }
        return responsibleProduct == productName;
    }
}
