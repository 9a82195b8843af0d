using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using DevExpress.XtraEditors;

namespace alleBex.Mechanical.Revit.PropertiesPanel
{
    /// <summary>
    /// A dockable panel that shows properties of the elements selected in Revit. When it loads it
    /// registers its commands and subscribes to the events it follows; each change of the
    /// selection reaches it through UpdateSelection while it is available.
    /// </summary>
    internal abstract class PropertiesModeControl : DockablePanelBase
    {
        /// <summary>
        /// A selection of more elements than this is not shown until the user asks for it. The
        /// product's limit is hidden data, not part of this build, so none is applied by default.
        /// </summary>
        internal static Setting<int> SelectionLimit { get; } = new Setting<int>("PropertiesPanelSelectionLimit", defaultValueGenerator: () => int.MaxValue);

        private bool runWithoutLimitation;

        /// <summary>The control that shows the properties; hidden while the selection is over the limit.</summary>
        protected Control GridControl { get; set; }

        /// <summary>Tells how many elements are selected.</summary>
        protected LabelControl SelectionInfoLabel { get; set; }

        /// <summary>Shown instead of the properties while the selection is over the limit.</summary>
        protected PanelControl LimitationsReachedPanel { get; set; }

        protected LabelControl LimitationsReachedLabel { get; set; }

        /// <summary>Shows the properties of the selection over the limit all the same.</summary>
        protected SimpleButton RunWithoutLimitationButton { get; set; }

        /// <summary>The elements whose properties the panel shows.</summary>
        protected ICollection<ElementId> SelectedElementIds { get; private set; } = new List<ElementId>();

        /// <summary>
        /// Lets the button show a selection over the limit; run once the controls are set.
        /// </summary>
        protected void InitializeViewSelection()
        {
            RunWithoutLimitationButton.Click += (sender, e) =>
            {
                runWithoutLimitation = true;
                SetControlVisibility(SelectedElementIds);
            };
        }

        /// <summary>
        /// Takes the selection and shows its properties, or the limitation panel when it holds more
        /// elements than the limit (and the user did not ask to show it anyway).
        /// </summary>
        protected void SetControlVisibility(ICollection<ElementId> elementIds)
        {
            elementIds = elementIds ?? new List<ElementId>();
            if (!ReferenceEquals(elementIds, SelectedElementIds))
            {
                runWithoutLimitation = false;
            }

            SelectedElementIds = elementIds;
            Enabled = true;
            bool overLimit = elementIds.Count > SelectionLimit.Value && !runWithoutLimitation;
            SelectionInfoLabel.Text = elementIds.Count.ToString();
            LimitationsReachedPanel.Visible = overLimit;
            GridControl.Visible = !overLimit;
            if (!overLimit)
            {
                SubscribeEvents();
            }
        }

        /// <summary>
        /// Shows the properties of the selected elements again; a failure goes to the handler.
        /// </summary>
        protected void RefreshSelection(Action<Exception> errorHandler)
        {
            try
            {
                LoadSelection(SelectedElementIds);
            }
            catch (Exception exception)
            {
                errorHandler?.Invoke(exception);
            }
        }

        /// <summary>Fills the panel with the properties of the elements.</summary>
        protected virtual void LoadSelection(ICollection<ElementId> elementIds)
        {
        }

        /// <summary>
        /// Reports a failure of the panel to the user and the log.
        /// </summary>
        internal static void ReportError(Exception exception) => alleBex.Core.Revit.Framework.ApplicationBase.HandleException(exception, nameof(PropertiesModeControl));

        /// <summary>Whether the panel can show properties now.</summary>
        public virtual bool IsAvailable => true;

        /// <summary>Registers the commands the panel offers.</summary>
        public virtual void RegisterCommands()
        {
        }

        /// <summary>Subscribes to the events the panel follows.</summary>
        protected virtual void SubscribeEvents()
        {
        }

        /// <summary>Shows the properties of the given elements.</summary>
        public virtual void UpdateSelection(ICollection<ElementId> elementIds)
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RegisterCommands();
            SubscribeEvents();
        }

        public override void OnElementsChanged(ICollection<ElementId> revitSelected)
        {
            base.OnElementsChanged(revitSelected);
            if (IsAvailable)
            {
                UpdateSelection(revitSelected);
            }
        }
    }
}
