/*
 * Merges Revit's application-level document and family events into one Changed event tagged with a
 * DocumentLifecycleState, and lets callers listen to chosen states through Subscription objects.
 * AppEventRouter hooks its handlers onto the ControlledApplication in its constructor. Each
 * handler calls Raise, which takes the document and an optional cancel action from the Revit args,
 * wraps them in DocumentChangedEventArgs and fires Changed. A Subscription joins Changed as soon
 * as it is built, filters by its state list and forwards matches to the action given to Attach
 * until Dispose detaches it. Exceptions from Changed handlers go to OnException instead of leaving
 * Raise.
 */
using Autodesk.Revit.DB.Events;
using System;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal sealed class Subscription : IDisposable
    {
        #region Properties
        private readonly AppEventRouter Manager;
        /// <summary>
        /// States this subscription reacts to; an empty array matches nothing, so such a
        /// subscription never calls its action.
        /// </summary>
        private readonly DocumentLifecycleState[] ChangeTypes;
        private Action<DocumentChangedEventArgs> Action { get; set; }
        #endregion

        #region Constructor
        public Subscription(AppEventRouter manager, DocumentLifecycleState[] changeTypes)
        {
            Manager = manager;
            // The subscription listens from construction on, but events arriving before Attach are
            // dropped because Action is still null.
            Manager.Changed += OnChanged;
            // A null list becomes an empty array so Contains in OnChanged never meets null.
            ChangeTypes = changeTypes ?? Array.Empty<DocumentLifecycleState>();
        }
        #endregion

        #region Methods
        private void OnChanged(object sender, DocumentChangedEventArgs args)
        {
            // Linear search, fine for the few states a subscription usually lists.
            if (ChangeTypes.Contains(args.ChangeType))
                Action?.Invoke(args);
        }

        /// <summary>
        /// Register callback about active document changed events.
        /// </summary>
        /// <param name="action">Action to be called on event.</param>
        /// <returns>This instance, what can be disposed to unregister callback.</returns>
        public IDisposable Attach(Action<DocumentChangedEventArgs> action)
        {
            // A later Attach replaces the earlier action; only one callback is held per
            // subscription.
            Action = action;
            return this;
        }

        /// <summary>
        /// Unregister given callback.
        /// </summary>
        public void Dispose()
        {
            // Detaches from the router only; Action itself is left as it was.
            Manager.Changed -= OnChanged;
        }
        #endregion
    }

    internal sealed class AppEventRouter
    {
        #region Methods
        public AppEventRouter(UIControlledApplication application, Action<DocumentChangedEventArgs, Exception> onException = default)
        {
            // Starts as a no-op so invoking OnException never needs a null check on the default
            // path.
            OnException = (_, __) => { };
            // A caller's handler is chained after the no-op instead of replacing it.
            if (onException != default)
                OnException += onException;
            ControlledApplication app = application.ControlledApplication;

            //Document events
            app.DocumentClosed += OnDocumentClosed;
            app.DocumentClosing += OnDocumentClosing;
            app.DocumentCreated += OnDocumentCreated;
            app.DocumentCreating += OnDocumentCreating;
            app.DocumentOpened += OnDocumentOpened;
            app.DocumentOpening += OnDocumentOpening;
            app.DocumentPrinted += OnDocumentPrinted;
            app.DocumentPrinting += OnDocumentPrinting;
            app.DocumentSaved += OnDocumentSaved;
            app.DocumentSavedAs += OnDocumentSavedAs;
            app.DocumentSaving += OnDocumentSaving;
            app.DocumentSavingAs += OnDocumentSavingAs;
            app.DocumentSynchronizedWithCentral += OnDocumentSynchronizedWithCentral;
            app.DocumentSynchronizingWithCentral += OnDocumentSynchronizingWithCentral;

            //Family events
            app.FamilyLoadedIntoDocument += OnFamilyLoadedIntoDocument;
            app.FamilyLoadingIntoDocument += OnFamilyLoadingIntoDocument;
        }

        /// <summary>
        /// With no arguments params yields an empty array, giving a subscription that matches
        /// nothing.
        /// </summary>
        public Subscription CreateSubscription(params DocumentLifecycleState[] changeTypes) => new(this, changeTypes);
        
        private void Raise(DocumentLifecycleState changeType, int documentId, RevitAPIEventArgs args)
        {
            (Document? activeDoc, Action? cancel) operationInfo;
            switch (args)
            {
                // Cancel is captured as a method group, so invoking the action later cancels these
                // same Revit args; for non-cancellable events it stays null and subscribers should
                // check before calling it.
                case RevitAPIPreDocEventArgs e: operationInfo = (e.Document, e.Cancellable ? e.Cancel : default); break;
                case RevitAPIPostDocEventArgs e: operationInfo = (e.Document, default); break;
                // Args that carry no document leave both the document and the cancel action null.
                default: operationInfo = default; break;
            }

            // Without a document only DocumentClosed, DocumentCreating and DocumentOpening are
            // passed on; for example a DocumentSaving event with a null document is dropped here,
            // so subscribers to other states always get a document.
            if (operationInfo.activeDoc == null &&
                changeType != DocumentLifecycleState.DocumentClosed &&
                changeType != DocumentLifecycleState.DocumentCreating &&
                changeType != DocumentLifecycleState.DocumentOpening)
            {
                return;
            }
            DocumentChangedEventArgs argObj = new(changeType, documentId, operationInfo.activeDoc, args, operationInfo.cancel);
            try
            {
                // Handlers run in subscription order; one that throws stops the rest of that
                // invocation, and the exception is caught below.
                Changed?.Invoke(this, argObj);
            }
            catch(Exception ex)
            {
                // The handler gets the args being delivered along with the exception, so it can
                // tell which state failed.
                OnException?.Invoke(argObj, ex);
            }
        }

        //Document events
        private void OnDocumentClosed(object sender, DocumentClosedEventArgs args) => Raise(DocumentLifecycleState.DocumentClosed, args.DocumentId, args);
        private void OnDocumentClosing(object sender, DocumentClosingEventArgs args) => Raise(DocumentLifecycleState.DocumentClosing, args.DocumentId, args);
        /// <summary>
        /// Unlike the closed and closing handlers, this and the following handlers pass as document
        /// id a value read through ResourceData.ReadInt32 with a fixed per-event argument, not a
        /// value from args.
        /// </summary>
        private void OnDocumentCreated(object sender, DocumentCreatedEventArgs args) => Raise(DocumentLifecycleState.DocumentCreated, ResourceData.ReadInt32(70332), args);
        private void OnDocumentCreating(object sender, DocumentCreatingEventArgs args) => Raise(DocumentLifecycleState.DocumentCreating, ResourceData.ReadInt32(70340), args);
        private void OnDocumentOpened(object sender, DocumentOpenedEventArgs args) => Raise(DocumentLifecycleState.DocumentOpened, ResourceData.ReadInt32(70348), args);
        private void OnDocumentOpening(object sender, DocumentOpeningEventArgs args) => Raise(DocumentLifecycleState.DocumentOpening, ResourceData.ReadInt32(70356), args);
        private void OnDocumentPrinted(object sender, DocumentPrintedEventArgs args) => Raise(DocumentLifecycleState.DocumentPrinted, ResourceData.ReadInt32(70364), args);
        private void OnDocumentPrinting(object sender, DocumentPrintingEventArgs args) => Raise(DocumentLifecycleState.DocumentPrinting, ResourceData.ReadInt32(70372), args);
        private void OnDocumentSaved(object sender, DocumentSavedEventArgs args) => Raise(DocumentLifecycleState.DocumentSaved, ResourceData.ReadInt32(70380), args);
        private void OnDocumentSavedAs(object sender, DocumentSavedAsEventArgs args) => Raise(DocumentLifecycleState.DocumentSavedAs, ResourceData.ReadInt32(70388), args);
        private void OnDocumentSaving(object sender, DocumentSavingEventArgs args) => Raise(DocumentLifecycleState.DocumentSaving, ResourceData.ReadInt32(70396), args);
        private void OnDocumentSavingAs(object sender, DocumentSavingAsEventArgs args) => Raise(DocumentLifecycleState.DocumentSavingAs, ResourceData.ReadInt32(70404), args);
        private void OnDocumentSynchronizedWithCentral(object sender, DocumentSynchronizedWithCentralEventArgs args) => Raise(DocumentLifecycleState.DocumentSynchronizedWithCentral, ResourceData.ReadInt32(70412), args);
        private void OnDocumentSynchronizingWithCentral(object sender, DocumentSynchronizingWithCentralEventArgs args) => Raise(DocumentLifecycleState.DocumentSynchronizingWithCentral, ResourceData.ReadInt32(70420), args);

        //Family events
        private void OnFamilyLoadedIntoDocument(object sender, FamilyLoadedIntoDocumentEventArgs args) => Raise(DocumentLifecycleState.FamilyLoadedIntoDocument, ResourceData.ReadInt32(70428), args);
        private void OnFamilyLoadingIntoDocument(object sender, FamilyLoadingIntoDocumentEventArgs args) => Raise(DocumentLifecycleState.FamilyLoadingIntoDocument, ResourceData.ReadInt32(70436), args);
        #endregion

        #region Events
        /// <summary>
        /// Single fan-out point; Subscription instances add and remove OnChanged here.
        /// </summary>
        public event DataEventHandler? Changed;
        /// <summary>
        /// Public setter: a caller may replace the chained handler set from the constructor at any
        /// time.
        /// </summary>
        public Action<DocumentChangedEventArgs, Exception> OnException { get; set; }
        #endregion
    }
}
