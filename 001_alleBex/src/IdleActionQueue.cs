using System;
using System.Collections.Generic;
using Autodesk.Revit.UI.Events;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// Runs actions on Revit's next idle moment, where the ribbon and the model may be changed.
    /// An action queued again under the same name before it ran replaces the earlier one.
    /// </summary>
    internal sealed class IdleActionQueue
    {
        private readonly List<KeyValuePair<string, Action>> pending = new List<KeyValuePair<string, Action>>();
        private bool attached;

        internal static IdleActionQueue Current { get; } = new IdleActionQueue();

        /// <summary>
        /// Hooks the queue to Revit's idle event, once, as soon as the add-in has started.
        /// </summary>
        internal static void EnsureStarted()
        {
            IdleActionQueue queue = Current;
            lock (queue.pending)
            {
                if (queue.attached || ApplicationBase.ControlledApplication == null)
                {
                    return;
                }
                ApplicationBase.ControlledApplication.Idling += queue.OnIdling;
                queue.attached = true;
            }
        }

        internal void Enqueue(string name, Action action)
        {
            lock (pending)
            {
                pending.RemoveAll(entry => entry.Key == name);
                pending.Add(new KeyValuePair<string, Action>(name, action));
            }
        }

        /// <summary>
        /// Runs the queued actions in the order queued; one that fails does not stop the rest.
        /// </summary>
        internal void RunPending()
        {
            KeyValuePair<string, Action>[] actions;
            lock (pending)
            {
                actions = pending.ToArray();
                pending.Clear();
            }
            foreach (KeyValuePair<string, Action> entry in actions)
            {
                try
                {
                    entry.Value();
                }
                catch (Exception exception)
                {
                    ApplicationBase.Logger.LogError(exception);
                }
            }
        }

        private void OnIdling(object sender, IdlingEventArgs e)
        {
            RunPending();
        }
    }
}
