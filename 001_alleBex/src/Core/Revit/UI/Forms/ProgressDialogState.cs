/*
 * Five dialog states; Unstarted is 0, so an unset field starts as Unstarted.
 */
namespace alleBex.Core.Revit.UI.Forms
{
  internal enum ProgressDialogState
  {
    Unstarted,

    Started,

    Finished,

    Error,

    Canceled
  }
}
