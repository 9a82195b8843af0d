namespace alleBex
{
    internal sealed partial class ViewPlacementResult
    {
        /// <summary>
        /// When the placement view was made active, the user's view becomes active again.
        /// </summary>
        public void Dispose()
        {
            if (HasLoadedPlacementView && UserView != null && UserView.IsValidObject && Document != null && !Document.IsModifiable)
            {
                LoadPlacementView(UserView);
                HasLoadedPlacementView = false;
            }
        }
    }
}
