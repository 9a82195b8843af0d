// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.UI
{
    /// <summary>A pulldown whose face runs one of its buttons, the current one.</summary>
    public class SplitButton : PulldownButton
    {
        private PushButton currentButton;

        internal SplitButton(SplitButtonData data)
            : base(data)
        {
            IsSynchronizedWithCurrentItem = true;
        }

        /// <summary>The button the face runs: one of this split button's own buttons.</summary>
        public PushButton CurrentButton
        {
            get => currentButton ?? (GetItems().Count > 0 ? GetItems()[0] : null);
            set
            {
                if (value == null || !GetItems().Contains(value))
                {
                    throw new Autodesk.Revit.Exceptions.ArgumentException("The current button must be one of the split button's own buttons.", nameof(value));
                }

                currentButton = value;
            }
        }

        /// <summary>Whether the face follows the button last run from the list.</summary>
        public bool IsSynchronizedWithCurrentItem
        {
            get => ListButton.IsSynchronizedWithCurrentItem;
            set => ListButton.IsSynchronizedWithCurrentItem = value;
        }
    }
}
