namespace alleBex.Core.Revit.AssignLevel
{
    /// <summary>
    /// The user's Assign Level settings, kept in the user settings: the scope chosen last.
    /// </summary>
    internal sealed class AssignLevelSettings
    {
        private readonly Setting<AssignLevelSelectionOptions> selectionConfiguration =
            new Setting<AssignLevelSelectionOptions>("AssignLevelSelectionConfiguration", defaultValueGenerator: () => AssignLevelSelectionOptions.Project);

        internal static AssignLevelSettings Default { get; } = new AssignLevelSettings();

        /// <summary>
        /// The scope the dialog opens with: the one confirmed last, the project at first.
        /// </summary>
        internal AssignLevelSelectionOptions SelectionConfiguration
        {
            get => selectionConfiguration.Value;
            set => selectionConfiguration.Value = value;
        }
    }
}
