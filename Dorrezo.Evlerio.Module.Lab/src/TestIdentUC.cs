/*
 * Edits one TestIdent, whose short code, description, unit and lower and upper reference bounds
 * map to five text boxes. Assigning TestIdent copies its values into the boxes and clears Changed.
 * Reading TestIdent writes the trimmed texts back into that same object, or into a new one if none
 * was assigned. Every text edit sets Changed and raises TestIdentChanged, and the add and delete
 * buttons raise TestIdentAdd and TestIdentRemove, leaving list handling to the subscriber.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;
using System.Drawing;

namespace Dorrezo.Evlerio.Module.Lab
{
    internal class TestIdentUC : UserControl
    {
        /// <summary>
        /// Private backing delegates; the public events below only add and remove handlers on them.
        /// </summary>
        private event EventHandler _TestIdentAdd = null;
        private event EventHandler _TestIdentChanged = null;
        private event EventHandler _TestIdentRemove = null;

        private IContainer components = null;
        private Button btnAdd;
        private Button btnDelete;
        private Label lblTestIdent;
        private TextBox tbTestIdent;
        private TextBox tbDescription;
        private Label lblDescription;
        private TextBox tbUoM;
        private Label lblUoM;
        private TextBox tbLB;
        private Label lblLowerBound;
        private TextBox tbUB;
        private Label lblUpperBound;
        private ToolTip toolTip1;

        public event EventHandler TestIdentAdd
        {
            add { this._TestIdentAdd += value; }
            remove { this._TestIdentAdd -= value; }
        }

        public event EventHandler TestIdentChanged
        {
            add { this._TestIdentChanged += value; }
            remove { this._TestIdentChanged -= value; }
        }

        public event EventHandler TestIdentRemove
        {
            add { this._TestIdentRemove += value; }
            remove { this._TestIdentRemove -= value; }
        }

        /// <summary>
        /// Each raiser does nothing when there are no subscribers, and passes this control as
        /// sender.
        /// </summary>
        protected virtual void OnTestIdentAdd(EventArgs e)
        {
            if (this._TestIdentAdd != null)
                this._TestIdentAdd(this, e);
        }

        protected virtual void OnTestIdentChanged(EventArgs e)
        {
            if (this._TestIdentChanged != null)
                this._TestIdentChanged(this, e);
        }

        protected virtual void OnTestIdentRemove(EventArgs e)
        {
            if (this._TestIdentRemove != null)
                this._TestIdentRemove(this, e);
        }

        private TestIdent _TestIdent = null;

        public TestIdent TestIdent
        {
            // The getter overwrites the held object's fields with the current texts, so an object
            // passed in through the setter is itself modified and returned.
            get
            {
                GetTestIdentValues();
                return _TestIdent;
            }
            set
            {
                // Assigning null keeps the boxes' current text and leaves Changed unchanged.
                this._TestIdent = value;
                SetTestIdentValues();
            }
        }

        public TestIdentUC()
        {
            InitializeComponent();
        }

        private void GetTestIdentValues()
        {
            // Creating an object on demand means the getter never returns null.
            if (this._TestIdent == null)
                this._TestIdent = new TestIdent();
            _TestIdent.Short = tbTestIdent.Text.Trim();
            _TestIdent.Description = tbDescription.Text.Trim();
            _TestIdent.UnitOfMeasure = tbUoM.Text.Trim();
            _TestIdent.ReferenceRangeLowerBound = tbLB.Text.Trim();
            _TestIdent.ReferenceRangeUpperBound = tbUB.Text.Trim();
        }

        public void HideRemove()
        {
            btnDelete.Visible = false;
        }

        public void HideShowAdd(bool hide)
        {
            // Passing true hides the add button and false shows it.
            btnAdd.Visible = !hide;
        }

        private void SetTestIdentValues()
        {
            if (this._TestIdent != null)
            {
                tbTestIdent.Text = _TestIdent.Short;
                tbDescription.Text = _TestIdent.Description;
                tbUoM.Text = _TestIdent.UnitOfMeasure;
                tbLB.Text = _TestIdent.ReferenceRangeLowerBound;
                tbUB.Text = _TestIdent.ReferenceRangeUpperBound;
                // Must come last, because each Text assignment above fires a TextChanged handler
                // that sets Changed to true and raises TestIdentChanged.
                this.Changed = false;
            }
        }

        /// <summary>
        /// Accepts a row that is either completely empty or has ident, description and unit all
        /// filled; the bounds are not checked. For example, with ident "K", description "Kalium"
        /// and no unit, the row is neither, so the method returns false and the unit label turns
        /// red. Untrimmed text is tested, so whitespace alone counts as filled.
        /// </summary>
        public bool ValidateData()
        {
            lblTestIdent.ForeColor = (string.IsNullOrEmpty(tbTestIdent.Text)) ? Color.Red : Color.Black;
            lblDescription.ForeColor = (string.IsNullOrEmpty(tbDescription.Text))? Color.Red :Color.Black;
            lblUoM.ForeColor = (string.IsNullOrEmpty(tbUoM.Text)) ? Color.Red : Color.Black;

            bool bEmpty = string.IsNullOrEmpty(tbTestIdent.Text) && string.IsNullOrEmpty(tbDescription.Text) && string.IsNullOrEmpty(tbUoM.Text);
            if (!bEmpty)
                bEmpty = !string.IsNullOrEmpty(tbTestIdent.Text) && !string.IsNullOrEmpty(tbDescription.Text) && !string.IsNullOrEmpty(tbUoM.Text);
            return bEmpty;
        }

        public bool Changed { get; set; }

        private void tbTestIdent_TextChanged(object sender, EventArgs e)
        {
            this.Changed = true;
            this.OnTestIdentChanged(e);
        }

        private void tbDescription_TextChanged(object sender, EventArgs e)
        {
            this.Changed = true;
            this.OnTestIdentChanged(e);
        }

        private void tbUoM_TextChanged(object sender, EventArgs e)
        {
            this.Changed = true;
            this.OnTestIdentChanged(e);
        }


        private void lblLowerBound_MouseHover(object sender, EventArgs e)
        {
            // The tooltip is attached on the first hover and reapplied on later ones.
            toolTip1.SetToolTip(lblLowerBound, "Unterer Grenzwert");
        }

        private void lblUpperBound_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(lblUpperBound, "Oberer Grenzwert");
        }


        private void tbUB_TextChanged(object sender, EventArgs e)
        {
            this.Changed = true;
            this.OnTestIdentChanged(e);
        }

        private void tbLB_TextChanged(object sender, EventArgs e)
        {
            this.Changed = true;
            this.OnTestIdentChanged(e);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.OnTestIdentAdd(e);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.OnTestIdentRemove(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets MaxLength to 8 for the ident box and to 60 for the other text boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblTestIdent = new System.Windows.Forms.Label();
            this.tbTestIdent = new System.Windows.Forms.TextBox();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.tbUoM = new System.Windows.Forms.TextBox();
            this.lblUoM = new System.Windows.Forms.Label();
            this.tbLB = new System.Windows.Forms.TextBox();
            this.lblLowerBound = new System.Windows.Forms.Label();
            this.tbUB = new System.Windows.Forms.TextBox();
            this.lblUpperBound = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Image = SR.profilenew;
            this.btnAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAdd.Location = new System.Drawing.Point(3, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(20, 20);
            this.btnAdd.TabIndex = 21;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = SR.profiledelete;
            this.btnDelete.Location = new System.Drawing.Point(29, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(20, 20);
            this.btnDelete.TabIndex = 20;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblTestIdent
            // 
            this.lblTestIdent.AutoSize = true;
            this.lblTestIdent.Location = new System.Drawing.Point(55, 8);
            this.lblTestIdent.Name = "lblTestIdent";
            this.lblTestIdent.Size = new System.Drawing.Size(55, 13);
            this.lblTestIdent.TabIndex = 22;
            this.lblTestIdent.Text = "Test-Ident";
            // 
            // tbTestIdent
            // 
            this.tbTestIdent.Location = new System.Drawing.Point(116, 5);
            this.tbTestIdent.MaxLength = 8;
            this.tbTestIdent.Name = "tbTestIdent";
            this.tbTestIdent.Size = new System.Drawing.Size(154, 20);
            this.tbTestIdent.TabIndex = 23;
            this.tbTestIdent.TextChanged += new System.EventHandler(this.tbTestIdent_TextChanged);
            // 
            // tbDescription
            // 
            this.tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDescription.Location = new System.Drawing.Point(417, 5);
            this.tbDescription.MaxLength = 60;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(310, 20);
            this.tbDescription.TabIndex = 25;
            this.tbDescription.TextChanged += new System.EventHandler(this.tbDescription_TextChanged);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(339, 8);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(72, 13);
            this.lblDescription.TabIndex = 24;
            this.lblDescription.Text = "Beschreibung";
            // 
            // tbUoM
            // 
            this.tbUoM.Location = new System.Drawing.Point(116, 57);
            this.tbUoM.MaxLength = 60;
            this.tbUoM.Name = "tbUoM";
            this.tbUoM.Size = new System.Drawing.Size(154, 20);
            this.tbUoM.TabIndex = 27;
            this.tbUoM.TextChanged += new System.EventHandler(this.tbUoM_TextChanged);
            // 
            // lblUoM
            // 
            this.lblUoM.AutoSize = true;
            this.lblUoM.Location = new System.Drawing.Point(55, 60);
            this.lblUoM.Name = "lblUoM";
            this.lblUoM.Size = new System.Drawing.Size(39, 13);
            this.lblUoM.TabIndex = 26;
            this.lblUoM.Text = "Einheit";
            // 
            // tbLB
            // 
            this.tbLB.Location = new System.Drawing.Point(116, 31);
            this.tbLB.MaxLength = 60;
            this.tbLB.Name = "tbLB";
            this.tbLB.Size = new System.Drawing.Size(154, 20);
            this.tbLB.TabIndex = 29;
            this.tbLB.TextChanged += new System.EventHandler(this.tbLB_TextChanged);
            // 
            // lblLowerBound
            // 
            this.lblLowerBound.AutoSize = true;
            this.lblLowerBound.Location = new System.Drawing.Point(55, 34);
            this.lblLowerBound.Name = "lblLowerBound";
            this.lblLowerBound.Size = new System.Drawing.Size(23, 13);
            this.lblLowerBound.TabIndex = 28;
            this.lblLowerBound.Text = "UG";
            this.lblLowerBound.MouseHover += new System.EventHandler(this.lblLowerBound_MouseHover);
            // 
            // tbUB
            // 
            this.tbUB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUB.Location = new System.Drawing.Point(417, 31);
            this.tbUB.MaxLength = 60;
            this.tbUB.Name = "tbUB";
            this.tbUB.Size = new System.Drawing.Size(310, 20);
            this.tbUB.TabIndex = 31;
            this.tbUB.TextChanged += new System.EventHandler(this.tbUB_TextChanged);
            // 
            // lblUpperBound
            // 
            this.lblUpperBound.AutoSize = true;
            this.lblUpperBound.Location = new System.Drawing.Point(339, 34);
            this.lblUpperBound.Name = "lblUpperBound";
            this.lblUpperBound.Size = new System.Drawing.Size(23, 13);
            this.lblUpperBound.TabIndex = 30;
            this.lblUpperBound.Text = "OG";
            this.lblUpperBound.MouseHover += new System.EventHandler(this.lblUpperBound_MouseHover);
            // 
            // TestIdentUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbUB);
            this.Controls.Add(this.lblUpperBound);
            this.Controls.Add(this.tbLB);
            this.Controls.Add(this.lblLowerBound);
            this.Controls.Add(this.tbUoM);
            this.Controls.Add(this.lblUoM);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.tbTestIdent);
            this.Controls.Add(this.lblTestIdent);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Name = "TestIdentUC";
            this.Size = new System.Drawing.Size(730, 83);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
