#region Namespaces

using System;
using System.IO;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Revit.SystemFamilies.Forms;

#endregion

namespace alleBex
{
    /// <summary>
    /// With manual transaction mode, Revit opens no transaction for this command. The command makes
    /// no model change itself and only posts a placement request.
    /// </summary>
    [Transaction( TransactionMode.Manual )]
    [Regeneration( RegenerationOption.Manual )]
    internal sealed class SystemFamilyPlacement : ExternalCommandBase
    {
        #region Private Static Fields

        /// <summary>
        /// These static values are shared by every instance and stay null until assigned. The
        /// placement-tab provider is optional.
        /// </summary>
        private static string[] parameterPrefixes;
        private static string helpLinkUrl;
        private static Func<SystemFamilyPlacementForm, (DevExpress.XtraTab.XtraTabPage, PlaceSystemFamilyTypeDataBase)[]> getSystemFamilyPlacements;

        #endregion

        #region Protected Properties
        /// <summary>
        /// Forms drop-down button description.
        /// </summary>
        protected override string ButtonText => Labels.SYSTEM_FAMILY_PLACEMENT_TEXT;

        /// <summary>
        /// The command's display name.
        /// </summary>
        protected override string DisplayName => Labels.SYSTEM_FAMILY_PLACEMENT_TOOLTIP;
        #endregion

        #region Public Properties
        /// <summary>
        /// The command's help link.
        /// </summary>
        /// 
        public override string HelpUrl => Labels.SYSTEM_FAMILY_PLACEMENT_LABEL;

        /// <summary>
        /// The command's button icon.
        /// </summary>
        /// 
        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource( typeof(ResourceImages).Assembly, ResourceImages.SYSTEM_FAMILY_PLACEDMENT_LARGE );

        /// <summary>
        /// Prefixes used to identify additional parameters considered by the command.
        /// </summary>
        internal static string[] ParameterPrefixes
        {
            get => parameterPrefixes;
            set => parameterPrefixes = value;
        }

        /// <summary>
        /// Help portal URL used to instruct users on command usage.
        /// </summary>
        internal static string HelpLinkUrl
        {
            get => helpLinkUrl;
            set => helpLinkUrl = value;
        }
        #endregion

        #region Internal Static Properties
        /// <summary>
        /// Gets If supplied, tabs corresponding to the type of <see cref="SystemFamilyPlacementForm"/> provided.
        /// </summary>
        internal static Func<SystemFamilyPlacementForm, (DevExpress.XtraTab.XtraTabPage, PlaceSystemFamilyTypeDataBase)[]> GetSystemFamilyTypePlacements
        {
            get => getSystemFamilyPlacements;
            set => getSystemFamilyPlacements = value;
        }
        #endregion

        #region Command Implementation
        /// <summary>
        /// Implements the core logic of the command's execution, responsible for displaying the system family placement form
        /// and requesting placement of the chosen element type.
        /// </summary>
        /// <param name="commandData">The external command data from Revit.</param>
        /// <param name="message">Error messages returned from the execution.</param>
        /// <param name="elements">Reserved for future use, currently unused.</param>
        /// <returns>Returns the result of the command's execution, indicating success or failure.</returns>
        protected override Result ExecuteCommand( ExternalCommandData commandData, ref string message, ElementSet elements )
        {
            try
            {
                // A form shown with ShowDialog is not disposed when it closes, so the using block
                // disposes it on every return path.
                using( SystemFamilyPlacementForm configurationForm = new SystemFamilyPlacementForm() )
                {
                    ControlExtensions.InitializeForm( configurationForm, this, true );

                    // All three conditions must hold: the user pressed OK, the selector holds an
                    // ElementType (the pattern also rejects null), and the element is still valid
                    // in the document.
                    if( configurationForm.ShowDialog() == DialogResult.OK
                        && ( configurationForm.SelectedType is ElementType systemType )
                        && systemType.IsValidObject )
                    {
                        // Placement is posted, not performed. Revit starts it after this command
                        // returns, so Succeeded means only that the request was made.
                        commandData.Application.ActiveUIDocument.PostRequestForElementTypePlacement( systemType );
                        return Result.Succeeded;
                    }
                    else
                    {
                        // Closing without OK, having no type selected, or having an invalid type
                        // all end here.
                        return Result.Cancelled;
                    }
                }
            }
            catch( ArgumentException ex )
            {
                // Only ArgumentException is handled. It is logged, shown to the user, and reported
                // as Failed.
                Logger2.Instance.LogError( ex );
                Dialogs.ShowError( ex.Message, StringHolder.Text );
                return Result.Failed;
            }
        }
        #endregion
    }
}
