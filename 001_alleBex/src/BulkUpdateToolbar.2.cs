/*
 * Sets up the toolbar's grid and its navigator. It builds the navigator image collection if none
 * exists, then adds the standard and custom navigator buttons: duplicate, export and, optionally,
 * a pair of grid-state buttons. It then adds behaviour for the kind of view in use, grid or banded
 * grid. Finally it takes the tooltip controller of a hosting ValidatableForm. One GridViewCommands
 * instance, owned by this toolbar, holds both view casts and supplies the handlers for export,
 * bulk column updates, new-row placement and the banded popup menu.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit;
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal sealed partial class BulkUpdateToolbar<ElementType2> where ElementType2 : new()
    {
        #region Properties

        /// <summary>
        /// Returns the static summaryItemCaptions dictionary, so every toolbar instance reads the
        /// same captions per SummaryItemType.
        /// </summary>
        private static Dictionary<SummaryItemType, string> SummaryTypeText
        {
            get { return summaryItemCaptions; }
        }

        #endregion

        #region Methods

        #region SetCommonSettings

        /// <summary>
        /// Creates commands and sets its Owner before any of its methods are registered as
        /// handlers. The later steps then store commands.View2 and commands.BandedView, which those
        /// handlers work with.
        /// </summary>
        private void SetCommonSettings()
        {
            var commands = new GridViewCommands();
            commands.Owner = this;

            #region Grid Navigator Images

            // The eight images are added only while GridNavigatorImages is still null, so a
            // repeated call reuses the existing collection instead of adding duplicates.
            if (GridNavigatorImages == null)
            {
                GridNavigatorImages = SelfHolder0623.Get();

                SingletonHolder09511.Invoke(SingletonHolder1155.Invoke(GridNavigatorImages), ResourceImages.ResourceImage143685);
                SingletonHolder09511.Invoke(SingletonHolder1155.Invoke(GridNavigatorImages), ResourceImages.ResourceImage143714);
                SingletonHolder09511.Invoke(SingletonHolder1155.Invoke(GridNavigatorImages), ResourceImages.ResourceImage142406);
                SingletonHolder09511.Invoke(SingletonHolder1155.Invoke(GridNavigatorImages), ResourceImages.ResourceImage142872);
                SingletonHolder09511.Invoke(SingletonHolder1155.Invoke(GridNavigatorImages), ResourceImages.ResourceImage142957);
                SingletonHolder09511.Invoke(SingletonHolder1155.Invoke(GridNavigatorImages), ResourceImages.ResourceImage143384);
                SingletonHolder09511.Invoke(SingletonHolder1155.Invoke(GridNavigatorImages), ResourceImages.ResourceImage142756);
                SingletonHolder09511.Invoke(SingletonHolder1155.Invoke(GridNavigatorImages), ResourceImages.ResourceImage142561);
            }

            // The collection is assigned to the grid's navigator on every call, whether it was
            // just built or already existed.
            Holder0082.Invoke(InstanceHolder905.Invoke(Holder405.Invoke(Grid)), GridNavigatorImages);

            #endregion

            #region Navigator Buttons

            // The flag is true only when UseParentControl, taken as 0 or 1, equals the integer
            // read from ResourceData.
            BriskEddy.Invoke(Grid, (UseParentControl ? 1 : 0) == ResourceData.ReadInt32(28080));

            Holder0466.Invoke(Holder405.Invoke(Grid), AlphaSlot.Get());

            SelfInstanceHolder101.Invoke(Host089.Invoke(InstanceHolder905.Invoke(Holder405.Invoke(Grid))), Holder0273.Get());
            SharedInstanceHolder74.Invoke(Host089.Invoke(InstanceHolder905.Invoke(Holder405.Invoke(Grid))), ResourceData.ReadInt32(28084));

            SelfInstanceHolder101.Invoke(InstanceHolder0609.Invoke(InstanceHolder905.Invoke(Holder405.Invoke(Grid))), Holder466.Get());
            SharedInstanceHolder74.Invoke(InstanceHolder0609.Invoke(InstanceHolder905.Invoke(Holder405.Invoke(Grid))), ResourceData.ReadInt32(28088));

            InstanceHolder582.Invoke(InstanceHolder552.Invoke(InstanceHolder905.Invoke(Holder405.Invoke(Grid))));

            // The array size and the three slot indices all come from ResourceData, so the array
            // must be large enough for those indices. Each filled slot then goes through
            // SetButtonVisible via a delegate that is created on first use and cached in
            // DelegateCache.
            NavigatorButton[] buttons = NavigatorButtonArrayFactory.CreateArray(ResourceData.ReadInt32(28092));
            buttons[ResourceData.ReadInt32(28096)] = Holder0785.Invoke(InstanceHolder905.Invoke(Holder405.Invoke(Grid)));
            buttons[ResourceData.ReadInt32(28100)] = SingletonHolder05610.Invoke(InstanceHolder905.Invoke(Holder405.Invoke(Grid)));
            buttons[ResourceData.ReadInt32(28104)] = Holder1066.Invoke(InstanceHolder905.Invoke(Holder405.Invoke(Grid)));
            SequenceIterators.ForEach<NavigatorButton>(buttons, DelegateCache.ConfigureNavigatorButton ?? (DelegateCache.ConfigureNavigatorButton = new Action<NavigatorButton>(DelegateCache.Instance.SetButtonVisible)));

            // DuplicateButtonSpacer and DuplicateButton are kept in fields, so other members of
            // the class can reach them after setup.
            DuplicateButtonSpacer = InstanceHolder10419.Invoke(InstanceHolder552.Invoke(InstanceHolder905.Invoke(Holder405.Invoke(Grid))));
            Knot.Invoke(DuplicateButtonSpacer, ResourceData.ReadInt32(28108) != 0);

            DuplicateButton = InstanceHolder10419.Invoke(InstanceHolder552.Invoke(InstanceHolder905.Invoke(Holder405.Invoke(Grid))));
            SharedInstanceHolder74.Invoke(DuplicateButton, ResourceData.ReadInt32(28112));
            SelfInstanceHolder101.Invoke(DuplicateButton, InstanceHolder655.Get());
            // A click on this button runs DuplicateRows on this toolbar.
            Holder1608.Invoke(DuplicateButton, new ButtonClickHandler(new Action(DuplicateRows)), FuncObjectHolder.Instance);
            // A further custom button is added without being stored. Only a boolean from
            // ResourceData is applied to it.
            Knot.Invoke(InstanceHolder10419.Invoke(InstanceHolder552.Invoke(InstanceHolder905.Invoke(Holder405.Invoke(Grid)))), ResourceData.ReadInt32(28116) != 0);

            NavigatorCustomButton exportButton = InstanceHolder10419.Invoke(InstanceHolder552.Invoke(InstanceHolder905.Invoke(Holder405.Invoke(Grid))));
            SharedInstanceHolder74.Invoke(exportButton, ResourceData.ReadInt32(28120));
            SelfInstanceHolder101.Invoke(exportButton, Holder0263.Get());
            // The export button's click runs commands.ExportToFile, which reaches the grid through
            // the View2 and BandedView set further down.
            IDisposable exportSubscription = Holder1608.Invoke(exportButton, new ButtonClickHandler(new Action(commands.ExportToFile)), FuncObjectHolder.Instance);
            Knot.Invoke(InstanceHolder10419.Invoke(InstanceHolder552.Invoke(InstanceHolder905.Invoke(Holder405.Invoke(Grid)))), ResourceData.ReadInt32(28124) != 0);

            NavigatorCustomButton gridStateButton;
            // Neither grid-state button is created unless HasGridStates is true and View casts to
            // a GridView.
            if (HasGridStates)
            {
                if (GridViewCaster2.AsGridView(View) != null)
                {
                    gridStateButton = InstanceHolder10419.Invoke(InstanceHolder552.Invoke(InstanceHolder905.Invoke(Holder405.Invoke(Grid))));
                    SentinelHolder52.Invoke(gridStateButton, ResourceData.ReadInt32(28128));
                    SharedInstanceHolder74.Invoke(gridStateButton, ResourceData.ReadInt32(28132));
                    SelfInstanceHolder101.Invoke(gridStateButton, Lahar.Get(SelfInstanceHolder1042.Get(), SingletonHolder086.Get()));
                    // The click action is built from gridStateButton itself by
                    // CreateButtonClickAction.
                    Holder1608.Invoke(gridStateButton, new ButtonClickHandler(CreateButtonClickAction(gridStateButton)), FuncObjectHolder.Instance);

                    NavigatorCustomButton secondStateButton = InstanceHolder10419.Invoke(InstanceHolder552.Invoke(InstanceHolder905.Invoke(Holder405.Invoke(Grid))));
                    SentinelHolder52.Invoke(secondStateButton, ResourceData.ReadInt32(28136));
                    Knot.Invoke(secondStateButton, ResourceData.ReadInt32(28140) != 0);
                }
            }

            #endregion

            #region Grid View

            ColumnView view = View;
            // View2 is null when View is not a GridView. In that case the whole block is skipped,
            // and BulkUpdateApplyAction keeps whatever value it had before.
            commands.View2 = GridViewCaster2.AsGridView(view);
            if (commands.View2 != null)
            {
                Holder1415.Invoke(IronIslandHolder.Invoke(commands.View2), (DefaultBoolean)ResourceData.ReadInt32(28144));
                Holder0265.Invoke(Holder085.Invoke(commands.View2), Holder0693.Get().Value);
                // Holder0693's value is applied to the view above. When that value is true,
                // KestrelBeacon is also invoked on the view.
                if (Holder0693.Get().Value) KestrelBeacon.Invoke(commands.View2);

                BulkUpdateApplyAction = new Action<DevExpress.XtraGrid.Columns.GridColumn, object>(commands.SetColumnValueForRows);

                // ApplyNewItemRowPosition is handed to ExecuteBeforeShow rather than run now.
                Mere2.Invoke(ExecuteBeforeShow, new Action(commands.ApplyNewItemRowPosition));

                // Both registrations use the same FooterCustomDraw delegate, which is created once
                // on first use and then taken from the GridEventHandlers cache.
                SelfHolder0473.Invoke(commands.View2, GridEventHandlers.FooterCustomDraw ?? (GridEventHandlers.FooterCustomDraw = new FooterCellCustomDrawEventHandler(DrawFooterSummary)));
                InstanceHolder934.Invoke(commands.View2, GridEventHandlers.FooterCustomDraw ?? (GridEventHandlers.FooterCustomDraw = new FooterCellCustomDrawEventHandler(DrawFooterSummary)));

                // Status-cell drawing is hooked only when ErrorStatusColumn is set.
                if (ErrorStatusColumn != null)
                    InstanceHolder0788.Invoke(commands.View2, DelegateCache.DrawStatusCellHandler ?? (DelegateCache.DrawStatusCellHandler = new RowCellCustomDrawEventHandler(DelegateCache.Instance.DrawStatusCell)));
            }

            #endregion

            #region Banded Grid View

            // The banded check does not depend on the grid-view check, so both blocks run for a
            // view that passes both casts.
            view = View;
            commands.BandedView = BandedGridViewCaster.AsBandedGridView(view);
            if (commands.BandedView != null)
            {
                SingletonHolder060.Invoke(GarnetKeel.Invoke(commands.BandedView), ResourceData.ReadInt32(28148) != 0);
                Holder0798.Invoke(commands.BandedView, new PopupMenuShowingEventHandler(commands.InjectMenuItem));
            }

            #endregion

            #region Validation

            // If the grid's form is not a ValidatableForm, the cast yields null and the grid's
            // tooltip controller is left unchanged.
            ValidatableForm form = ValidatableFormAs.AsValidatableForm(InstanceHolder07712.Invoke(Grid));
            if (form != null)
            {
                InstanceHolder1299.Invoke(Grid, form.DefaultToolTipController);
            }

            #endregion
        }

        #endregion

        #endregion
    }
}
