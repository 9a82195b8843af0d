/*
 * Runs queued work inside Revit's API context by means of a single ExternalEvent. Callers enqueue
 * an EventBinding with Raise, and Revit later calls OnExecute through the ActionEventHandler,
 * which drains the queue. Consecutive bindings with a document, the same task name and grouping
 * allowed share one TransactionGroup. ExecuteEvent wraps each action with command start and
 * completion, an optional inner transaction group, and disabling of updaters. Initialize must run
 * first, because the queue, the external event and GlobalEvent are all created there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ApplicationPlugin = alleBex.Core.Revit.Framework.ApplicationBase;

namespace alleBex
{
    internal static class RevitEventDispatcher
    {
        /// <summary>
        /// FIFO queue of pending bindings. It is filled by Raise and emptied only by OnExecute.
        /// </summary>
        public static Queue<EventBinding> EventList { get; set; }
        private static ExternalEvent RevitExternalEvent { get; set; }
        /// <summary>
        /// Set before each action runs and never cleared, so GetName reports the binding that ran
        /// most recently.
        /// </summary>
        public static EventBinding CurrentEvent { get; private set; }

        public static EventBuilder GlobalEvent { get; private set; }

        public static void Initialize()
        {
            EventList = new Queue<EventBinding>();
            ActionEventHandler handler = new ActionEventHandler();
            handler.ExecuteAction = OnExecute;
            handler.GetNameFunc = GetName;
            RevitExternalEvent = ExternalEvent.Create(handler);
            GlobalEvent = new EventBuilder().WithName(StringResource.ReadString(1686));
            // Hands Post to the plugin base so that it can route actions through GlobalEvent.
            ApplicationPlugin.PostCallback = new InstanceCallback(Post);
        }

        private static void Post(IDescribable item, Action action)
        {
            // The item's Description is formatted into resource string 374714 to give the
            // subscription its label.
            GlobalEvent.Subscribe(string.Format(StringResource.ReadString(374714), item.Description), action);
        }

        public static void Raise(EventBinding binding)
        {
            EventList.Enqueue(binding);
            // Only asks Revit to call the handler later. The queued binding runs after this method
            // returns, not during it.
            RevitExternalEvent.Raise();
            RevitExtensions2.RestoreSavedState();
        }

        public static T[] GetPendingItems<T>() where T : DocumentTask
        {
            // Only reads the queue, so matching bindings stay pending.
            return EventList.Select(binding => binding.Task).OfType<T>().ToArray();
        }

        private static void OnExecute(UIApplication application)
        {
            string groupName = null;
            TransactionGroup group = null;
            EventBinding deferred = null;
            try
            {
                // Bindings queued by actions while the loop runs are picked up in the same pass.
                while (EventList.Any())
                {
                    EventBinding binding = EventList.Dequeue();
                    // An open group continues only while each next binding has a document, the
                    // same task name and grouping allowed. Otherwise the group is assimilated
                    // before this binding runs.
                    if (groupName != null)
                    {
                        bool sameGroup = binding.Task.TaskDocument != null
                            && binding.Task.TaskName == groupName
                            && binding.AllowGroupingByName;
                        if (!sameGroup)
                        {
                            CloseGroup(ref group);
                            groupName = null;
                        }
                    }

                    if (binding.EventName == StringResource.ReadString(1709))
                    {
                        // A binding named with resource string 1709 is held back and run after the
                        // loop. If several arrive, each one overwrites the last, so only the final
                        // one runs.
                        deferred = binding;
                    }
                    else
                    {
                        // A new group opens under the task name of the first binding that
                        // qualifies. For example, tasks A, A, B give one group for both A bindings
                        // and a new group for B.
                        if (groupName == null && binding.Task.TaskDocument != null && binding.AllowGroupingByName)
                        {
                            groupName = binding.Task.TaskName;
                            group = new TransactionGroup(binding.Task.TaskDocument, groupName);
                            group.Start();
                        }
                        ExecuteEvent(binding);
                    }
                }
            }
            finally
            {
                // In finally, so an open group is still assimilated if ExecuteEvent throws.
                CloseGroup(ref group);
            }

            // Runs outside any shared group, because that group has already been closed.
            if (deferred != null)
            {
                ExecuteEvent(deferred);
            }
        }

        private static string GetName()
        {
            EventBinding current = CurrentEvent;
            string name = current == null ? null : current.EventName;
            if (name == null)
            {
                // Fallback name for the handler when no binding has run yet or its name is null.
                name = StringResource.ReadString(1738);
            }
            return name;
        }

        private static void CloseGroup(ref TransactionGroup group)
        {
            if (group != null)
            {
                group.Assimilate();
            }
            if (group == null)
            {
                return;
            }
            group.Dispose();
            group = null;
        }

        internal static void ExecuteEvent(EventBinding binding)
        {
            EventBuilder builder = binding.Builder;
            DocumentTask task = binding.Task;
            string taskName = task.TaskName;
            Document document = task.TaskDocument;
            string documentTitle = RevitExtensions2.DescribeDocument(document);
            // Task name 1709 skips StartCommand. The bindings held back in OnExecute are
            // identified by event name, so this check is a separate one.
            if (taskName != StringResource.ReadString(1709))
            {
                string commandName = binding.EventName == StringResource.ReadString(1686) ? binding.EventName : taskName;
                ApplicationPlugin.StartCommand(taskName, StringResource.ReadString(1761), ResourceData.ReadInt32(644) != 0, commandName);
            }

            CurrentEvent = binding;
            TransactionGroup group = null;
            Func<string> groupNameProvider = builder.TransactionGroupName;
            string groupName = groupNameProvider == null ? null : groupNameProvider();
            // An inner group is opened only when the builder supplies a non-null name and its
            // predicate returns true.
            if (groupName != null && builder.TransactionGroupPredicate())
            {
                Logger2 logger = Logger2.Instance;
                if (logger != null)
                {
                    logger.LogDebug(string.Concat(
                        StringResource.ReadString(1790),
                        groupName,
                        StringResource.ReadString(1845),
                        documentTitle,
                        StringResource.ReadString(1880)));
                }
                group = new TransactionGroup(document, groupName);
                group.Start();
            }

            // Each flag starts from resource value 97288. The loop then replaces it with
            // IsRegistered before disabling the updater.
            Dictionary<ExecutionFailureUpdater, bool> updaterStates = builder.UpdatersToDisableDuringExecution.ToDictionary(
                updater => updater,
                updater => ResourceData.ReadInt32(97288) != 0);
            string status = StringResource.ReadString(1883);
            try
            {
                foreach (ExecutionFailureUpdater updater in updaterStates.Keys.ToArray())
                {
                    updaterStates[updater] = updater.IsRegistered;
                    updater.DisableUpdater();
                }
                // Runs while the updaters are disabled.
                binding.Action();
            }
            catch (Exception ex)
            {
                Logger2.Instance?.LogError(ex);
                ApplicationPlugin.HandleException(ex, taskName);
                // Switches the status passed to CompleteCommand to the failure string. The
                // exception is not rethrown.
                status = StringResource.ReadString(1898);
            }
            finally
            {
                foreach (ExecutionFailureUpdater updater in updaterStates.Keys.ToArray())
                {
                    // Re-enables only the updaters whose recorded flag is true.
                    if (updaterStates[updater])
                    {
                        updater.EnableUpdater();
                    }
                }

                if (group != null)
                {
                    group.Assimilate();
                    group.Dispose();
                    Logger2 logger = Logger2.Instance;
                    if (logger != null)
                    {
                        logger.LogDebug(string.Concat(
                            StringResource.ReadString(1911),
                            groupName,
                            StringResource.ReadString(1845),
                            documentTitle,
                            StringResource.ReadString(1880)));
                    }
                }

                // CompleteCommand is called only when a logger instance exists.
                if (Logger2.Instance != null)
                {
                    ApplicationPlugin.CompleteCommand(taskName, status);
                }
            }
        }
    }
}
