#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation
{
    /// <summary>
    /// Expander container class.
    /// </summary>
    public class ExpanderContainer : System.Windows.Forms.UserControl
    {
        #region -- Events --

        /// <summary>
        /// Triggered after clicking add button.
        /// </summary>
        public event System.EventHandler AddClick;

        /// <summary>
        /// Triggered after clicking delete button.
        /// </summary>
        public event System.EventHandler DeleteClick;

        /// <summary>
        /// Triggered if state of the container was changed.
        /// </summary>
        public event System.EventHandler<StateChangedEventArgs> StateChanged;

        /// <summary>
        /// Raises the add or delete event depending on the clicked box.
        /// </summary>
        /// <param name="sender">Object who raised event.</param>
        /// <param name="e">Arguments.</param>
        private void OnActionBoxClicked( object sender, EventArgs e )
        {
            if( sender == addBox )
                OnAddClick( System.EventArgs.Empty );
            else if( sender == deleteBox )
                OnDeleteClick( System.EventArgs.Empty );
        }

        protected virtual void OnAddClick( EventArgs e )
        {
            if( AddClick != null )
                AddClick( this, e );
        }

        protected virtual void OnDeleteClick( EventArgs e )
        {
            if( DeleteClick != null )
                DeleteClick( this, e );
        }

        /// <summary>
        /// Handles state changes after clicking "expander box"  and invokes
        /// the public StateChangedHandler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnExpanderBoxClicked( object sender, System.EventArgs e )
        {
            // Index 0 is the minus image and index 1 is plus, per the key names. The image is
            // chosen from the state before the toggle, so a collapsed section shows minus once it
            // opens.
            int index = !_Expanded ? 0 : 1;
            expanderBox.Image = imageList.Images[index];
            expanderBox.Invalidate();
            Focus();
            // Toggles the state. All visibility changes and the StateChanged notification go
            // through OnStateChanged.
            OnStateChanged( new StateChangedEventArgs( !_Expanded ) );
        }

        protected virtual void OnStateChanged( StateChangedEventArgs e )
        {
            // The editor is hidden or shown directly. Child containers follow through
            // ChangeChildrenVisibility.
            _Control.Visible = e.Visible;
            _Expanded = e.Visible;
            //recursively change the state of the children
            ChangeChildrenVisibility( _Children, e.Visible );

            if( StateChanged != null )
                StateChanged( this, e );
        }

        #endregion

        #region -- Private member variables --

        /// <summary>
        /// Expanded State of the node
        /// </summary>
        private bool _Expanded;

        /// <summary>
        /// Contains the control that belongs to this node.
        /// </summary>
        private Control _Control;

        /// <summary>
        /// List of all sub nodes
        /// </summary>
        private List<ExpanderContainer> _Children;

        // disable add button?
        private bool _AllowAdd;

        // disable delete button?
        private bool _AllowDelete;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.PictureBox addBox;
        private System.Windows.Forms.PictureBox deleteBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.PictureBox expanderBox;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label textLabel;

        #endregion

        #region -- Contructors --

        /// <summary>
        /// Constructor.
        /// </summary>
        private ExpanderContainer()
        {
            // This call is required by the Windows Forms Designer.
            InitializeComponent();

            _Children = new List<ExpanderContainer>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="text">Text of the container</param>
        /// <param name="expanded">Expanded or collapsed state</param>
        /// <param name="color">Background color</param>
        /// <param name="c">Embedded control</param>
        /// <param name="childs">Containers attached to this container</param>
        /// <param name="allowAdd">Used to disable add button.</param>
        /// <param name="allowDelete">Used to disable delete button.</param>
        public ExpanderContainer( string text, bool expanded, Color color, Control c, ICollection<ExpanderContainer> childs, bool allowAdd, bool allowDelete ) : this()
        {
            if( c == null )
                throw new ArgumentNullException( "c" );
            if( childs != null )
                foreach( ExpanderContainer o in childs )
                    _Children.Add( o );

            textLabel.Text = text;
            // The state is stored inverted because the OnExpanderBoxClicked call below toggles it
            // back to the requested value and sets the matching image.
            _Expanded = !expanded;
            _Control = c;
            BackColor = color;
            _AllowAdd = allowAdd;
            _AllowDelete = allowDelete;
            // Keeps the header width in step with the editor whenever the editor's layout changes.
            _Control.Layout += new LayoutEventHandler( OnEmbeddedControlLayout );
            addBox.Image = imageList.Images[1];
            addBox.Visible = _AllowAdd;
            deleteBox.Visible = _AllowDelete;
            deleteBox.Image = imageList.Images[2];
            // Called before the toggle so the header width matches the editor from the start.
            OnLayout( new System.Windows.Forms.LayoutEventArgs( this, "Size" ) );
            this.OnExpanderBoxClicked( this, System.EventArgs.Empty );
            // The expander button is hidden only when there is nothing to reveal: no children and
            // an editor of zero height.
            expanderBox.Visible = !( _Children.Count == 0 && _Control.Height == 0 );
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="text">Text of the container</param>
        /// <param name="expanded">Expanded or collapsed state</param>
        /// <param name="color">Background color</param>
        /// <param name="c">Embedded control</param>
        /// <param name="childs">Containers attached to this container</param>
        public ExpanderContainer( string text, bool expanded, Color color, Control c, ICollection<ExpanderContainer> childs )
            : this( text, expanded, color, c, childs, false, false )
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="text">Text of the container</param>
        /// <param name="expanded">Expanded or collapsed state</param>
        /// <param name="color">Background color</param>
        /// <param name="c">Embedded control</param>
        public ExpanderContainer( string text, bool expanded, Color color, Control c )
            : this( text, expanded, color, c, null )
        {
        }

        #endregion

        #region -- ExpanderContainer overrides --

        /// <summary>
        /// This handler updates the container's width when 
        /// the embedded control is laid out.
        /// </summary>
        private void OnEmbeddedControlLayout( object sender, System.Windows.Forms.LayoutEventArgs e )
        {
            if( _Control != null )
                if( Size.Width != _Control.Size.Width )
                    Size = new Size( _Control.Size.Width, Size.Height );
        }

        /// <summary>
        /// Handling the onLayout method, implemented by the base class, before if
        /// is called to enforce updating the size of the container class.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnLayout( LayoutEventArgs e )
        {
            // The width is set before base layout runs, so the header's inner panels are laid out
            // against the editor's width.
            if( _Control != null )
                if( this.Size.Width != _Control.Size.Width )
                    this.Size = new Size( _Control.Size.Width, this.Size.Height );

            base.OnLayout( e );
        }

        #endregion

        #region -- Public properties --

        /// <summary>
        /// Indicates if the container has any children
        /// </summary>
        public bool HasChildren
        {
            get { return _Children.Count > 0; }
        }

        /// <summary>
        /// Displayed text for the current node
        /// </summary>
        public override string Text
        {
            get { return textLabel.Text; }
            set { textLabel.Text = value; }
        }

        #endregion

        #region Clean up

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();

                // Dispose methods now responsible for preventing GC
                if( imageList != null )
                    imageList.Dispose();

                // Children are disposed with their parent. A container that is also held elsewhere,
                // for example in the Expander dictionary, ends up disposed again.
                if( _Children != null && _Children.Count > 0 )
                {
                    foreach( ExpanderContainer temp in _Children )
                    {
                        temp.Dispose();
                    }

                    _Children.Clear();
                }
            }

            base.Dispose( disposing );
        }

        #endregion

        #region -- Private methods --

        /// <summary>
        /// Adding any containers passed to the children nodes.
        /// </summary>
        /// <param name="containerList">List of ExpanderContainers.</param>
        /// <param name="visible">Visibility.</param>
        private void ChangeChildrenVisibility( IList<ExpanderContainer> containerList, bool visible )
        {
            if( containerList == null || containerList.Count == 0 )
                return;

            this.SuspendLayout();

            foreach( ExpanderContainer temp in containerList )
            {
                // Through Visibility, a child's editor is shown only if that child is itself
                // expanded.
                temp.Visibility = visible;

                // Check node is expanded and then continue
                if( temp.Expanded && temp.HasChildren )
                    ChangeChildrenVisibility( temp.Children, visible );
            }
            this.ResumeLayout();
            this.PerformLayout();
        }

        #endregion

        #region -- Public properties --

        /// <summary>
        /// Property indicating whether, the container is in expanded or collapsed state.
        /// </summary>
        public bool Expanded
        {
            get { return _Expanded; }
            set
            {
                // The value is stored inverted so the toggle in OnExpanderBoxClicked lands on the
                // requested value. This means setting Expanded always raises StateChanged, even
                // when the state does not change.
                _Expanded = !value;
                OnExpanderBoxClicked( this, EventArgs.Empty );
            }
        }

        /// <summary>
        /// Readonly property that returns the Control instance that belongsEmbedded to
        /// current container.
        /// </summary>
        public Control Control
        {
            get { return _Control; }
        }

        /// <summary>
        /// Updating the container's visibility.
        /// </summary>
        public bool Visibility
        {
            // Setting this changes only this header and, when expanded, its own editor.
            // Descendants are not changed here.
            set
            {
                this.Visible = value;
                if( _Expanded )
                    _Control.Visible = value;
            }
            get { return this.Visible; }
        }

        /// <summary>
        /// Adding container as child.
        /// </summary>
        /// <param name="ctn">ExpanderContainer.</param>
        public void AddChild( ExpanderContainer ctn )
        {
            if( ctn == null )
                throw new ArgumentNullException( "ctn" );
            _Children.Add( ctn );
            // The expander button is visible whenever the container has at least one child or its
            // editor has a non-zero height.
            expanderBox.Visible = !( _Children.Count == 0 && _Control.Height == 0 );
        }

        /// <summary>
        /// Remove specified container as child.
        /// </summary>
        /// <param name="ctn">ExpanderContainer.</param>
        public void RemoveChild( ExpanderContainer ctn )
        {
            if( ctn == null )
                throw new ArgumentNullException( "ctn" );
            _Children.Remove( ctn );
            // When the last child is removed and the editor has zero height, the expander button
            // is hidden again.
            expanderBox.Visible = !( _Children.Count == 0 && _Control.Height == 0 );
        }

        /// <summary>
        /// Shows all sub containers of the current node
        /// </summary>
        public IList<ExpanderContainer> Children
        {
            // This returns the live list. Changing it directly skips the expander button update
            // done in AddChild and RemoveChild.
            get { return _Children; }
        }

        #endregion

        #region -- Designer created code --

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ExpanderContainer ) );
            this.imageList = new System.Windows.Forms.ImageList( this.components );
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.addBox = new System.Windows.Forms.PictureBox();
            this.deleteBox = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.expanderBox = new System.Windows.Forms.PictureBox();
            this.textLabel = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip( this.components );
            this.flowLayoutPanel.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.addBox ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.deleteBox ) ).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.expanderBox ) ).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageList.ImageStream" ) ) );
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName( 0, "minus.JPG" );
            this.imageList.Images.SetKeyName( 1, "plus.JPG" );
            this.imageList.Images.SetKeyName( 2, "delete.PNG" );
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add( this.addBox );
            this.flowLayoutPanel.Controls.Add( this.deleteBox );
            resources.ApplyResources( this.flowLayoutPanel, "flowLayoutPanel" );
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // addBox
            // 
            resources.ApplyResources( this.addBox, "addBox" );
            this.addBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.addBox.MinimumSize = new System.Drawing.Size( 16, 16 );
            this.addBox.Name = "addBox";
            this.addBox.TabStop = false;
            this.addBox.Click += new System.EventHandler( this.OnActionBoxClicked );
            // 
            // deleteBox
            // 
            resources.ApplyResources( this.deleteBox, "deleteBox" );
            this.deleteBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.deleteBox.MinimumSize = new System.Drawing.Size( 16, 16 );
            this.deleteBox.Name = "deleteBox";
            this.deleteBox.TabStop = false;
            this.deleteBox.Click += new System.EventHandler( this.OnActionBoxClicked );
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add( this.expanderBox );
            this.flowLayoutPanel1.Controls.Add( this.textLabel );
            resources.ApplyResources( this.flowLayoutPanel1, "flowLayoutPanel1" );
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // expanderBox
            // 
            resources.ApplyResources( this.expanderBox, "expanderBox" );
            this.expanderBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flowLayoutPanel1.SetFlowBreak( this.expanderBox, true );
            this.expanderBox.MinimumSize = new System.Drawing.Size( 16, 16 );
            this.expanderBox.Name = "expanderBox";
            this.expanderBox.TabStop = false;
            this.toolTip.SetToolTip( this.expanderBox, resources.GetString( "expanderBox.ToolTip" ) );
            this.expanderBox.Click += new System.EventHandler( this.OnExpanderBoxClicked );
            // 
            // textLabel
            // 
            resources.ApplyResources( this.textLabel, "textLabel" );
            this.textLabel.Name = "textLabel";
            // 
            // ExpanderContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add( this.flowLayoutPanel1 );
            this.Controls.Add( this.flowLayoutPanel );
            resources.ApplyResources( this, "$this" );
            this.MinimumSize = new System.Drawing.Size( 100, 23 );
            this.Name = "ExpanderContainer";
            this.flowLayoutPanel.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.addBox ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.deleteBox ) ).EndInit();
            this.flowLayoutPanel1.ResumeLayout( false );
            this.flowLayoutPanel1.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.expanderBox ) ).EndInit();
            this.ResumeLayout( false );

        }
        #endregion
    }
}
