// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.UI
{
    /// <summary>
    /// A panel on a ribbon tab. It records every item added to it in order, the items stacked
    /// together, the separators and where its slide-out begins, so that a host can list them.
    /// </summary>
    public class RibbonPanel
    {
        private readonly List<RibbonItem> items = new List<RibbonItem>();
        private readonly List<IReadOnlyList<RibbonItem>> stackedGroups = new List<IReadOnlyList<RibbonItem>>();
        private readonly List<int> separatorPositions = new List<int>();

        internal RibbonPanel(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>The ribbon framework's panel behind this one, for the looks Revit's API does not set.</summary>
        public Autodesk.Windows.RibbonPanel InnerPanel { get; } = new Autodesk.Windows.RibbonPanel();

        /// <summary>For each separator, how many items stand before it.</summary>
        public IReadOnlyList<int> SeparatorPositions => separatorPositions;

        /// <summary>How many items stand before the slide-out, or null while the panel has none.</summary>
        public int? SlideOutPosition { get; private set; }

        /// <summary>The groups of items added together by AddStackedItems.</summary>
        public IReadOnlyList<IReadOnlyList<RibbonItem>> StackedGroups => stackedGroups;

        /// <summary>Adds a push button, a pulldown or a split button, made from its data.</summary>
        public RibbonItem AddItem(RibbonItemData itemData)
        {
            RibbonItem item = Create(itemData);
            items.Add(item);
            return item;
        }

        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2) => AddStacked(item1, item2);

        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2, RibbonItemData item3) => AddStacked(item1, item2, item3);

        public void AddSeparator() => separatorPositions.Add(items.Count);

        /// <summary>Items added after this go into the panel's slide-out; a panel has one slide-out.</summary>
        public void AddSlideOut()
        {
            if (SlideOutPosition != null)
            {
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The panel has a slide-out already.");
            }

            SlideOutPosition = items.Count;
        }

        /// <summary>The items in the order they were added.</summary>
        public IList<RibbonItem> GetItems() => items.AsReadOnly();

        private IList<RibbonItem> AddStacked(params RibbonItemData[] itemData)
        {
            // All are made before any is added, so data that can't be made adds nothing.
            RibbonItem[] created = itemData.Select(Create).ToArray();
            items.AddRange(created);
            stackedGroups.Add(System.Array.AsReadOnly(created));
            return created.ToList();
        }

        private static RibbonItem Create(RibbonItemData itemData)
        {
            switch (itemData)
            {
                case PushButtonData pushButtonData:
                    return new PushButton(pushButtonData);
                case SplitButtonData splitButtonData:
                    return new SplitButton(splitButtonData);
                case PulldownButtonData pulldownButtonData:
                    return new PulldownButton(pulldownButtonData);
                case null:
                    throw new System.ArgumentNullException(nameof(itemData));
                default:
                    throw new Autodesk.Revit.Exceptions.ArgumentException("A panel can't hold an item made from " + itemData.GetType().Name + ".", nameof(itemData));
            }
        }
    }
}
