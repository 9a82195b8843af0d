/*
 * Fluent builder that fills one UpdaterOptions object: each method sets or appends one option and
 * returns the same builder, and Build turns the options into an ExecutionFailureUpdater and
 * registers it. Triggers and predicates accumulate across calls; other setters replace earlier
 * values.
 */
namespace alleBex;

using System;
using System.Collections.Generic;
using System.Globalization;
using Autodesk.Revit.DB;

// Factory/Builder

internal sealed class UpdaterBuilder
{
    private readonly UpdaterOptions configuration;

    public UpdaterBuilder() => this.configuration = new UpdaterOptions();

    private UpdaterOptions Configuration => this.configuration;

    public UpdaterBuilder WithName(string name)
    {
        this.Configuration.Name = name;
        return this;
    }

    public UpdaterBuilder WithChangePriority(ChangePriority changePriority)
    {
        this.Configuration.ChangePriority = changePriority;
        return this;
    }

    public UpdaterBuilder WithUpdaterId(string updaterId)
    {
        // Throws FormatException when updaterId is not a valid Guid string.
        this.Configuration.Id = new Guid(updaterId);
        return this;
    }

    public UpdaterBuilder WithAdditionalInformation(string additionalInformation)
    {
        this.Configuration.AdditionalInformation = string.Format(CultureInfo.InvariantCulture, StringResource.ReadString(1962), additionalInformation);
        return this;
    }

    public UpdaterBuilder WithTriggers(IEnumerable<UpdaterTrigger> triggers)
    {
        this.Configuration.Triggers.AddRange(triggers);
        return this;
    }

    public UpdaterBuilder WithTrigger(UpdaterTrigger trigger)
    {
        this.Configuration.Triggers.Add(trigger);
        return this;
    }

    /// <summary>
    /// With inverted true the ElementClassFilter matches elements not of class TElement; filter and
    /// change type form one appended trigger.
    /// </summary>
    public UpdaterBuilder WithChangeType<TElement>(ChangeType changeType, bool inverted = false) => this.
        WithTrigger(new UpdaterTrigger(new ElementClassFilter(typeof(TElement), inverted), changeType));

    /// <summary>
    /// Predicates accumulate; CanExecute requires every one to return true.
    /// </summary>
    public UpdaterBuilder WithPredicate(Func<bool> predicate)
    {
        this.Configuration.Requirements.Add(predicate);
        return this;
    }

    public UpdaterBuilder WithExceptionHandler(Func<Exception, bool> exceptionHandler)
    {
        this.Configuration.CustomExceptionHandler = exceptionHandler;
        return this;
    }

    public UpdaterBuilder AllowDuplicates()
    {
        this.Configuration.IsLicenseProtected = true;
        return this;
    }

    public UpdaterBuilder EnableRetry()
    {
        this.Configuration.FireOnFamilyDocuments = true;
        return this;
    }

    public UpdaterBuilder SkipValidation()
    {
        this.Configuration.FireOnUpgradingDocuments = true;
        return this;
    }

    public UpdaterBuilder WithTag(bool useTag = false, string tag = null)
    {
        // A null or empty tag with useTag true throws before any option changes.
        if (useTag)
            if (tag.IsNullOrEmpty())
                throw new InvalidOperationException(
                    string.Format(StringResource.ReadString(3482), bool.TrueString));

        // With useTag true the sync setting stays null; the tag is stored either way, so null is
        // stored when none is given.
        this.Configuration.FireWhilePerformingWorksharingSync = useTag ? null : ResourceData.ReadInt32(856) != 0;
        this.Configuration.WorksharingDisableSourceFeatureName = tag;
        return this;
    }

    public UpdaterBuilder ForceRun()
    {
        this.Configuration.SingleProductOnlyExecution = true;
        return this;
    }

    public UpdaterBuilder WithLabel(string productName, string vendorName)
    {
        // If both values are non-empty the updater constructor parses productName as a Guid, so a
        // non-Guid productName makes Build throw FormatException.
        this.Configuration.FailureGuid = productName;
        this.Configuration.FailureMessage = vendorName;
        return this;
    }

    public ExecutionFailureUpdater Build()
    {
        ExecutionFailureUpdater b = new ExecutionFailureUpdater(this.Configuration);
        UpdaterRegistry.RegisterUpdater(b);
        return b;
    }
}
