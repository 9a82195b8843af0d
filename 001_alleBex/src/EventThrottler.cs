using System;
using System.Collections.Generic;

namespace alleBex
{
    /// <summary>
    /// Queues named actions to run through the add-in's dispatcher. An action asked for again
    /// under a name that is still waiting is not queued a second time.
    /// </summary>
    internal sealed class EventThrottler
    {
        private readonly HashSet<string> pending = new HashSet<string>();

        private readonly EventBuilder events = new EventBuilder();

        public void RequestAction(string name, Action action)
        {
            if (!pending.Add(name ?? string.Empty))
            {
                return;
            }
            events.Subscribe(name, () =>
            {
                pending.Remove(name ?? string.Empty);
                action();
            });
        }
    }
}
