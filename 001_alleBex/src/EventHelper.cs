using System;
using System.Windows.Input;

using DevExpress.XtraEditors;

namespace alleBex
{
    /// <summary>
    /// Binds commands to the custom buttons of a grid's navigator.
    /// </summary>
    internal static class EventHelper
    {
        /// <summary>
        /// Runs the command with the parameter whenever the button is clicked (when the command
        /// can run then); disposing the result stops it.
        /// </summary>
        internal static IDisposable ObserveEvent(NavigatorCustomButton button, ICommand command, object parameter)
        {
            ControlNavigator navigator = button.Navigator;
            void OnButtonClick(object sender, NavigatorButtonClickEventArgs e)
            {
                if (e.Button == button && command.CanExecute(parameter))
                {
                    command.Execute(parameter);
                    e.Handled = true;
                }
            }

            navigator.ButtonClick += OnButtonClick;
            return new Subscription(() => navigator.ButtonClick -= OnButtonClick);
        }

        private sealed class Subscription : IDisposable
        {
            private Action unsubscribe;

            internal Subscription(Action unsubscribe)
            {
                this.unsubscribe = unsubscribe;
            }

            public void Dispose()
            {
                unsubscribe?.Invoke();
                unsubscribe = null;
            }
        }
    }
}
