namespace alleBex.Core.Revit.UI
{
   using System;
   using System.ComponentModel;
   using System.Windows;

   /// <summary>
   /// Internally used object to represent the UI state of an element.
   /// </summary>
   [EditorBrowsable(EditorBrowsableState.Never)]
   public class ChangeTracker
   {
      #region Fields
      internal ChangeTracker(bool isNew, Func<string> validation = null)
      {
        this.IsNew = isNew;
        this.Validation = validation;
      }

      /// <summary>
      /// A tracker that starts with the changes already known: an item that is not new and has
      /// changes starts modified, with their descriptions as its status text.
      /// </summary>
      internal ChangeTracker(bool isNew, ChangeInfo[] changes)
        : this(isNew)
      {
        if (changes != null && changes.Length > 0)
        {
          this.StatusTextValue = string.Join(Environment.NewLine, System.Linq.Enumerable.Select(changes, change => change.Description));
          this.StateValue = ChangeTrackerState.Modified;
        }
      }

      /// <summary>
      /// Which parameters the fabrication property refresh wrote again on an element it had
      /// already handled, keyed by element, until the refresh flushes the record at its end.
      /// </summary>
      internal static alleBex.ChangedNameRegistry Changes { get; } = new alleBex.ChangedNameRegistry();

      /// <summary>
      /// The key an element is recorded under in <see cref="Changes"/>.
      /// </summary>
      internal static string GetKey(Autodesk.Revit.DB.Element element) => element.UniqueId;

      /// <summary>
      /// Forgets every recorded change.
      /// </summary>
      internal static void Flush() => Changes.Clear();

      internal event Action Changed;

      internal void RaiseChanged()
      {
         this.Changed?.Invoke();
      }

      #region State 
      private ChangeTrackerState StateValue { get; set; }

      internal ChangeTrackerState State
      {
         // IsNew outranks the stored value, and a non-empty ErrorText reports Error even when
         // the stored value is Modified or NoChange.
         get
         {
            if (this.IsNew)
            {
               return ChangeTrackerState.New;
            }
            else if (!string.IsNullOrEmpty(this.ErrorText))
            {
               return ChangeTrackerState.Error;
            }
            else
            {
               return this.StateValue;
            }
         }

         set
         {
            // Precedence when writing State: Deleted is sticky, then Computed, then New, then an
            // error forces Error; any other value except NoChange is stored as Modified.
            if (this.State == ChangeTrackerState.Deleted || value == ChangeTrackerState.Deleted)
            {
               value = ChangeTrackerState.Deleted;
            }
            else if (this.IsComputed || value == ChangeTrackerState.Computed)
            {
               // Once an element is computed or new, IsComputed or IsNew is set and stays set, so
               // it can never return to NoChange through State.
               this.IsComputed = true;
               value = ChangeTrackerState.Computed;
            }
            else if (this.IsNew || value == ChangeTrackerState.New)
            {
               this.IsNew = true;
               value = ChangeTrackerState.New;
            }
            else if (!string.IsNullOrEmpty(this.ErrorText))
            {
               value = ChangeTrackerState.Error;
            }
            else if (value != ChangeTrackerState.NoChange)
            {
               value = ChangeTrackerState.Modified;
            }

            // Listeners are raised only when the stored value really changes, so writing the same
            // state again is silent.
            if (this.StateValue != value)
            {
               this.StateValue = value;
               this.RaiseChanged();
            }
            // Writing State always ends by re-running Validation, which can assign ErrorText,
            // whose setter writes State again. That loop only stops because ErrorText changes only
            // when the new text differs.
            var update = this.Validate();
         }
      }
      #endregion

      #region StatusText
      private string StatusTextValue { get; set; }

      internal string StatusText
      {
         get
         {
            return this.StatusTextValue;
         }

         set
         {
           if (!string.Equals(this.StatusTextValue, value))
           {
             this.StatusTextValue = value;
             this.RaiseChanged();
           }
         }
      }
      #endregion

      #region ExternalErrorMessage
      internal string ExternalErrorMessage { get; set; }
      #endregion

      #region ErrorText
      private string ErrorMessageValue { get; set; }

      internal string ErrorText
      {
         get
         {
            return this.ErrorMessageValue;
         }

        set
        {
          if (!string.Equals(this.ErrorMessageValue, value))
          {
            this.ErrorMessageValue = value;

            // reflect to State
            this.State = this.State;
            this.RaiseChanged();
          }
        }
      }
      #endregion

      #region Validation
      public Func<string> Validation { get; set; }
      #endregion

      #region IsNew
      public bool IsNew { get; set; }
      #endregion

      #region IsComputed
      public bool IsComputed { get; set; }
      #endregion

      /// <summary>
      /// Starts a new action on the item: its state, flags and texts are cleared, so the state set
      /// next is taken as it is.
      /// </summary>
      internal void BeginAction()
      {
         this.IsNew = false;
         this.IsComputed = false;
         this.ExternalErrorMessage = null;
         this.ErrorMessageValue = null;
         this.StatusText = null;
         if (this.StateValue != ChangeTrackerState.NoChange)
         {
            this.StateValue = ChangeTrackerState.NoChange;
            this.RaiseChanged();
         }
      }

      /// <summary>
      /// Adds the message to the status text, on a line of its own after what is there.
      /// </summary>
      internal void ConcatMessage(string message)
      {
         this.StatusText = string.IsNullOrEmpty(this.StatusText) ? message : string.Concat(this.StatusText, Environment.NewLine, message);
      }

      /// <summary>
      /// Whether the item has a status or error text to show.
      /// </summary>
      internal bool HasStatusInfo() => !string.IsNullOrEmpty(this.StatusText) || !string.IsNullOrEmpty(this.ErrorText);

      internal bool Validate()
      {
         // Without a Validation delegate, ErrorText is left as it was and only the current text
         // decides the result.
         if (this.Validation != null)
         {
           this.ErrorText = this.Validation();
         }

         return string.IsNullOrEmpty(this.ErrorText);
      }
      #endregion
   }
}
