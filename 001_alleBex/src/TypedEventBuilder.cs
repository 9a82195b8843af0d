using System;

namespace alleBex;

internal sealed class TypedEventBuilder<ElementType2> : EventBuilder where ElementType2 : DocumentTask
{
    private DuplicateTaskCheck<ElementType2> queuePredicate;

    private readonly Action<ElementType2> action;

    private DuplicateTaskCheck<ElementType2> QueuePredicate
    {
        get
        {
            return queuePredicate;
        }
        set
        {
            queuePredicate = value;
        }
    }

    private Action<ElementType2> Action => action;

    public TypedEventBuilder(Action<ElementType2> taskAction)
    {
        action = taskAction;
    }

    /// <summary>
    /// Queues the task for the next Revit event, where the builder's action runs on it. The queue
    /// filter, when set, sees the tasks of this kind already pending and the new one; when it
    /// answers true the task is not queued.
    /// </summary>
    public void Subscribe(ElementType2 task)
    {
        if (QueuePredicate != null && QueuePredicate(RevitEventDispatcher.GetPendingItems<ElementType2>(), task))
        {
            return;
        }

        RevitEventDispatcher.Raise(new EventBinding(this, () => Action(task), task));
    }

    /// <summary>
    /// Stored for the typed builder; a null filter is accepted as is.
    /// </summary>
    public TypedEventBuilder<ElementType2> WithQueueFilter(DuplicateTaskCheck<ElementType2> queueFilter)
    {
        QueuePredicate = queueFilter;
        return this;
    }

    public TypedEventBuilder<ElementType2> WithTypedTransactionGroup(Func<ElementType2, bool> predicate)
    {
        return WithTypedTransactionGroup(GetDefaultTransactionGroupName, predicate);
    }

    public TypedEventBuilder<ElementType2> WithTypedTransactionGroup(Func<ElementType2, string> groupName, Func<ElementType2, bool> predicate)
    {
        // The typed callbacks are wrapped in untyped ones that fetch and cast the current instance
        // at call time; if it is not an ElementType2, the cast throws when the group name or
        // predicate is evaluated.
        return (TypedEventBuilder<ElementType2>)WithTransactionGroup(() => groupName((ElementType2)ValueConverter.Convert(InstanceHolder523.GetCurrent())), () => predicate((ElementType2)ValueConverter.Convert(InstanceHolder523.GetCurrent())));
    }

    /// <summary>
    /// Ignores the task and uses the builder name, so every task of this kind gets the same group
    /// name.
    /// </summary>
    private string GetDefaultTransactionGroupName(ElementType2 task)
    {
        return Name;
    }
}
