/*
 * Wraps a Revit model updater whose behaviour comes from an UpdaterOptions object. The constructor
 * may register a warning failure definition and builds the updater id, and the other members drive
 * Revit's UpdaterRegistry. RequestExecution is the main entry: it checks every requirement,
 * registers the updater for one document or for all documents if it is not registered yet, and
 * then adds each configured trigger. CanExecute unregisters the updater when a requirement fails,
 * and RunSuspended disables it around an action.
 */
namespace alleBex;

using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

internal sealed partial class ExecutionFailureUpdater : IUpdater
{
    private readonly UpdaterOptions configuration;
    private readonly UpdaterId updaterId;

    // ReSharper disable once CollectionNeverUpdated.Local
    private static readonly Dictionary<Guid, HashSet<string>> executionErrorCount;

    private static readonly Setting<Dictionary<Guid, string>> responsibleProductNameLookup;

    // Instance Fields
    private FailureDefinitionId failureDefinitionId;

    public ExecutionFailureUpdater(UpdaterOptions options)
    {
        this.configuration = options;
        {
            // Register failure definition ID and severity if a failure id and description are configured

            if (!this.Configuration.FailureGuid.IsNullOrEmpty())
            {
                // A failure definition is created only when both FailureGuid and FailureMessage
                // are non-empty; FailureGuid must then parse as a Guid, or new Guid throws
                // FormatException.
                if (!this.Configuration.FailureMessage.IsNullOrEmpty())
                {
                    // Set failure definition id
                    this.FailureDefinitionId = new FailureDefinitionId(new Guid(this.Configuration.FailureGuid));

                    FailureDefinition.CreateFailureDefinition(this.FailureDefinitionId, FailureSeverity.Warning, this.Configuration.FailureMessage);
                }
            }
        }
        this.updaterId = new UpdaterId(UpdaterRegistry.AddInId, this.Configuration.Id);
    }

    static ExecutionFailureUpdater()
    {
        executionErrorCount = new Dictionary<Guid, HashSet<string>>();
        responsibleProductNameLookup = new Setting<Dictionary<Guid, string>>(StringResource.ReadString(3352), ResourceData.ReadInt32(836) != 0, ResourceData.ReadInt32(840) != 0, StringResource.ReadString(3425), null);
    }

    // Interface Events

    public event EventHandler<UpdaterData> Executed;

    // Interface Properties

    public UpdaterOptions Configuration => this.configuration;

    // Instance Properties
    private UpdaterId UpdaterId => this.updaterId;

    /// <summary>
    /// Reports whether Revit has the updater enabled, not whether it is registered; EnableUpdater,
    /// DisableUpdater and RunSuspended rely on this meaning.
    /// </summary>
    public bool IsRegistered => Autodesk.Revit.DB.UpdaterRegistry.IsUpdaterEnabled(this.GetUpdaterId());

    /// <summary>
    /// True once the updater is registered with Revit; RequestExecution checks it so it does not
    /// register and add triggers twice.
    /// </summary>
    public bool IsExecutionPending => Autodesk.Revit.DB.UpdaterRegistry.IsUpdaterRegistered(this.GetUpdaterId());

    public FailureDefinitionId FailureDefinitionId
    {
        get => this.failureDefinitionId;
        set => this.failureDefinitionId = value;
    }

    public bool CanExecute()
    {
        // All stops at the first predicate that returns false and returns true for an empty list,
        // so an updater built with no WithPredicate call can always execute.
        if (this.Configuration.Requirements.All(static f => f()))
            return true;
        this.CancelPending();
        return false;
    }

    private static Dictionary<Guid, HashSet<string>> ExecutionErrorCount => executionErrorCount;

    private string UpdaterName => this.Configuration.Name;

    // Static Properties
    private static Setting<Dictionary<Guid, string>> ResponsibleProductNameLookup => responsibleProductNameLookup;

    // Interface Methods

    public string GetAdditionalInformation() => this.Configuration.AdditionalInformation;

    public ChangePriority GetChangePriority() => this.Configuration.ChangePriority;

    public UpdaterId GetUpdaterId() => this.UpdaterId;

    public string GetUpdaterGuid() => this.GetUpdaterId().GetGUID().ToString();

    public string GetUpdaterName() => this.Configuration.Name;

    // Instance Methods
    public void RunSuspended(Action action)
    {
        // The enabled state is captured first so the finally block re-enables the updater only if
        // it was on, even when action throws; a null action just disables and re-enables.
        bool b = this.IsRegistered;
        try
        {
            this.DisableUpdater();
            action?.Invoke();
        }
        finally
        {
            if (b) this.EnableUpdater();
        }
    }

    public void EnableUpdater()
    {
        if (!this.IsRegistered)
            Autodesk.Revit.DB.UpdaterRegistry.EnableUpdater(this.GetUpdaterId());
    }

    public void DisableUpdater()
    {
        if (this.IsRegistered)
            Autodesk.Revit.DB.UpdaterRegistry.DisableUpdater(this.GetUpdaterId());
    }

    public void RequestExecution(Document document = null)
    {
        if (this.CanExecute())
        {
            if (!this.IsExecutionPending)
            {
                // Passing true registers the updater as optional; with a document the registration
                // covers only that document.
                if (document is not null)
                    Autodesk.Revit.DB.UpdaterRegistry.RegisterUpdater(this, document, true);
                else Autodesk.Revit.DB.UpdaterRegistry.RegisterUpdater(this, true);
                // Triggers are added only after registration, because Revit accepts triggers only
                // for a registered updater id.
                this.QueueExecution(document);
            }
        }
    }

    public void CancelPending()
    {
        if (this.IsExecutionPending)
            Autodesk.Revit.DB.UpdaterRegistry.UnregisterUpdater(this.GetUpdaterId());
    }

    public void QueueExecution(Document document = null)
    {
        this.Configuration.Triggers.ForEach(trigger =>
        {
            trigger.AddTrigger(this.UpdaterId, document);
        });
    }

    public void RemoveTrigger(Document document = null)
    {
        // With a document only that document's triggers are removed; without one every trigger of
        // this updater is removed.
        if (document is not null)
            Autodesk.Revit.DB.UpdaterRegistry.RemoveDocumentTriggers(this.GetUpdaterId(), document);
        else Autodesk.Revit.DB.UpdaterRegistry.RemoveAllTriggers(this.GetUpdaterId());
    }
}
