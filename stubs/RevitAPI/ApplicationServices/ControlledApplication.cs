// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
    /// <summary>
    /// The session as an add-in sees it while starting up. Its events are the session's: a handler added
    /// here is added to the Application's event, so the host raises both with one call. It records the
    /// handlers subscribed through it, so that a host can list them through EventHandlers.
    /// </summary>
    public class ControlledApplication
    {
        /// <summary>
        /// Revit's ControlledApplication has no such record or EventHandlers list; they exist only
        /// in this stub. Subscribing still reaches the Application's event, as it does in Revit.
        /// </summary>
        private readonly List<(string Event, Delegate Handler)> handlers = new List<(string Event, Delegate Handler)>();

        /// <summary>
        /// Revit has no public constructor for this class and hands add-ins the object itself. This
        /// stub wraps a given Application instead, and throws on null.
        /// </summary>
        public ControlledApplication(Application application)
        {
            Application = application ?? throw new ArgumentNullException(nameof(application));
        }

        internal Application Application { get; }

        public LanguageType Language => Application.Language;

        /// <summary>Every handler subscribed through this application's events now, by event name, in the order they were added.</summary>
        public IReadOnlyList<(string Event, Delegate Handler)> EventHandlers => handlers.ToList();

        private void Remember(string eventName, Delegate handler)
        {
            if (handler != null)
            {
                handlers.Add((eventName, handler));
            }
        }

        /// <summary>Drops the last subscription of the handler to the event, as removing it from the event does.</summary>
        private void Forget(string eventName, Delegate handler)
        {
            int index = handlers.FindLastIndex(h => h.Event == eventName && Equals(h.Handler, handler));
            if (index >= 0)
            {
                handlers.RemoveAt(index);
            }
        }

        public event EventHandler<DocumentClosedEventArgs> DocumentClosed
        {
            add { Application.DocumentClosed += value; Remember(nameof(DocumentClosed), value); }
            remove { Application.DocumentClosed -= value; Forget(nameof(DocumentClosed), value); }
        }

        public event EventHandler<DocumentClosingEventArgs> DocumentClosing
        {
            add { Application.DocumentClosing += value; Remember(nameof(DocumentClosing), value); }
            remove { Application.DocumentClosing -= value; Forget(nameof(DocumentClosing), value); }
        }

        public event EventHandler<DocumentCreatedEventArgs> DocumentCreated
        {
            add { Application.DocumentCreated += value; Remember(nameof(DocumentCreated), value); }
            remove { Application.DocumentCreated -= value; Forget(nameof(DocumentCreated), value); }
        }

        public event EventHandler<DocumentCreatingEventArgs> DocumentCreating
        {
            add { Application.DocumentCreating += value; Remember(nameof(DocumentCreating), value); }
            remove { Application.DocumentCreating -= value; Forget(nameof(DocumentCreating), value); }
        }

        public event EventHandler<DocumentOpenedEventArgs> DocumentOpened
        {
            add { Application.DocumentOpened += value; Remember(nameof(DocumentOpened), value); }
            remove { Application.DocumentOpened -= value; Forget(nameof(DocumentOpened), value); }
        }

        public event EventHandler<DocumentOpeningEventArgs> DocumentOpening
        {
            add { Application.DocumentOpening += value; Remember(nameof(DocumentOpening), value); }
            remove { Application.DocumentOpening -= value; Forget(nameof(DocumentOpening), value); }
        }

        public event EventHandler<DocumentPrintedEventArgs> DocumentPrinted
        {
            add { Application.DocumentPrinted += value; Remember(nameof(DocumentPrinted), value); }
            remove { Application.DocumentPrinted -= value; Forget(nameof(DocumentPrinted), value); }
        }

        public event EventHandler<DocumentPrintingEventArgs> DocumentPrinting
        {
            add { Application.DocumentPrinting += value; Remember(nameof(DocumentPrinting), value); }
            remove { Application.DocumentPrinting -= value; Forget(nameof(DocumentPrinting), value); }
        }

        public event EventHandler<DocumentSavedEventArgs> DocumentSaved
        {
            add { Application.DocumentSaved += value; Remember(nameof(DocumentSaved), value); }
            remove { Application.DocumentSaved -= value; Forget(nameof(DocumentSaved), value); }
        }

        public event EventHandler<DocumentSavedAsEventArgs> DocumentSavedAs
        {
            add { Application.DocumentSavedAs += value; Remember(nameof(DocumentSavedAs), value); }
            remove { Application.DocumentSavedAs -= value; Forget(nameof(DocumentSavedAs), value); }
        }

        public event EventHandler<DocumentSavingEventArgs> DocumentSaving
        {
            add { Application.DocumentSaving += value; Remember(nameof(DocumentSaving), value); }
            remove { Application.DocumentSaving -= value; Forget(nameof(DocumentSaving), value); }
        }

        public event EventHandler<DocumentSavingAsEventArgs> DocumentSavingAs
        {
            add { Application.DocumentSavingAs += value; Remember(nameof(DocumentSavingAs), value); }
            remove { Application.DocumentSavingAs -= value; Forget(nameof(DocumentSavingAs), value); }
        }

        public event EventHandler<DocumentSynchronizedWithCentralEventArgs> DocumentSynchronizedWithCentral
        {
            add { Application.DocumentSynchronizedWithCentral += value; Remember(nameof(DocumentSynchronizedWithCentral), value); }
            remove { Application.DocumentSynchronizedWithCentral -= value; Forget(nameof(DocumentSynchronizedWithCentral), value); }
        }

        public event EventHandler<DocumentSynchronizingWithCentralEventArgs> DocumentSynchronizingWithCentral
        {
            add { Application.DocumentSynchronizingWithCentral += value; Remember(nameof(DocumentSynchronizingWithCentral), value); }
            remove { Application.DocumentSynchronizingWithCentral -= value; Forget(nameof(DocumentSynchronizingWithCentral), value); }
        }

        public event EventHandler<FamilyLoadedIntoDocumentEventArgs> FamilyLoadedIntoDocument
        {
            add { Application.FamilyLoadedIntoDocument += value; Remember(nameof(FamilyLoadedIntoDocument), value); }
            remove { Application.FamilyLoadedIntoDocument -= value; Forget(nameof(FamilyLoadedIntoDocument), value); }
        }

        public event EventHandler<FamilyLoadingIntoDocumentEventArgs> FamilyLoadingIntoDocument
        {
            add { Application.FamilyLoadingIntoDocument += value; Remember(nameof(FamilyLoadingIntoDocument), value); }
            remove { Application.FamilyLoadingIntoDocument -= value; Forget(nameof(FamilyLoadingIntoDocument), value); }
        }
    }
}
