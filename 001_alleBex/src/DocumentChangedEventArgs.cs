/*
 * Carries one document lifecycle change to event handlers: the kind of change, a numeric id, the
 * Revit Document, an untyped payload and an optional cancel callback. All of these are fixed at
 * construction and only readable afterwards.
 */
namespace alleBex
{
  using System;
  using Autodesk.Revit.DB;

  internal sealed class DocumentChangedEventArgs : EventArgs
  {
    private readonly DocumentLifecycleState changeType;

    private readonly int documentId;

    private readonly Document document;

    private readonly object data;

    private readonly Action cancelAction;

    public DocumentChangedEventArgs(DocumentLifecycleState changeType, int documentId, Document document, object data, Action cancelAction)
    {
      this.changeType = changeType;
      this.documentId = documentId;
      this.document = document;
      this.data = data;
      this.cancelAction = cancelAction;
    }

    public DocumentLifecycleState ChangeType
    {
      get { return this.changeType; }
    }

    public int DocumentId
    {
      get { return this.documentId; }
    }

    public Document Document
    {
      get { return this.document; }
    }

    public object Data
    {
      get { return this.data; }
    }

    private Action CancelAction
    {
      get { return this.cancelAction; }
    }

    /// <summary>
    /// Runs the cancel callback when one was supplied. The returned flag is read from a stored
    /// resource value, and a different stored value is read when there is no callback.
    /// </summary>
    public Boolean TryCancel()
    {
      if (this.CancelAction != null)
      {
        this.CancelAction();
        return ResourceData.ReadInt32(70292) != 0;
      }

      return ResourceData.ReadInt32(70296) != 0;
    }
  }
}
