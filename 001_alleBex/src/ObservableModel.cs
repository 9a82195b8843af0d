/*
 * Raises property-change notifications: a setter passes its backing field to SetProperty, which
 * stores the value and raises PropertyChanged only when default equality finds a difference.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace alleBex
{
    internal sealed class ObservableModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected bool SetProperty<ElementType2>(ref ElementType2 field, ElementType2 value, [CallerMemberName] string propertyName = null)
        {
            // An equal value returns false without any notification.
            if (EqualityComparer<ElementType2>.Default.Equals(field, value))
                return false;

            field = value;
            // The field is written first, so handlers see the new value; the name defaults to the
            // calling property's name.
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
