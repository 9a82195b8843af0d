/*
 * Four overlay states, None through Canceled, numbered 0 to 3 by declaration order.
 */
namespace alleBex.Core.Revit.Settings.Forms
{
  internal enum UserSelectionOverlayActionState
  {
    None,

    Selecting,

    ChangingMode,

    Canceled
  }
}
