using System.Linq;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
    internal sealed partial class SystemFamilyConfigurationForm
    {
        /// <summary>
        /// Builds the form for the command: its controls, the grids bound to their lists and
        /// filled from the configuration in use, the tabs the application shows (all when it names
        /// none), and the check of the reference project.
        /// </summary>
        internal void Initialize(string commandName)
        {
            InitializeComponent();
            Text = commandName;

            foreach (var grid in new[]
            {
                ConduitTypeGridControl, CableTrayTypeGridControl, BuswayTypeGridControl, MCCableTypeGridControl, FlexTypeGridControl,
                PathwayTypeGridControl, DuctTypeGridControl, FlexDuctTypeGridControl, PipesTypeGridControl, FlexPipesTypeGridControl
            })
            {
                grid.BindGridData();
            }

            var tabs = ConfigureSystemFamilyCommand.GetSystemTypeApplicableTabs?.Invoke(this);
            if (tabs != null)
            {
                foreach (var page in TabControl.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Except(tabs).ToArray())
                {
                    TabControl.TabPages.Remove(page);
                }
            }

            LastSavedConfiguration = SystemTypeConfiguration.Current;
            DataToCheck = LastSavedConfiguration;

            Validator.CreateEditValidator<TextEdit>(ReferenceProjectTextEdit).AddRule(ValidateReferenceProject);
            Load += SystemFamilyConfigurationForm_Load;
        }
    }
}
