/*
 * Holds one item queued with the event dispatcher: the builder that produced it, the action to run
 * and the task it belongs to.
 */
using System;

namespace alleBex;

internal sealed class EventBinding
{
    private readonly EventBuilder builder;

    private readonly string eventName;

    private Action action;

    private DocumentTask task = null;

    private bool allowGroupingByName;

    public EventBuilder Builder => builder;

    public string EventName => eventName;

    public Action Action
    {
        get
        {
            return action;
        }
        set
        {
            action = value;
        }
    }

    public DocumentTask Task
    {
        get
        {
            return task;
        }
        set
        {
            task = value;
        }
    }

    public bool AllowGroupingByName
    {
        get
        {
            return allowGroupingByName;
        }
        set
        {
            allowGroupingByName = value;
        }
    }

    /// <summary>
    /// The builder's name and grouping flag are copied here, so renaming the builder or changing
    /// its flag later leaves this binding's values as they were. The action, task and flag stay
    /// settable afterwards.
    /// </summary>
    public EventBinding(EventBuilder eventBuilder, Action eventAction, DocumentTask eventTask)
    {
        builder = eventBuilder;
        eventName = eventBuilder.Name;
        AllowGroupingByName = eventBuilder.HasGroupingByName;
        Action = eventAction;
        Task = eventTask;
    }
}
