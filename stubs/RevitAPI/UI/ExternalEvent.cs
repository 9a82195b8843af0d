// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    /// <summary>
    /// Lets code running outside the host's API context ask for work to be done inside it. Raise
    /// only queues the event; the host runs the queued events when it can (ExecutePending), calling
    /// each handler's Execute once, however often the event was raised before.
    /// </summary>
    public class ExternalEvent
    {
        private static readonly Queue<ExternalEvent> pending = new Queue<ExternalEvent>();

        private readonly IExternalEventHandler handler;

        private ExternalEvent(IExternalEventHandler handler)
        {
            this.handler = handler;
        }

        /// <summary>Whether the event was raised and the host has not run it yet.</summary>
        public bool IsPending { get; private set; }

        public static ExternalEvent Create(IExternalEventHandler handler) => new ExternalEvent(handler ?? throw new ArgumentNullException(nameof(handler)));

        public void Raise()
        {
            lock (pending)
            {
                if (IsPending)
                {
                    return;
                }

                IsPending = true;
                pending.Enqueue(this);
            }
        }

        /// <summary>The host's part: runs every event raised so far, in the order raised, and tells how many ran.</summary>
        public static int ExecutePending(UIApplication application)
        {
            int count = 0;
            while (true)
            {
                ExternalEvent next;
                lock (pending)
                {
                    if (pending.Count == 0)
                    {
                        return count;
                    }

                    next = pending.Dequeue();
                    next.IsPending = false;
                }

                next.handler.Execute(application);
                count++;
            }
        }
    }
}
