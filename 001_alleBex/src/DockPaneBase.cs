namespace alleBex
{
    /// <summary>
    /// A dockable pane that says whether it can be used now and acts each time it is shown.
    /// </summary>
    internal abstract class DockPaneBase : DockablePanelBase
    {
        /// <summary>
        /// Whether the pane can be used now; a pane that cannot is not refreshed.
        /// </summary>
        public abstract bool IsAvailable { get; }

        public override bool IsEnabled => IsAvailable;

        /// <summary>
        /// Runs each time the pane is shown.
        /// </summary>
        public virtual void OnShowing()
        {
        }

        protected override void OnPaneVisibilityChanged(bool shown)
        {
            base.OnPaneVisibilityChanged(shown);
            if (shown)
            {
                OnShowing();
            }
        }
    }
}
