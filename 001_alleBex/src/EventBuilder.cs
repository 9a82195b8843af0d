/*
 * Collects settings for dispatcher jobs through chained calls that change the builder and return
 * it, so chaining on the shared Instance changes it for every caller. Subscribe wraps a plain
 * action and task name into a binding and raises it at once. CreateTypedBuilder carries the
 * collected settings over to a typed builder whose actions take a task.
 */
using System;

namespace alleBex;

internal class EventBuilder
{
    /// <summary>
    /// The builder shared by the callers that raise plain named jobs.
    /// </summary>
    internal static EventBuilder Instance { get; } = new EventBuilder();

    private string name;

    private Func<string> transactionGroupName;

    private Func<bool> transactionGroupPredicate;

    private bool hasGroupingByName;

    /// <summary>
    /// Starts as an empty array rather than null, so the property can be read without a null check.
    /// WithUpdatersDisabled keeps that rule when it is passed a null argument.
    /// </summary>
    private ExecutionFailureUpdater[] updatersToDisableDuringExecution = Array.Empty<ExecutionFailureUpdater>();

    public string Name
    {
        get
        {
            return name;
        }
        private set
        {
            name = value;
        }
    }

    public Func<string> TransactionGroupName
    {
        get
        {
            return transactionGroupName;
        }
        private set
        {
            transactionGroupName = value;
        }
    }

    public Func<bool> TransactionGroupPredicate
    {
        get
        {
            return transactionGroupPredicate;
        }
        private set
        {
            transactionGroupPredicate = value;
        }
    }

    public ExecutionFailureUpdater[] UpdatersToDisableDuringExecution
    {
        get
        {
            return updatersToDisableDuringExecution;
        }
        private set
        {
            updatersToDisableDuringExecution = value;
        }
    }

    public bool HasGroupingByName
    {
        get
        {
            return hasGroupingByName;
        }
        private set
        {
            hasGroupingByName = value;
        }
    }

    public EventBuilder WithName(string builderName)
    {
        Name = builderName;
        return this;
    }

    public EventBuilder WithUpdatersDisabled(params ExecutionFailureUpdater[] updaters)
    {
        ExecutionFailureUpdater[] disabledUpdaters = updaters;
        if (updaters == null)
        {
            disabledUpdaters = Array.Empty<ExecutionFailureUpdater>();
        }
        UpdatersToDisableDuringExecution = disabledUpdaters;
        return this;
    }

    /// <summary>
    /// The group name is read through a lambda each time it is asked for, so it follows later
    /// WithName calls. For example, WithTransactionGroup() followed by WithName("Walls") gives the
    /// group name "Walls".
    /// </summary>
    public EventBuilder WithTransactionGroup()
    {
        return WithTransactionGroup(() => GetDefaultTransactionGroupName(), BoolProviderHolder.BoolProvider);
    }

    public EventBuilder WithTransactionGroup(Func<bool> predicate)
    {
        return WithTransactionGroup(() => GetPredicateTransactionGroupName(), predicate);
    }

    public EventBuilder WithTransactionGroup(string groupName)
    {
        return WithTransactionGroup(() => groupName, BoolProviderHolder.BoolProvider);
    }

    public EventBuilder WithTransactionGroup(Func<string> groupName, Func<bool> predicate)
    {
        TransactionGroupName = groupName;
        Func<bool> effectivePredicate = predicate;
        // A null predicate is replaced by one that reads a resource integer on every call and
        // answers true when that integer is nonzero.
        if (predicate == null)
        {
            effectivePredicate = () => ResourceData.ReadInt32(97284) != 0;
        }
        TransactionGroupPredicate = effectivePredicate;
        return this;
    }

    public EventBuilder EnableGroupingByName()
    {
        // The flag comes from a resource integer read once, here, rather than being set to true,
        // so this call can leave grouping off.
        HasGroupingByName = ResourceData.ReadInt32(628) != 0;
        return this;
    }

    /// <summary>
    /// The typed builder gets the same delegates and updater array, not copies. It gets the current
    /// name and flag as values. Group-name lambdas made by the overloads above still read this
    /// builder's Name.
    /// </summary>
    public TypedEventBuilder<ElementType2> CreateTypedBuilder<ElementType2>(Action<ElementType2> action) where ElementType2 : DocumentTask
    {
        TypedEventBuilder<ElementType2> typedBuilder = new TypedEventBuilder<ElementType2>(action);
        typedBuilder.Name = Name;
        typedBuilder.HasGroupingByName = HasGroupingByName;
        typedBuilder.TransactionGroupName = TransactionGroupName;
        typedBuilder.TransactionGroupPredicate = TransactionGroupPredicate;
        typedBuilder.UpdatersToDisableDuringExecution = UpdatersToDisableDuringExecution;
        return typedBuilder;
    }

    /// <summary>
    /// The task name is wrapped in a NamedTask so that the binding carries a task. The binding then
    /// goes to the dispatcher at once.
    /// </summary>
    public void Subscribe(string taskName, Action action)
    {
        RevitEventDispatcher.Raise(new EventBinding(this, action, new NamedTask(taskName)));
    }

    private string GetDefaultTransactionGroupName()
    {
        return Name;
    }

    private string GetPredicateTransactionGroupName()
    {
        return Name;
    }

    private sealed class NamedTask : DocumentTask
    {
        private readonly string taskName;

        public NamedTask(string taskName)
        {
            this.taskName = taskName;
        }

        public override string TaskName => taskName;
    }
}
