using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;

namespace Dorrezo.Evlerio.Win
{
	/// <summary>
	/// Provides a user control containing a user control.
	/// Container have a tree structure with groups/children, which show the children elements if expanded.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="InitializeComponent should be long, does not matter")]
	public class ExpanderContainer : UserControl
	{
		#region Constructor

		/// <summary>
		/// Default constructor
		/// </summary>
		private ExpanderContainer()
		{
			// InitializeComponent must run first: setting AllowSelect below touches
			// checkBoxContainerSelected, which exists only after it.
			InitializeComponent();

			//create empty children structure
			_Children = new List<ExpanderContainer>();

			//do not allow selection
			AllowSelect = false;
		}

		/// <summary>
		/// Create expander container with text, starting visibility, background color, control to show and child containers attached.
		/// </summary>
		/// <param name="text"></param>
		/// <param name="expanded"></param>
		/// <param name="color"></param>
		/// <param name="c"></param>
		/// <param name="childs"></param>
		public ExpanderContainer(string text, bool expanded, Color color, Control c, ICollection<ExpanderContainer> childs)
			: this(text, expanded, color, c, childs, false, false)
		{
		}

		/// <summary>
		/// Create expander container with text, starting visibility, background color, control to show and child containers attached.
		/// </summary>
		/// <param name="text">The text of the container</param>
		/// <param name="expanded">If TRUE, the container will start open else closed</param>
		/// <param name="color">The color of the container</param>
		/// <param name="c">Control to show</param>
		/// <param name="childs">List of child containers</param>
		/// <param name="allowAdd">If TRUE, the add button will show up allowing the control to add new children to this container. False otherwise.</param>
		/// <param name="allowDelete">If TRUE, the deletebutton will show up allowing the child control to delete this node when deleted itself. False otherwise.</param>
		public ExpanderContainer(string text, bool expanded, Color color, Control c,ICollection<ExpanderContainer> childs, bool allowAdd, bool allowDelete)
			: this()
		{
            // The embedded control is required. OnStateChanged, Visibility, AddChild and
            // RemoveChild use _Control without a null check.
            if (c == null)
            {
                throw new ArgumentNullException("c");
            }

			//create childlist if not null
			if (childs != null)
			{
				// The items are copied into this container's own list, so later changes to the
				// passed collection do not reach it. A null collection means no children.
				foreach (ExpanderContainer ctn in childs)
				{
					_Children.Add(ctn);
				}
			}

			textLabel.Text = text;
			// This is stored inverted on purpose, because the toggle below flips it back. With
			// expanded = true, _Expanded becomes false, the expander shows Minus, and StateChanged
			// carries Visible = true, which sets _Expanded to true again.
			_Expanded = !expanded;
			_Control = c;
			BackColor = color;

			_AllowAdd = allowAdd;
			_AllowDelete = allowDelete;

			//add handler for size of control
			_Control.Layout += this.OnEmbeddedControlLayout;

			//set Images
			addBox.Image = imageList.Images[(int)ControlImage.Plus];
			addBox.Visible = _AllowAdd;

			deleteBox.Visible = _AllowDelete;
			deleteBox.Image = imageList.Images[(int)ControlImage.Delete]; ;

			//force resize to minimal size
			OnLayout(new LayoutEventArgs(this, "Size"));

			//open or close control
			OnExpanderBoxClicked(this, EventArgs.Empty);

			//only hide expander when no children AND if container-control has no height
			expanderBox.Visible = _Children.Count == 0 && _Control.Height == 0 ? false : true; 
		}
		
		/// <summary>
		/// Create expander container with text, starting visibility, background color and control to show.
		/// </summary>
		/// <param name="text">The text of the container</param>
		/// <param name="expanded">If TRUE, the container will start open else closed</param>
		/// <param name="color">The color of the container</param>
		/// <param name="c">Control to show</param>
		public ExpanderContainer(string text, bool expanded, Color color, Control c)
			: this(text, expanded, color, c, null)
		{

		}
		#endregion

		#region ResizeHandling, focushandling


		/// <summary>
		/// Sets events for resize container and control. Make sure, the focus border of the container is resized with the control!!!
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLayout(LayoutEventArgs e)
		{
			//resize container to size of embedded control
			if (_Control != null)
			{
				// Only the width follows the embedded control; the height is left as it is. The
				// null guard is needed because layout can run from InitializeComponent before
				// _Control is assigned. The inequality stops Size from being set again once the
				// widths match.
				if (Size.Width != _Control.Size.Width)
				{
					Size = new Size(_Control.Size.Width, Size.Height);
				}
			}
			
			//call base
			base.OnLayout(e);
		}

		/// <summary>
		/// This handles the embedded control's Layout, so the container width also follows when
		/// that control lays itself out without this container doing so.
		/// </summary>
		private void OnEmbeddedControlLayout(object sender, LayoutEventArgs e)
		{
			//resize container to size of embedded control
			if (_Control != null)
			{
				if (Size.Width != _Control.Size.Width)
				{
					Size = new Size(_Control.Size.Width, Size.Height);
				}
			}
		}

		/// <summary>
		/// The focus rectangle is drawn straight onto the window, not in OnPaint, so any repaint
		/// erases it. OnLostFocus relies on that.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);

			//draw default focus rectangle behind container
			using (Graphics g = Graphics.FromHwnd(Handle))
			{
				ControlPaint.DrawFocusRectangle(g, ClientRectangle);
			}
		}

		/// <summary>
		/// Invalidating forces the repaint that removes the rectangle drawn in OnGotFocus.
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			//repaint of container without drawing border
			Invalidate();        
			base.OnLostFocus(e);
		}
		#endregion

		#region Events
		/// <summary>
		/// Event raised on clicking the add button on this container.
		/// </summary>
		public event EventHandler AddClick;
		/// <summary>
		/// Event raised on clicking the delete button on this container.
		/// </summary>
		public event EventHandler DeleteClick;
		/// <summary>
		/// Event raised on clicking the state changing box on this container.
		/// </summary>
		public event EventHandler<StateChangedEventArgs> StateChanged;


        /// <summary>
        /// Represents the method, which is used to catch the click on add and delete button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnActionBoxClicked(object sender, EventArgs e)
        {
            // Both boxes share this handler, and the sender reference decides which event is
            // raised.
            if (sender == addBox)
            {
                OnAddClick(EventArgs.Empty);
                return;
            }
            if (sender == deleteBox)
            {
                OnDeleteClick(EventArgs.Empty);
                return;
            }
        }


        /// <summary>
        /// Raises the AddClick event.
        /// </summary>
        /// <param name="e"></param>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "This is a method and it is appropriate to raise an event..")]
        protected virtual void OnAddClick(EventArgs e)
        {
            if (AddClick != null)
            {
                this.AddClick(this, e);
            }
        }


        /// <summary>
        /// Raises the DeleteClick event.
        /// </summary>
        /// <param name="e"></param>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "This is a method and it is appropriate to raise an event..")]
        protected virtual void OnDeleteClick(EventArgs e)
        {
            if (DeleteClick != null)
            {
                this.DeleteClick(this, e);
            }
        }


        /// <summary>
        /// Method, which is used to change image of expander box on click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnExpanderBoxClicked(object sender, EventArgs e)
        {
            //get image
            int imgIndex = _Expanded ? (int)ControlImage.Plus : (int)ControlImage.Minus;
            // The image is picked from the state before the toggle. An open container gets Plus
            // because it is about to close.
            expanderBox.Image = imageList.Images[imgIndex];
            expanderBox.Invalidate();

            //set focus and raise click
            this.Focus();
            // This requests the opposite state, and OnStateChanged then stores it. Focus moves
            // here on every toggle, including toggles from the constructor and the Expanded
            // setter.
            OnStateChanged(new StateChangedEventArgs(!_Expanded));
        }


		/// <summary>
		/// Raises the <see cref="StateChanged"/> event.
		/// </summary>
		/// <param name="e"></param>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "This is a method and it is appropriate to raise an event..")]
        protected virtual void OnStateChanged(StateChangedEventArgs e)
        {
            //set visibility to control
            _Control.Visible = e.Visible;
            // Overrides must call this base method. Otherwise _Expanded and the children's
            // visibility fall out of step with the expander image.
            _Expanded = e.Visible;

            //set visibility to childs
            ChangeChildrenVisibility(_Children, e.Visible);

            //raise event
            if (StateChanged != null)
            {
                this.StateChanged(this, e);
            }
        }
		#endregion

		#region Text property
		/// <summary>
		/// Property to retrieve if this container has children
		/// </summary>
		public bool HasChildren
		{
			get
			{
				return _Children.Count > 0;
			}
		}

		/// <summary>
		/// The text shown in container
		/// </summary>
		public override string Text
		{
			get
			{
				return textLabel.Text;
			}
			set
			{
				textLabel.Text = value;
			}
		}

    #endregion

        #region Dispose
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_Children", Justification = "_Children is defined .. no further clean")]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (imageList != null)
            {
                imageList.Dispose();
            }
            //clean childs
            if (_Children != null && _Children.Count > 0)
            {
              // Children are never added to this control's Controls, so base.Dispose would not
              // reach them. The parent disposes each child, so one child must not be listed under
              // two parents.
              foreach(ExpanderContainer e in _Children)
              {
                  e.Dispose();
              }
              _Children.Clear();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Children handling

        /// <summary>
        /// Change visibility of all children and subsequent children.
        /// Only change visibility of child if all containers are expanded (like a tree).
        /// </summary>
        /// <param name="containerList"></param>
        /// <param name="visible"></param>
        private void ChangeChildrenVisibility(List<ExpanderContainer> containerList, bool visible)
        {
            // With no children there is nothing to do, and layout is not suspended.
            if (containerList == null || containerList.Count == 0)
            {
                return;
            }

            //to improve the appearance, suspend layout
            SuspendLayout();

            // A collapsed child is shown or hidden itself, but its own children are left
            // untouched, so they keep their state until it is opened.
            foreach (ExpanderContainer ctn in containerList)
            {
                //set visibility for container --> container will set visibility of control
                ctn.Visibility = visible;

                //if container is expanded, set visibility for children recursive
                if (ctn.Expanded && ctn.HasChildren)
                {
                    ChangeChildrenVisibility(ctn.Children, visible);
                }
            }
            ResumeLayout();
            PerformLayout();
        }
        #endregion

        #region Properties
        private bool _Expanded;
        /// <summary>
        /// Gets or sets whether this container is open or not.
        /// </summary>
        public bool Expanded
        {
            get
            { 
                return _Expanded;
            }
            set
            {
                // This uses the same inversion as the constructor so that the toggle lands on
                // value. Setting the current value again still raises StateChanged and takes
                // focus.
                _Expanded = !value;
                OnExpanderBoxClicked(this, EventArgs.Empty);
            }
        }

        private bool _AllowAdd;
        private bool _AllowDelete;

        private bool _AllowSelect;
        /// <summary>
        /// Gets or sets if checkbox with container is visible.
        /// </summary>
        public bool AllowSelect
        {
            get
            {
                return _AllowSelect;
            }
            set
            {
                _AllowSelect = value;
                checkBoxContainerSelected.Visible = _AllowSelect;
            }
        }

        /// <summary>
        /// Gets or sets if container selected.
        /// </summary>
        public bool Selected
        {
            get
            {
                return checkBoxContainerSelected.Checked;
            }
            set
            {
                checkBoxContainerSelected.Checked = value;
            }
        }

        private Control _Control;
        /// <summary>
        /// Gets the embedded control.
        /// </summary>
        public Control Control
        {
            get
            {
                return _Control;
            }
        }

        /// <summary>
        /// Gets or sets the visibility of this container.
        /// If false, all childs will be invisible too (does not affect childs visibility-settings).
        /// if true, only visible if all parents are visible.
        /// </summary>
        public bool Visibility
        {
            get
            {
                return Visible;
            }
            set
            {
                // The embedded control is only touched while expanded, so showing a collapsed
                // container again keeps its content hidden.
                Visible = value;

                //only change control visibility if control
                //is expanded to remain state of expanded control after showing again
                if (_Expanded)
                {
                    _Control.Visible = value;
                }
            }
        }

        private List<ExpanderContainer> _Children;
        /// <summary>
        /// Adds a child to this container. The child will be collapsed as soon as it gets visible.
        /// </summary>
        /// <param name="ctn"></param>
        public void AddChild(ExpanderContainer ctn)
        {
            if (ctn == null)
            {
                throw new ArgumentNullException("ctn");
            }

            _Children.Add(ctn);

            // The expander stays visible while there is a child or the control has height. For
            // example, with no children and height 0 it is hidden. The new child's own visibility
            // is not changed here.
            expanderBox.Visible = _Children.Count == 0 && _Control.Height == 0 ? false : true; 
        }

        /// <summary>
        /// Removes a child from this container.
        /// </summary>
        /// <param name="ctn"></param>
        public void RemoveChild(ExpanderContainer ctn)
        {
            if (ctn == null)
            {
                throw new ArgumentNullException("ctn");
            }

            // Removing a child that is not in the list changes nothing. A removed child is not
            // disposed here and is no longer disposed with this container.
            _Children.Remove(ctn);

            expanderBox.Visible = _Children.Count == 0 && _Control.Height == 0 ? false : true;
        }

        /// <summary>
        /// Gets the children of this container.
        /// </summary>
        public List<ExpanderContainer> Children
        {
            get
            {
                return _Children;
            }
        }
        #endregion

        #region UI Design

        /// <summary>
        /// If clicked in label, focus this container
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContentClicked(object sender, EventArgs e)
        {
            Focus();
        }


        /// <summary>
        /// Represents all available images needed for this control.
        /// </summary>
        private enum ControlImage
        {
            /// <summary>
            /// These values are indices into imageList and must match the key order set in
            /// InitializeComponent: 0 minus, 1 plus, 2 delete.
            /// </summary>
            Minus = 0,
            Plus = 1,
            Delete = 2
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private ImageList imageList;
        private FlowLayoutPanel flowLayoutPanel;
        private PictureBox addBox;
        private PictureBox deleteBox;
        private FlowLayoutPanel flowLayoutPanel1;
        private PictureBox expanderBox;
        private ToolTip toolTip;
        private Label textLabel;
        private CheckBox checkBoxContainerSelected;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpanderContainer));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxContainerSelected = new System.Windows.Forms.CheckBox();
            this.addBox = new System.Windows.Forms.PictureBox();
            this.deleteBox = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.expanderBox = new System.Windows.Forms.PictureBox();
            this.textLabel = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.flowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteBox)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expanderBox)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "minus.JPG");
            this.imageList.Images.SetKeyName(1, "plus.JPG");
            this.imageList.Images.SetKeyName(2, "delete.PNG");
            // 
            // flowLayoutPanel
            // 
            resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.Controls.Add(this.checkBoxContainerSelected);
            this.flowLayoutPanel.Controls.Add(this.addBox);
            this.flowLayoutPanel.Controls.Add(this.deleteBox);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // checkBoxContainerSelected
            // 
            resources.ApplyResources(this.checkBoxContainerSelected, "checkBoxContainerSelected");
            this.checkBoxContainerSelected.Name = "checkBoxContainerSelected";
            this.toolTip.SetToolTip(this.checkBoxContainerSelected, resources.GetString("checkBoxContainerSelected.ToolTip"));
            this.checkBoxContainerSelected.UseVisualStyleBackColor = true;
            // 
            // addBox
            // 
            resources.ApplyResources(this.addBox, "addBox");
            this.addBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.addBox.MinimumSize = new System.Drawing.Size(16, 16);
            this.addBox.Name = "addBox";
            this.addBox.TabStop = false;
            this.toolTip.SetToolTip(this.addBox, resources.GetString("addBox.ToolTip"));
            this.addBox.Click += new System.EventHandler(this.OnActionBoxClicked);
            // 
            // deleteBox
            // 
            resources.ApplyResources(this.deleteBox, "deleteBox");
            this.deleteBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.deleteBox.MinimumSize = new System.Drawing.Size(16, 16);
            this.deleteBox.Name = "deleteBox";
            this.deleteBox.TabStop = false;
            this.toolTip.SetToolTip(this.deleteBox, resources.GetString("deleteBox.ToolTip"));
            this.deleteBox.Click += new System.EventHandler(this.OnActionBoxClicked);
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.expanderBox);
            this.flowLayoutPanel1.Controls.Add(this.textLabel);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // expanderBox
            // 
            resources.ApplyResources(this.expanderBox, "expanderBox");
            this.expanderBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flowLayoutPanel1.SetFlowBreak(this.expanderBox, true);
            this.expanderBox.MinimumSize = new System.Drawing.Size(16, 16);
            this.expanderBox.Name = "expanderBox";
            this.expanderBox.TabStop = false;
            this.toolTip.SetToolTip(this.expanderBox, resources.GetString("expanderBox.ToolTip"));
            this.expanderBox.Click += new System.EventHandler(this.OnExpanderBoxClicked);
            // 
            // textLabel
            // 
            resources.ApplyResources(this.textLabel, "textLabel");
            this.textLabel.BackColor = System.Drawing.Color.Transparent;
            this.textLabel.Name = "textLabel";
            this.textLabel.Click += new System.EventHandler(this.ContentClicked);
            // 
            // ExpanderContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.flowLayoutPanel);
            resources.ApplyResources(this, "$this");
            this.MinimumSize = new System.Drawing.Size(100, 26);
            this.Name = "ExpanderContainer";
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteBox)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expanderBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
