/*
 * Status entry with a free-form Status string and a Name that falls back to the class name when no
 * name has been set.
 */
using System;
using System.ComponentModel;
using System.Linq;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.LocationArea {
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class StatusColor : StatusDefinition {
        private string _name;
        public string Status { get; set; }

        public override string Name {
            // GetType returns the runtime type, so a subclass falls back to its own class name.
            get { return StringExtensions.DefaultIfEmpty(this._name, this.GetType().Name); }
            set {
                this._name = value;
                this.OnPropertyChanged("Name");
            }
        }
        public StatusColor() {
        }
    }
}
