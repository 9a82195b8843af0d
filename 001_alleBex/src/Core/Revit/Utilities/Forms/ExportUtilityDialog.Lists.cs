/*
 * Holds the dialog's list-backed state: four binding lists, an array of views and a dictionary of
 * exporters keyed by string. Each is a get-only property, so it can be assigned only during
 * construction, and later code can change the contents but never swap in another collection.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using XtraMsgBox = DevExpress.XtraEditors.XtraMessageBox;
using XtraLabel = DevExpress.XtraEditors.LabelControl;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using CheckEdit = DevExpress.XtraEditors.CheckEdit;
using EventArgs = System.EventArgs;
using Exception = System.Exception;
using XtraPanel = DevExpress.XtraEditors.PanelControl;
using XtraSimpleButton = DevExpress.XtraEditors.SimpleButton;
using XtraTextBox = DevExpress.XtraEditors.TextEdit;

namespace alleBex.Core.Revit.Utilities.Forms
{
	internal sealed partial class ExportUtilityDialog : ValidatableForm, IConfigurationProvider<ExportUtilityConfigurationData>, ICommandInfo
	{
		/// <summary>
		/// A BindingList raises ListChanged on add, remove and reset, so controls bound to it can
		/// refresh themselves.
		/// </summary>
		private BindingList<ExportSourceFilter> SourceFilters { get; }
		private BindingList<SourceItem> SourceItems { get; }
		private BindingList<ExportDestination> Destinations { get; }
		private BindingList<PreviewItem> PreviewItems { get; }
		private Autodesk.Revit.DB.View[] AllPrintableViews { get; }
		/// <summary>
		/// Lookups use the default string comparer, which is case-sensitive.
		/// </summary>
		private Dictionary<string, IModelDataExportDestination> ExporterInstances { get; }
	}
}
