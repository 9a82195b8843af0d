namespace alleBex.Core.Revit.AssignLevel.Forms
{
    internal sealed partial class AssignLevelDialog
    {
        /// <summary>
        /// The dialog needs a level to assign.
        /// </summary>
        private bool IsLevelSelected() => LevelLookUpEdit.EditValue != null;
    }
}
