// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    /// <summary>A button that opens the list of push buttons added to it.</summary>
    public class PulldownButton : RibbonButton
    {
        private readonly List<PushButton> items = new List<PushButton>();
        private readonly List<int> separatorPositions = new List<int>();

        internal PulldownButton(PulldownButtonData data)
            : this(data, new Autodesk.Windows.RibbonListButton())
        {
        }

        private PulldownButton(PulldownButtonData data, Autodesk.Windows.RibbonListButton listButton)
            : base(data, listButton)
        {
            ListButton = listButton;
        }

        internal Autodesk.Windows.RibbonListButton ListButton { get; }

        /// <summary>For each separator, how many buttons stand before it.</summary>
        public IReadOnlyList<int> SeparatorPositions => separatorPositions;

        public PushButton AddPushButton(PushButtonData buttonData)
        {
            var button = new PushButton(buttonData ?? throw new System.ArgumentNullException(nameof(buttonData)));
            items.Add(button);
            return button;
        }

        public void AddSeparator() => separatorPositions.Add(items.Count);

        /// <summary>The buttons in the order they were added.</summary>
        public IList<PushButton> GetItems() => items.AsReadOnly();
    }
}
