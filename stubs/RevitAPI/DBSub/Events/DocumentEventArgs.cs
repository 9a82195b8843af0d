// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;

namespace Autodesk.Revit.DB.Events
{
    /// <summary>The root of the session's event arguments.</summary>
    public class RevitAPIEventArgs : EventArgs
    {
        public RevitAPIEventArgs(bool cancellable)
        {
            Cancellable = cancellable;
        }

        /// <summary>Whether a handler may cancel the operation the event announces.</summary>
        public bool Cancellable { get; }

        protected bool Cancelled { get; set; }

        public bool IsCancelled() => Cancelled;
    }

    /// <summary>Sent before an operation; a handler may cancel it when the event is cancellable.</summary>
    public class RevitAPIPreEventArgs : RevitAPIEventArgs
    {
        public RevitAPIPreEventArgs(bool cancellable)
            : base(cancellable)
        {
        }

        public void Cancel()
        {
            if (!Cancellable)
            {
                throw new Exceptions.InvalidOperationException("This event cannot be cancelled.");
            }

            Cancelled = true;
        }
    }

    /// <summary>Sent after an operation.</summary>
    public class RevitAPIPostEventArgs : RevitAPIEventArgs
    {
        /// <summary>
        /// Post-event arguments here carry no Status, unlike Revit, whose post-event arguments
        /// report whether the operation succeeded, failed or was cancelled.
        /// </summary>
        public RevitAPIPostEventArgs()
            : base(false)
        {
        }
    }

    public class RevitAPIPreDocEventArgs : RevitAPIPreEventArgs
    {
        public RevitAPIPreDocEventArgs(Document document, bool cancellable)
            : base(cancellable)
        {
            Document = document;
        }

        public Document Document { get; }
    }

    public class RevitAPIPostDocEventArgs : RevitAPIPostEventArgs
    {
        public RevitAPIPostDocEventArgs(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
    }

    /// <summary>Sent once a document is closed; the document itself is gone, only its id is left.</summary>
    public class DocumentClosedEventArgs : RevitAPIPostEventArgs
    {
        public DocumentClosedEventArgs(int documentId)
        {
            DocumentId = documentId;
        }

        public int DocumentId { get; }
    }

    /// <summary>Sent before a document is made; there is no document yet.</summary>
    public class DocumentCreatingEventArgs : RevitAPIPreEventArgs
    {
        public DocumentCreatingEventArgs(bool cancellable)
            : base(cancellable)
        {
        }
    }

    /// <summary>Sent before a file is opened; there is no document yet.</summary>
    public class DocumentOpeningEventArgs : RevitAPIPreEventArgs
    {
        public DocumentOpeningEventArgs(bool cancellable)
            : base(cancellable)
        {
        }
    }

    public class DocumentClosingEventArgs : RevitAPIPreDocEventArgs
    {
        public DocumentClosingEventArgs(Document document, int documentId, bool cancellable)
            : base(document, cancellable)
        {
            DocumentId = documentId;
        }

        public int DocumentId { get; }
    }

    public class DocumentPrintingEventArgs : RevitAPIPreDocEventArgs
    {
        public DocumentPrintingEventArgs(Document document, bool cancellable)
            : base(document, cancellable)
        {
        }
    }

    public class DocumentSavingEventArgs : RevitAPIPreDocEventArgs
    {
        public DocumentSavingEventArgs(Document document, bool cancellable)
            : base(document, cancellable)
        {
        }
    }

    public class DocumentSavingAsEventArgs : RevitAPIPreDocEventArgs
    {
        public DocumentSavingAsEventArgs(Document document, bool cancellable)
            : base(document, cancellable)
        {
        }
    }

    public class DocumentSynchronizingWithCentralEventArgs : RevitAPIPreDocEventArgs
    {
        public DocumentSynchronizingWithCentralEventArgs(Document document, bool cancellable)
            : base(document, cancellable)
        {
        }
    }

    public class FamilyLoadingIntoDocumentEventArgs : RevitAPIPreDocEventArgs
    {
        public FamilyLoadingIntoDocumentEventArgs(Document document, bool cancellable)
            : base(document, cancellable)
        {
        }
    }

    public class DocumentCreatedEventArgs : RevitAPIPostDocEventArgs
    {
        public DocumentCreatedEventArgs(Document document)
            : base(document)
        {
        }
    }

    public class DocumentOpenedEventArgs : RevitAPIPostDocEventArgs
    {
        public DocumentOpenedEventArgs(Document document)
            : base(document)
        {
        }
    }

    public class DocumentPrintedEventArgs : RevitAPIPostDocEventArgs
    {
        public DocumentPrintedEventArgs(Document document)
            : base(document)
        {
        }
    }

    public class DocumentSavedEventArgs : RevitAPIPostDocEventArgs
    {
        public DocumentSavedEventArgs(Document document)
            : base(document)
        {
        }
    }

    public class DocumentSavedAsEventArgs : RevitAPIPostDocEventArgs
    {
        public DocumentSavedAsEventArgs(Document document)
            : base(document)
        {
        }
    }

    public class DocumentSynchronizedWithCentralEventArgs : RevitAPIPostDocEventArgs
    {
        public DocumentSynchronizedWithCentralEventArgs(Document document)
            : base(document)
        {
        }
    }

    public class FamilyLoadedIntoDocumentEventArgs : RevitAPIPostDocEventArgs
    {
        public FamilyLoadedIntoDocumentEventArgs(Document document)
            : base(document)
        {
        }
    }
}
