namespace alleBex.Core.Revit.UI
{
    using System;
    using System.Linq;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Views.Grid;

    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    [DefaultProperty("DataSource")]
    [
    EditorBrowsable(EditorBrowsableState.Never)]
    public class StatusComponent : Component, ISupportInitialize
    {
        #region Fields (8) 

        RepositoryItemComboBox combo;
        GridView gView;
        private bool colorGridRows = true;
        private bool colorComboBoxRows = true;
        private readonly Brush blackBrush = new SolidBrush(Color.Black);
        private Pen selectedPen;

        // Required designer variable.
        System.ComponentModel.IContainer components;
        BindingSource bindingSource1;

        #endregion Fields 

        #region Constructors (2) 

        public StatusComponent()
            : base()
    {
        this.InitializeComponent();
        }

        public StatusComponent(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

    #endregion Constructors 

        #region Properties (7) 

            /// <summary>
            /// The collection of IStatusDefinition items.
            /// </summary>
            [Category("Data"),
            DefaultValue(null),
            AttributeProvider(typeof(IListSource)),
            Description("The collection of IStatusDefinition items."),
            RefreshProperties(RefreshProperties.Repaint)]
             public Object DataSource
             {
                get { return bindingSource1.DataSource; }
                set { bindingSource1.DataSource = value; }
             }

            /// <summary>
            /// The combo box where the user selects a status from the status definitions
            /// provided to this component.
            /// </summary>
            [DefaultValue(null),
            Description("The combo box where the user selects a status from the status definitions provided to this component."),
            Category("Controls")]
            public RepositoryItemComboBox StatusComboBox
            {
                get { return combo; }
                set { combo = value; }

            }

            /// <summary>
            /// The GridView that has its rows colored by status. Additional
            /// GridViews can be added with the AddColoringToView method.
            /// </summary>
            [Description("The GridView that has its rows colored by status. Additional GridViews can be added with the AddColoringToView method."),
            DefaultValue(null),
            Category("Controls")]
            public GridView GridView
            {
                get { return gView; }
                set { gView = value; }
            }

            /// <summary>
            /// Should the rows of GridView be colored by their status?
            /// </summary>
            [Description("Should the rows of GridView be colored by their status?"),
            DefaultValue(true),
            Category("Appearance")]
            public bool ColorGridRows
        {
                get { return colorGridRows; }
                set { colorGridRows = value; }
            }

            /// <summary>
            /// Should status names in the StatusComboBox be colored?
            /// </summary>
            [Description("Should status names in the StatusComboBox be colored?"),
            DefaultValue(true),
            Category("Appearance")]
            public bool ColorComboBoxRows
            {
                get { return colorComboBoxRows; }
                set { colorComboBoxRows = value; }
            }

            private Brush BlackBrush
            {
                get { return blackBrush; }
            }
            private Pen SelectedPen
            {
                get { return selectedPen; }
                set { selectedPen = value; }
            }
        #endregion Properties 

        #region Methods (8) 

        // Private Methods (4) 

            private Color GetColor(string status)
            {
                StatusDefinition existing = bindingSource1.Cast<StatusDefinition>()
                             .FirstOrDefault(item => item.Name == status);
                return (existing == null) ? SystemColors.AppWorkspace : existing.Color;
            }

            /// <summary>
            /// Colors the rows of an additional GridView by their status.
            /// </summary>
            internal void AddColoringToView(GridView view)
            {
                view.RowStyle += gView_RowStyle(view);
            }

        private void ListBoxControlDrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            string status = e.Item.ToString();
            Color backgroundColor = GetColor(status);

            // Draw the item.

            e.Cache.FillRectangle(e.Cache.GetSolidBrush(backgroundColor), e.Bounds);
            
            Font font = e.Appearance.Font;
            // Draw a selection rectangle.
            if (e.State.HasFlag(DrawItemState.Selected))
            {
                font = StatusComboBox.AppearanceDropDown.Options.UseFont ?
                        StatusComboBox.AppearanceDropDown.Font : StatusComboBox.Appearance.Font;
                e.Cache.DrawRectangle(SelectedPen, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 2, e.Bounds.Height - 2));
            }

            SizeF size = e.Cache.CalcTextSize(status, font);
            float width = size.Width;

            
            if (width > e.Bounds.Width - 6)
            {
                width = e.Bounds.Width - 4;
            }
            float left = e.Bounds.X + 4;
            float top = e.Bounds.Y  + (
                     e.Bounds.Height - size.Height) / 2;
            RectangleF rec =
                new RectangleF(left, top, width, size.Height);
            // Draw text.
            e.Cache.DrawString(status, font,
                BlackBrush, rec);

                e.Handled = true;
                } 

            private RowStyleEventHandler gView_RowStyle(GridView gView)
            {
               return (sender, e) =>
               {
                   IStatusReporter an;
			       if(gView.IsValidRowHandle(e.RowHandle))
				       an = gView.GetRow(e.RowHandle) as IStatusReporter;
			       else
				       return;
			       if(an == null)
				       return;

                   e.Appearance.BackColor = GetColor(an.Status);
               };
	           
            } 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();

        }

        void ISupportInitialize.BeginInit()
        {
            
        }

        void ISupportInitialize.EndInit()
        {

            if (GridView != null && GridView.GridControl.IsDesignMode)
                return;

            if (ColorComboBoxRows && StatusComboBox != null)
            {
                StatusComboBox.DrawItem += ListBoxControlDrawItem;
                SelectedPen = new Pen(BlackBrush) { Alignment = PenAlignment.Inset, DashStyle = DashStyle.Dot };
            }
            
            // Add handlers for the RowStyle events of the GridViews.
            if (ColorGridRows && GridView != null)
            {
                GridView.RowStyle += gView_RowStyle(GridView);
            }
        }
        #endregion Methods 
    }

}
