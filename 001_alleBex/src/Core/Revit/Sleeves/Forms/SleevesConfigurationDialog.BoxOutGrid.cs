/*
 * Sets up the sleeves configuration dialog's box-out grid so that each row shows one
 * BoxOutPlacementDefinition. A column binder for that type is built from the grid view. Each
 * designer column is then tied to a property through a chain of mapping calls, where each call's
 * returned binder feeds the next. Length properties are mapped with the Length unit category, and
 * the association method column becomes a lookup with fixed display labels. Cell-edit and
 * focus-change handlers are attached last, after which ApplyBoxOutColumn runs over every column of
 * the view.
 */
using alleBex.Core.MEP.Sleeves;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.DirectContext3D;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Creation;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using Autodesk.Revit.UI.Selection;
using alleBex.Core.Revit;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.IFC;
using Autodesk.Revit.DB.DirectContext3D;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.DB.PointClouds;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.Creation;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.UI.Macros;
using Autodesk.Windows;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.IO.Ports;
using Autodesk.Revit.DB.ExtensibleStorage;
using System.Windows.Media;
using Microsoft.Win32;
using Brushes = System.Windows.Media.Brushes;
using SystemWindow = System.Windows.Window;
using Form = System.Windows.Forms.Form;
using Grid = System.Windows.Controls.Grid;
using TextBox = System.Windows.Controls.TextBox;
using MessageBox = System.Windows.MessageBox;
using Binding = System.Windows.Data.Binding;
using Size = System.Drawing.Size;
using ObjectType = Autodesk.Revit.UI.Selection.ObjectType;
using Autodesk.Revit.DB.DirectContext3D;
using System.Windows;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraLayout.Utils;

namespace alleBex.Core.Revit.Sleeves.Forms
{
    internal sealed partial class SleevesConfigurationDialog : ValidatableForm, IConfigurationProvider<SleevesConfigurationData>, ICommandInfo
    {
        /// <summary>
        /// Uses BoxOutGridControl and BoxOutGridView, so both must already exist; calling it a
        /// second time would attach the two event handlers again.
        /// </summary>
        private void InitializeBoxOutGrid()
        {
            // Size options are set on the grid control itself, with this dialog passed in, before
            // any column is bound.
            BoxOutSizeOptionsProvider.ConfigureOptions(BoxOutGridControl, this);

            var placementHintRepository = GridColumnHelpers.ToColumnBinder<BoxOutPlacementDefinition>(BoxOutGridView, null, true, null, true, true);

            // Each MapColumnExpression result replaces placementHintRepository, so the later
            // mappings and the lookup column build on the binder returned by the call before.
            placementHintRepository = placementHintRepository.MapColumnExpression(BoxesRuleNameGridColumn, r => r.RuleName);

            placementHintRepository = placementHintRepository.MapColumnExpression(BoxesBoxOutFamilyGridColumn, r => r.FamilyName);

            placementHintRepository = placementHintRepository.MapColumnExpression(BoxesBoxOutTypeGridColumn, r => r.FamilyType);

            placementHintRepository = placementHintRepository.MapColumnExpression(BoxesLoadedFilePathGridColumn, r => r.FilePathExpanded);

            placementHintRepository = placementHintRepository.MapColumnExpression(BoxesEvaluateInsulationGridColumn, r => r.EvaluateInsulation);

            // The four length columns from here on pass UnitCategory.Length, unlike the text and
            // flag columns above.
            placementHintRepository = placementHintRepository.MapColumnExpression(BoxesAssociationValueGridColumn, r => r.AssociationValue, unitCategory: UnitCategory.Length);

            placementHintRepository = placementHintRepository.MapColumnExpression(BoxesIncrementHeightValueGridColumn, r => r.IncrementHeightValue, unitCategory: UnitCategory.Length);

            placementHintRepository = placementHintRepository.MapColumnExpression(BoxesIncrementWidthValueGridColumn, r => r.IncrementWidthValue, unitCategory: UnitCategory.Length);

            placementHintRepository = placementHintRepository.MapColumnExpression(BoxesLengthExtensionValueGridColumn, r => r.LengthExtensionValue, unitCategory: UnitCategory.Length);

            // Only the two methods added here get labels; the dictionary maps each enum value to
            // the text the lookup column displays for it.
            var associationMethodLabels = new Dictionary<BoxOutAssociationMethod, string>();
            associationMethodLabels.Add(BoxOutAssociationMethod.EdgeToEdge, "Ustaw na");
            associationMethodLabels.Add(BoxOutAssociationMethod.CenterToCenter, "Rozszerz o");

            placementHintRepository.AddLookupColumn(BoxesAssociationMethodGridColumn, r => r.AssociationMethod, associationMethodLabels);

            // Cell edits and row focus changes in the box-out grid go to these two dialog
            // handlers.
            BoxOutGridView.CellValueChanged += OnSleeveCellValueChanged;
            BoxOutGridView.FocusedRowChanged += OnBoxOutFocusedRowChanged;
            // Runs last so that every column in the view, whether mapped above or not, goes
            // through ApplyBoxOutColumn once.
            BoxOutGridView.Columns.ForEach(ApplyBoxOutColumn);
        }
    }
}
