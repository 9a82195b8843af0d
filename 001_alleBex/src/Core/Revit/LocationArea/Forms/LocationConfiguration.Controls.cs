/*
 * Fills the location configuration form's editors from the open Revit document and from fixed
 * option lists, and exposes the command's title, icon and help link. PopulateControls reads the
 * document's selectable parameter names once and hands the same array to two combo boxes and four
 * dynamic-name text edits. It then fills the duplicate-handling lookups, binds the template,
 * filter-condition and viewport-orientation lookups, and wires the two sheet-numbering check edits
 * as one group. Sorted element type names feed four default-view combo boxes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.Extensions;
using alleBex.Core.Revit.LocationArea.Resources.Views;
using alleBex.Core.Revit.Sheets;
using alleBex.Core.Revit.Views;
using Res = alleBex.Core.Revit.LocationArea.Forms.Resources;
using alleBex.Core.Revit.Templates;

namespace alleBex.Core.Revit.LocationArea.Forms
{
    internal sealed partial class LocationConfiguration : ValidatableForm, IConfigurationProvider<LocationConfigurationData>, ICommandInfo
    {
            
        private void PopulateControls()
        {
            var me = this;
            
            ControlExtensions.InvokeCheckChanged(ChangeLocationStatusCheckEdit);
            // ToArray runs the enumeration over the document once, so all six parameter editors
            // below get the same list without querying the document again.
            var parameters = SpoolingExtensions.EnumerateSelectableParameterNames(DocumentProvider.Document).ToArray();
            new[]
            {
                SchedulesApplyParameterComboBoxEdit,
                SchedulesFilterByComboBoxEdit
            }.ForEach(cb => cb.PopulateParametersComboBox(parameters));
            new[]
            {
                ViewsNamingParametersDynamicNameTextEdit,
                SchedulesNamingParametersDynamicNameTextEdit,
                SheetsNumberingParametersDynamicNameTextEdit,
                SheetsNamingParametersDynamicNameTextEdit
            }.ForEach(textEdit => textEdit.PopulateParametersComboBox(parameters));
            new []
            {
                ViewsNamingDuplicateLookUpEdit,
                SchedulesNamingDuplicateLookUpEdit,
                SheetsNumberingDuplicateLookUpEdit,
            }.ForEach(ce => ce.PopulateConflictOptions()); 
            ControlExtensions.BindBooleanOptions(ViewsTemplateLookUpEdit.Properties);
            var filterConditionProperties = SchedulesFilterConditionLookUpEdit.Properties;
            // The filter-condition lookup's properties are set up by these calls before its
            // text-edit style is set to Standard.
            HollowForgeHolder.Apply(filterConditionProperties, SelfHolder1254.Create());
            InstanceHolder121.Apply(filterConditionProperties, IvoryDune.Get(SelfHolder1254.Create()));
            filterConditionProperties.TextEditStyle = TextEditStyles.Standard;
            var checkEdits = new[]
            {
                SheetsNumberingStartCheckEdit,
                SheetsNumberingParametersCheckEdit
            };
            // Both sheet-numbering check edits share one CheckedChanged handler, and the same
            // two-element array is then passed as a single group to EnforceSingleCheck.
            checkEdits.ForEach(ce => ce.CheckedChanged +=CheckedChanged);
            ControlExtensions.EnforceSingleCheck(checkEdits, CheckEditHolder.Instance);
            // Names are sorted with the default string comparer and materialized once, so the four
            // combo boxes receive one shared ordered list; for example, "Floor Plan" comes before
            // "Section".
            var viewSelections = RevitExtensions2.GetAllElementTypes(DocumentProvider.Document)
                .Select(viewFamilyType => viewFamilyType.Name)
                .OrderBy(name =>name)
                .ToArray();
            new[]{PlanViewsComboBoxEdit,View3DComboBoxEdit,SectionViewsComboBox,ElevationViewsComboBox}.ForEach(comboBox => me.PopulateDefaultViews(comboBox, viewSelections));
            var viewportTypeOrientationRepository = ViewportTypeOrientationLookUpEdit.Properties;
            // Maps each of the nine orientation values to its localized display text; a repeated
            // key would throw while the dictionary is built.
            var dataSource =  new Dictionary<OrientationDirection,string>
                {
                    {OrientationDirection.Up             , Res.LookUp_Up},
                    {OrientationDirection.UpperLeft      , Res.LookUp_UpperLeft},
                    {OrientationDirection.UpperRight     , Res.LookUp_Upper_Right},
                    {OrientationDirection.Left           , Res.LookUp_Left},
                    {OrientationDirection.Center         , Res.LookUp_Center},
                    {OrientationDirection.Right          , Res.LookUp_Right},
                    {OrientationDirection.LowerLeft      , Res.LookUp_Lower_Left},
                    {OrientationDirection.Down           , Res.LookUp_Down},
                    {OrientationDirection.LowerRight     , Res.LookUp_Lower_Right}
                };
            ControlExtensions.BindLookUpItems(viewportTypeOrientationRepository, dataSource, null, StringHolder.Text);
            new BaseControl[]{PercentageFillSpinEdit,PercentageFillLabel}.ForEach(control => me.ComponentChecked(control));
        }

        /// <summary>
        /// Each read of these three properties constructs a new LocationConfigCommand and returns
        /// one of its values.
        /// </summary>
        public string Title => new LocationConfigCommand().CommandName;
        
        public Stream IconResource => new LocationConfigCommand().IconResource;
        
        public string HelpLink => new LocationConfigCommand().HelpUrl;
    }
}
