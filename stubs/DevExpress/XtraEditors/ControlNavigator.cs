// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum NavigatorButtonType
    {
        Custom,
        Append,
        Remove,
        Edit,
        EndEdit,
        CancelEdit,
    }

    /// <summary>A button of a data navigator.</summary>
    public abstract class NavigatorButtonBase
    {
        public abstract NavigatorButtonType ButtonType { get; }

        public bool Enabled { get; set; } = true;

        public bool Visible { get; set; } = true;

        public string Hint { get; set; } = string.Empty;

        public int ImageIndex { get; set; } = -1;

        public object Tag { get; set; }

        /// <summary>The navigator the button is on; set when the button is added to it.</summary>
        public ControlNavigator Navigator { get; internal set; }
    }

    /// <summary>One of the navigator's own buttons (append, remove, ...).</summary>
    public class NavigatorButton : NavigatorButtonBase
    {
        public NavigatorButton(NavigatorButtonType buttonType)
        {
            ButtonType = buttonType;
        }

        public override NavigatorButtonType ButtonType { get; }
    }

    /// <summary>A button the project adds to a navigator.</summary>
    public class NavigatorCustomButton : NavigatorButtonBase
    {
        public override NavigatorButtonType ButtonType => NavigatorButtonType.Custom;
    }

    public class NavigatorCustomButtons : Collection<NavigatorCustomButton>
    {
        public NavigatorCustomButtons()
        {
        }

        public NavigatorCustomButtons(ControlNavigator navigator)
        {
            Navigator = navigator;
        }

        /// <summary>The navigator whose buttons these are.</summary>
        public ControlNavigator Navigator { get; }

        protected override void InsertItem(int index, NavigatorCustomButton item)
        {
            item.Navigator = Navigator;
            base.InsertItem(index, item);
        }

        /// <summary>Adds a new custom button and gives it.</summary>
        public new NavigatorCustomButton Add()
        {
            var button = new NavigatorCustomButton();
            base.Add(button);
            return button;
        }
    }

    /// <summary>The buttons of a navigator.</summary>
    public class NavigatorButtons
    {
        public NavigatorButtons()
        {
            CustomButtons = new NavigatorCustomButtons();
        }

        public NavigatorButtons(ControlNavigator navigator)
        {
            CustomButtons = new NavigatorCustomButtons(navigator);
        }

        public NavigatorButton Append { get; } = new NavigatorButton(NavigatorButtonType.Append);

        public NavigatorButton Remove { get; } = new NavigatorButton(NavigatorButtonType.Remove);

        public NavigatorButton Edit { get; } = new NavigatorButton(NavigatorButtonType.Edit);

        public NavigatorButton EndEdit { get; } = new NavigatorButton(NavigatorButtonType.EndEdit);

        public NavigatorButton CancelEdit { get; } = new NavigatorButton(NavigatorButtonType.CancelEdit);

        /// <summary>The images the buttons' ImageIndex values refer to.</summary>
        public ImageList ImageList { get; set; }

        public NavigatorCustomButtons CustomButtons { get; }
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButtonBase button)
        {
            Button = button;
        }

        public NavigatorButtonBase Button { get; }

        /// <summary>Set by a handler that has done what the button does.</summary>
        public bool Handled { get; set; }
    }

    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    /// <summary>The data navigator of a grid: its buttons, and the event of a button click.</summary>
    public class ControlNavigator
    {
        public event NavigatorButtonClickEventHandler ButtonClick;

        public ControlNavigator()
        {
            Buttons = new NavigatorButtons(this);
        }

        public NavigatorButtons Buttons { get; }

        public Padding Margin { get; set; }

        /// <summary>Whether the navigator is shown.</summary>
        public bool Visible { get; set; } = true;

        /// <summary>The format of the record text ("{0} of {1}": the position and the count).</summary>
        public string TextStringFormat { get; set; } = "Record {0} of {1}";

        /// <summary>Tells the handlers that the button was clicked; true when one has handled it.</summary>
        internal bool PerformClick(NavigatorButtonBase button)
        {
            var args = new NavigatorButtonClickEventArgs(button);
            ButtonClick?.Invoke(this, args);
            return args.Handled;
        }
    }
}
