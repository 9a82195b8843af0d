// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
    /// <summary>
    /// The session as an add-in sees it while starting up. Its events are the session's: a handler added
    /// here is added to the Application's event, so the host raises both with one call.
    /// </summary>
    public class ControlledApplication
    {
        public ControlledApplication(Application application)
        {
            Application = application ?? throw new ArgumentNullException(nameof(application));
        }

        internal Application Application { get; }

        public LanguageType Language => Application.Language;

        public event EventHandler<DocumentClosedEventArgs> DocumentClosed
        {
            add => Application.DocumentClosed += value;
            remove => Application.DocumentClosed -= value;
        }

        public event EventHandler<DocumentClosingEventArgs> DocumentClosing
        {
            add => Application.DocumentClosing += value;
            remove => Application.DocumentClosing -= value;
        }

        public event EventHandler<DocumentCreatedEventArgs> DocumentCreated
        {
            add => Application.DocumentCreated += value;
            remove => Application.DocumentCreated -= value;
        }

        public event EventHandler<DocumentCreatingEventArgs> DocumentCreating
        {
            add => Application.DocumentCreating += value;
            remove => Application.DocumentCreating -= value;
        }

        public event EventHandler<DocumentOpenedEventArgs> DocumentOpened
        {
            add => Application.DocumentOpened += value;
            remove => Application.DocumentOpened -= value;
        }

        public event EventHandler<DocumentOpeningEventArgs> DocumentOpening
        {
            add => Application.DocumentOpening += value;
            remove => Application.DocumentOpening -= value;
        }

        public event EventHandler<DocumentPrintedEventArgs> DocumentPrinted
        {
            add => Application.DocumentPrinted += value;
            remove => Application.DocumentPrinted -= value;
        }

        public event EventHandler<DocumentPrintingEventArgs> DocumentPrinting
        {
            add => Application.DocumentPrinting += value;
            remove => Application.DocumentPrinting -= value;
        }

        public event EventHandler<DocumentSavedEventArgs> DocumentSaved
        {
            add => Application.DocumentSaved += value;
            remove => Application.DocumentSaved -= value;
        }

        public event EventHandler<DocumentSavedAsEventArgs> DocumentSavedAs
        {
            add => Application.DocumentSavedAs += value;
            remove => Application.DocumentSavedAs -= value;
        }

        public event EventHandler<DocumentSavingEventArgs> DocumentSaving
        {
            add => Application.DocumentSaving += value;
            remove => Application.DocumentSaving -= value;
        }

        public event EventHandler<DocumentSavingAsEventArgs> DocumentSavingAs
        {
            add => Application.DocumentSavingAs += value;
            remove => Application.DocumentSavingAs -= value;
        }

        public event EventHandler<DocumentSynchronizedWithCentralEventArgs> DocumentSynchronizedWithCentral
        {
            add => Application.DocumentSynchronizedWithCentral += value;
            remove => Application.DocumentSynchronizedWithCentral -= value;
        }

        public event EventHandler<DocumentSynchronizingWithCentralEventArgs> DocumentSynchronizingWithCentral
        {
            add => Application.DocumentSynchronizingWithCentral += value;
            remove => Application.DocumentSynchronizingWithCentral -= value;
        }

        public event EventHandler<FamilyLoadedIntoDocumentEventArgs> FamilyLoadedIntoDocument
        {
            add => Application.FamilyLoadedIntoDocument += value;
            remove => Application.FamilyLoadedIntoDocument -= value;
        }

        public event EventHandler<FamilyLoadingIntoDocumentEventArgs> FamilyLoadingIntoDocument
        {
            add => Application.FamilyLoadingIntoDocument += value;
            remove => Application.FamilyLoadingIntoDocument -= value;
        }
    }
}
