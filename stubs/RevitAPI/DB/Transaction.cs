// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum TransactionStatus
    {
        Uninitialized = 0,
        Started = 1,
        RolledBack = 2,
        Committed = 3,
        Pending = 4,
        Error = 5,
        Proceed = 6,
    }

    /// <summary>One open transaction a document at a time. Rolling back takes out the elements it added and puts back the ones it deleted.</summary>
    public class Transaction : IDisposable
    {
        private TransactionStatus status = TransactionStatus.Uninitialized;
        private FailureHandlingOptions failureHandlingOptions = new FailureHandlingOptions();

        public Transaction(Document document)
            : this(document, string.Empty)
        {
        }

        public Transaction(Document document, string name)
        {
            Document = document ?? throw new ArgumentNullException(nameof(document));
            Name = name ?? string.Empty;
        }

        public Document Document { get; }

        internal string Name { get; set; }

        internal List<Element> Added { get; } = new List<Element>();

        internal List<Element> Removed { get; } = new List<Element>();

        /// <summary>
        /// Always true in this stub; in Revit it turns false once the object is no longer valid,
        /// for instance after it has been disposed.
        /// </summary>
        public bool IsValidObject => true;

        public string GetName() => Name;

        public void SetName(string name) => Name = name;

        public TransactionStatus Start()
        {
            if (status == TransactionStatus.Started)
            {
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The transaction has already been started.");
            }

            if (Document.OpenTransaction != null)
            {
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("Another transaction is already open in the document.");
            }

            if (Document.IsReadOnly)
            {
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The document is read-only.");
            }

            Added.Clear();
            Removed.Clear();
            Document.OpenTransaction = this;
            status = TransactionStatus.Started;
            return status;
        }

        public TransactionStatus Start(string name)
        {
            Name = name ?? string.Empty;
            return Start();
        }

        public TransactionStatus Commit() => Commit(failureHandlingOptions);

        /// <summary>
        /// The options are ignored and no failures are processed, so this always ends Committed; in
        /// Revit, Commit processes failures by these options and can end RolledBack or Pending.
        /// </summary>
        public TransactionStatus Commit(FailureHandlingOptions options)
        {
            EnsureStarted();
            Document.OpenTransaction = null;
            Document.OpenGroup?.Record(this);
            status = TransactionStatus.Committed;
            return status;
        }

        public TransactionStatus RollBack() => RollBack(failureHandlingOptions);

        /// <summary>
        /// The options are ignored here, unlike Revit, which applies them to the failures still
        /// pending when rolling back.
        /// </summary>
        public TransactionStatus RollBack(FailureHandlingOptions options)
        {
            EnsureStarted();
            Undo();
            Document.OpenTransaction = null;
            status = TransactionStatus.RolledBack;
            return status;
        }

        public TransactionStatus GetStatus() => status;

        public bool HasStarted() => status != TransactionStatus.Uninitialized;

        public bool HasEnded() => status == TransactionStatus.Committed || status == TransactionStatus.RolledBack || status == TransactionStatus.Error;

        public FailureHandlingOptions GetFailureHandlingOptions() => failureHandlingOptions;

        public void SetFailureHandlingOptions(FailureHandlingOptions options) => failureHandlingOptions = options ?? throw new ArgumentNullException(nameof(options));

        /// <summary>A transaction left open is rolled back.</summary>
        public void Dispose()
        {
            if (status == TransactionStatus.Started)
            {
                RollBack();
            }
        }

        internal void Undo()
        {
            for (int i = Added.Count - 1; i >= 0; i--)
            {
                Document.Forget(Added[i]);
            }

            foreach (Element element in Removed)
            {
                if (!Added.Contains(element))
                {
                    Document.Restore(element);
                }
            }

            Added.Clear();
            Removed.Clear();
        }

        private void EnsureStarted()
        {
            if (status != TransactionStatus.Started)
            {
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The transaction has not been started.");
            }
        }
    }

    /// <summary>A group of transactions, committed or rolled back as one; Assimilate merges them into one.</summary>
    public class TransactionGroup : IDisposable
    {
        private readonly List<Transaction> committed = new List<Transaction>();
        private TransactionStatus status = TransactionStatus.Uninitialized;
        private TransactionGroup outer;

        public TransactionGroup(Document document)
            : this(document, string.Empty)
        {
        }

        public TransactionGroup(Document document, string name)
        {
            Document = document ?? throw new ArgumentNullException(nameof(document));
            Name = name ?? string.Empty;
        }

        public Document Document { get; }

        internal string Name { get; set; }

        public bool IsValidObject => true;

        public bool IsFailureHandlingForcedModal { get; set; }

        public string GetName() => Name;

        public void SetName(string name) => Name = name;

        public TransactionStatus Start()
        {
            if (status == TransactionStatus.Started)
            {
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The transaction group has already been started.");
            }

            if (Document.OpenTransaction != null)
            {
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("A transaction is open in the document.");
            }

            committed.Clear();
            outer = Document.OpenGroup;
            Document.OpenGroup = this;
            status = TransactionStatus.Started;
            return status;
        }

        public TransactionStatus Start(string name)
        {
            Name = name ?? string.Empty;
            return Start();
        }

        public TransactionStatus Commit() => End(TransactionStatus.Committed);

        /// <summary>
        /// Ends the group exactly as Commit does; Revit instead merges the group's transactions
        /// into one undo item under the group's name.
        /// </summary>
        public TransactionStatus Assimilate() => End(TransactionStatus.Committed);

        public TransactionStatus RollBack()
        {
            EnsureOpen();
            for (int i = committed.Count - 1; i >= 0; i--)
            {
                committed[i].Undo();
            }

            committed.Clear();
            Document.OpenGroup = outer;
            status = TransactionStatus.RolledBack;
            return status;
        }

        public TransactionStatus GetStatus() => status;

        public bool HasStarted() => status != TransactionStatus.Uninitialized;

        public bool HasEnded() => status == TransactionStatus.Committed || status == TransactionStatus.RolledBack || status == TransactionStatus.Error;

        public void Dispose()
        {
            if (status == TransactionStatus.Started)
            {
                RollBack();
            }
        }

        internal void Record(Transaction transaction)
        {
            // Keep a copy of what the transaction changed, so that rolling back the group undoes it.
            var copy = new Transaction(Document, transaction.Name);
            copy.Added.AddRange(transaction.Added);
            copy.Removed.AddRange(transaction.Removed);
            committed.Add(copy);
        }

        private TransactionStatus End(TransactionStatus endStatus)
        {
            EnsureOpen();
            Document.OpenGroup = outer;
            foreach (Transaction transaction in committed)
            {
                outer?.committed.Add(transaction);
            }

            committed.Clear();
            status = endStatus;
            return status;
        }

        private void EnsureOpen()
        {
            if (status != TransactionStatus.Started)
            {
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The transaction group has not been started.");
            }

            if (Document.OpenTransaction != null)
            {
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("A transaction is still open in the group.");
            }
        }
    }

    /// <summary>A part of an open transaction that can be rolled back alone.</summary>
    public class SubTransaction : IDisposable
    {
        private TransactionStatus status = TransactionStatus.Uninitialized;
        private Transaction owner;
        private int addedMark;
        private int removedMark;

        public SubTransaction(Document document)
        {
            Document = document ?? throw new ArgumentNullException(nameof(document));
        }

        public Document Document { get; }

        public bool IsValidObject => true;

        public TransactionStatus Start()
        {
            if (status == TransactionStatus.Started)
            {
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The sub-transaction has already been started.");
            }

            owner = Document.OpenTransaction ?? throw new Autodesk.Revit.Exceptions.InvalidOperationException("A sub-transaction needs an open transaction.");
            addedMark = owner.Added.Count;
            removedMark = owner.Removed.Count;
            status = TransactionStatus.Started;
            return status;
        }

        public TransactionStatus Commit()
        {
            EnsureStarted();
            status = TransactionStatus.Committed;
            return status;
        }

        public TransactionStatus RollBack()
        {
            EnsureStarted();
            for (int i = owner.Added.Count - 1; i >= addedMark; i--)
            {
                Document.Forget(owner.Added[i]);
                owner.Added.RemoveAt(i);
            }

            for (int i = owner.Removed.Count - 1; i >= removedMark; i--)
            {
                Document.Restore(owner.Removed[i]);
                owner.Removed.RemoveAt(i);
            }

            status = TransactionStatus.RolledBack;
            return status;
        }

        public TransactionStatus GetStatus() => status;

        public bool HasStarted() => status != TransactionStatus.Uninitialized;

        public bool HasEnded() => status == TransactionStatus.Committed || status == TransactionStatus.RolledBack || status == TransactionStatus.Error;

        public void Dispose()
        {
            if (status == TransactionStatus.Started)
            {
                RollBack();
            }
        }

        private void EnsureStarted()
        {
            if (status != TransactionStatus.Started)
            {
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The sub-transaction has not been started.");
            }
        }
    }

    public class FailureHandlingOptions
    {
        public bool ClearAfterRollback { get; private set; }

        public bool DelayedMiniWarnings { get; private set; }

        public bool ForcedModalHandling { get; private set; } = true;

        public FailureHandlingOptions SetClearAfterRollback(bool clearAfterRollback)
        {
            ClearAfterRollback = clearAfterRollback;
            return this;
        }

        public FailureHandlingOptions SetDelayedMiniWarnings(bool delayedMiniWarnings)
        {
            DelayedMiniWarnings = delayedMiniWarnings;
            return this;
        }

        public FailureHandlingOptions SetForcedModalHandling(bool forcedModal)
        {
            ForcedModalHandling = forcedModal;
            return this;
        }
    }

    public enum FailureSeverity
    {
        Warning = 1,
    }
}
