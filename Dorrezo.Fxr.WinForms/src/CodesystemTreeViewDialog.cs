namespace Dorrezo.Fxr.WinForms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using Dorrezo.Common;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Elements;

    /// <summary>Represents a dialog that displays tree view nodes.</summary>
    public class CodesystemTreeViewDialog : System.Windows.Forms.Form, ICodesystemTreeViewDialog
    {
        #region Private Fields

        private System.ComponentModel.IContainer components;

        /// <summary>The presenter for this dialog.</summary>
        private CodesystemTreeViewPresenter _Presenter;

        /// <summary>The tree view displaying the codesystem nodes.</summary>
        private System.Windows.Forms.TreeView _TreeView;

        /// <summary>A panel that displays the codesystem number and version.</summary>
        private System.Windows.Forms.Panel panel1;

        /// <summary>Displays the version for the codesystem.</summary>
        private System.Windows.Forms.Label _CodesystemVersion;

        /// <summary>Displays the codesystem number.</summary>
        private System.Windows.Forms.Label _CodesystemNumber;

        /// <summary>Displays the version label.</summary>
        private System.Windows.Forms.Label label2;

        /// <summary>Displays the codesystem number label.</summary>
        private System.Windows.Forms.Label _CodesystemNumberLabel;

        /// <summary>A panel for hosting the OK and Cancel buttons.</summary>
        private System.Windows.Forms.Panel panel2;

        /// <summary>Closes the dialog without accepting any of the user input.</summary>
        private System.Windows.Forms.Button _CancelButton;

        /// <summary>Closes the dialog after accepting the user input.</summary>
        private System.Windows.Forms.Button _OkButton;

        #endregion Private Fields

        #region Public Constructor

        /// <summary>Initializes a new instance of the <see cref="CodesystemTreeViewDialog">CodesystemTreeViewDialog</see> class.
        /// </summary>
        public CodesystemTreeViewDialog()
        {
            // The designer controls must exist before anything else in the constructor touches
            // them.
            this.InitializeComponent();
            InitializeDialog();
        }

        /// <summary>Initializes a new instance of the <see cref="CodesystemTreeViewDialog">CodesystemTreeViewDialog</see> class.
        /// </summary>
        /// <param name="presenter">The presenter for handling the read-only values of the dialog.</param>
        public CodesystemTreeViewDialog(CodesystemTreeViewPresenter presenter)
        {
            this.InitializeComponent();
            InitializeDialog();

            _Presenter = presenter;
            // Only this constructor sets a presenter; the getters, OnLoad and selection tracking
            // all need one.
            _TreeView.AfterSelect += OnNodeSelected;
        }

        /// <summary>Initializes the parameters for configuring the dialog.</summary>
        private void InitializeDialog()
        {
            // The designer places every control at a fixed position, so the dialog cannot be
            // resized.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        /// <summary>Raises the Load event.</summary>
        /// <param name="e">An <see cref="EventArgs">EventArgs</see> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The view is handed to the presenter only after loading; its OnViewSet then fills the
            // number and version labels.
            _Presenter.View = this;
        }

        #endregion Public Constructor

        #region Public Properties

        /// <summary>Gets or sets the codesystem number.</summary>
        /// <value>Returns a string containing the codesystem name.</value>
        public string CodesystemNumber
        {
            // Reads come from the presenter and writes go to the label, so the presenter holds the
            // value and the label only shows it.
            get
            {
                return _Presenter.CodesystemNumber;
            }

            set
            {
                _CodesystemNumber.Text = value;
            }
        }

        /// <summary>Gets or sets the codesystem version.</summary>
        /// <value>Returns a string containing the codesystem version.</value>
        public string CodesystemVersion
        {
            get
            {
                return _Presenter.CodesystemVersion;
            }

            set
            {
                _CodesystemVersion.Text = value;
            }
        }

        /// <summary>Gets or sets the nodes in the tree.</summary>
        /// <value>Returns a string collection containing a set of nodes to be displayed in the tree.</value>
        public ICollection<string> Values
        {
            get
            {
                return _Presenter.Values;
            }

            set
            {
                // A null collection is rejected; an empty one is accepted.
                Guard.ArgumentNotNull(value, "value");

                CreateTreeNodes(value);
            }
        }

        /// <summary>Gets or sets the selected node in the tree.</summary>
        /// <value>Returns the name of the node that is selected in the tree view.</value>
        public string SelectedNode
        {
            get
            {
                return _Presenter.SelectedNode;
            }

            set
            {
                // Null and empty node names are rejected.
                Guard.ArgumentNotNullOrEmptyString(value, "value");

                _TreeView.SelectedNode = _TreeView.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == value);
            }
        }

        public new DialogResult ShowDialog()
        {
            this.BringToFront();


            return base.ShowDialog();
        }

        #endregion Public Properties

        #region Event Methods

        /// <summary>Event handler for the 'AfterSelect' event on the tree.</summary>
        /// <param name="sender">Who raised the event.</param>
        /// <param name="e">Event data.</param>
        private void OnNodeSelected(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // The presenter records every selection, even when the dialog is later cancelled;
            // callers read it only after OK.
            _Presenter.SelectedNode = e.Node.Text;
        }

        #endregion Event Methods

        #region Private Methods

        /// <summary>Creates the tree nodes read-only parameter.</summary>
        /// <param name="value">A collection of nodes.</param>
        private void CreateTreeNodes(ICollection<string> value)
        {
            IList<TreeNode> treeNodes = new List<TreeNode>();
            TreeNode node = null;
            for (int i = 0; i < 50; i++)
            {
                node = new TreeNode(string.Format("node{0}", i + 1));
                treeNodes.Add(node);
            }

            // BeginUpdate and EndUpdate stop a repaint for each node; Clear first makes the new
            // nodes replace the old ones instead of being added after them.
            _TreeView.BeginUpdate();
            _TreeView.Nodes.Clear();
            _TreeView.Nodes.AddRange(treeNodes.ToArray());
            _TreeView.EndUpdate();
            _TreeView.ExpandAll();
        }

        #endregion Private Methods

        #region Clean-up Routines

        /// <summary>Raises the Dispose event.</summary>
        /// <param name="disposing">Whether we are or are not disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it can be null here.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Clean-up Routines

        #region Component Designer Generated Code

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.
        /// The method initializes all the design surface components for this page.</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodesystemTreeViewDialog));
            this._TreeView = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this._CodesystemVersion = new System.Windows.Forms.Label();
            this._CodesystemNumber = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._CodesystemNumberLabel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this._CancelButton = new System.Windows.Forms.Button();
            this._OkButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _TreeView
            // 
            this._TreeView.Location = new System.Drawing.Point(0, 43);
            this._TreeView.Name = "_TreeView";
            this._TreeView.Size = new System.Drawing.Size(458, 252);
            this._TreeView.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._CodesystemVersion);
            this.panel1.Controls.Add(this._CodesystemNumber);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this._CodesystemNumberLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(458, 43);
            this.panel1.TabIndex = 1;
            // 
            // _CodesystemVersion
            // 
            this._CodesystemVersion.AutoSize = true;
            this._CodesystemVersion.Location = new System.Drawing.Point(77, 24);
            this._CodesystemVersion.Name = "_CodesystemVersion";
            this._CodesystemVersion.Size = new System.Drawing.Size(0, 13);
            this._CodesystemVersion.TabIndex = 3;
            // 
            // _CodesystemNumber
            // 
            this._CodesystemNumber.AutoSize = true;
            this._CodesystemNumber.Location = new System.Drawing.Point(77, 4);
            this._CodesystemNumber.Name = "_CodesystemNumber";
            this._CodesystemNumber.Size = new System.Drawing.Size(0, 13);
            this._CodesystemNumber.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Version:";
            // 
            // _CodesystemNumberLabel
            // 
            this._CodesystemNumberLabel.AutoSize = true;
            this._CodesystemNumberLabel.Location = new System.Drawing.Point(4, 4);
            this._CodesystemNumberLabel.Name = "_CodesystemNumberLabel";
            this._CodesystemNumberLabel.Size = new System.Drawing.Size(67, 13);
            this._CodesystemNumberLabel.TabIndex = 0;
            this._CodesystemNumberLabel.Text = "Codesystem:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._CancelButton);
            this.panel2.Controls.Add(this._OkButton);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 298);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(458, 37);
            this.panel2.TabIndex = 2;
            // 
            // _CancelButton
            // 
            this._CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._CancelButton.Location = new System.Drawing.Point(302, 11);
            this._CancelButton.Name = "_CancelButton";
            this._CancelButton.Size = new System.Drawing.Size(75, 23);
            this._CancelButton.TabIndex = 1;
            this._CancelButton.Text = "Cancel";
            this._CancelButton.UseVisualStyleBackColor = true;
            // 
            // _OkButton
            // 
            this._OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._OkButton.Location = new System.Drawing.Point(383, 11);
            this._OkButton.Name = "_OkButton";
            this._OkButton.Size = new System.Drawing.Size(75, 23);
            this._OkButton.TabIndex = 0;
            this._OkButton.Text = "Ok";
            this._OkButton.UseVisualStyleBackColor = true;
            // 
            // CodesystemTreeViewDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 335);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._TreeView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CodesystemTreeViewDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Codesystem";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Component Designer Generated Code
    }
}
