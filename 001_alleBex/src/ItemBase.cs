using System;
using System.ComponentModel;

namespace alleBex
{
    /// <summary>
    /// An item of the add-in's editable lists (statuses and their colours) that is shown and
    /// joined by its name, and tells bound editors when a property changes.
    /// </summary>
    [Serializable]
    public abstract class ItemBase : INotifyPropertyChanged
    {
        /// <summary>
        /// The item's name, as lists show it.
        /// </summary>
        public virtual string Name { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the named property.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
