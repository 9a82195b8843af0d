using System;

namespace alleBex
{
    /// <summary>
    /// An item of the add-in's editable lists (statuses and their colours) that is shown and
    /// joined by its name.
    /// </summary>
    [Serializable]
    public abstract class ItemBase
    {
        /// <summary>
        /// The item's name, as lists show it.
        /// </summary>
        public virtual string Name { get; set; }
    }
}
