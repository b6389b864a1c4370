/*
 * Modal error dialog with the system error icon, read-only scrolling message text, and an OK
 * button that closes it with DialogResult.OK. The static ShowError creates the form, applies the
 * size and text, shows it over the owner, and disposes it when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.DAManagement
{
    [ToolboxItem(false)]
    public class ScrollableErrorMessage : Form
    {
        private IContainer components;
        private PictureBox pictureBox;
        private TextBox ErrorTextBox;
        private Panel BottomPanel;
        private Button OKButton;

        public ScrollableErrorMessage()
        {
            InitializeComponent();
        }

        private void ScrollableErrorMessage_Load(object sender, EventArgs e)
        {
            // A new bitmap is made on every load, and Dispose releases it.
            this.pictureBox.Image = SystemIcons.Error.ToBitmap();
            this.OKButton.Focus();
        }

        /// <summary>
        /// Shows the error.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="errorMessage">The error message.</param>
        public static DialogResult ShowError(IWin32Window owner, string errorMessage)
        {
            // The default size of 525 by 270 matches the size DaWizardPage4 sets for its errors.
            return ShowError(owner, errorMessage, new Size(525, 270));
        }

        /// <summary>
        /// Shows the error.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <param name="formSize">Size of the form.</param>
        public static DialogResult ShowError(IWin32Window owner, string errorMessage, Size formSize)
        {
            // The using block disposes the form after ShowDialog returns, and the dialog result is
            // still handed back to the caller.
            using (ScrollableErrorMessage frm = new ScrollableErrorMessage())
            {
                frm.Size = formSize;
                frm.ErrorMessage = errorMessage;
                return frm.ShowDialog(owner);
            }
        }

        #region Properties

        public string ErrorMessage
        {
            get
            {
                return this.ErrorTextBox.Text;
            }
            set
            {
                this.ErrorTextBox.Text = value;
                // The OK button gets focus here and again in the Load handler.
                this.OKButton.Focus();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The error bitmap is made by the Load handler, so the form releases it.
            if (disposing && pictureBox.Image != null)
            {
                pictureBox.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox = new PictureBox();
            this.ErrorTextBox = new TextBox();
            this.BottomPanel = new Panel();
            this.OKButton = new Button();
            ((ISupportInitialize)(this.pictureBox)).BeginInit();
            this.BottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new Point(6, 13);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(35, 35);
            this.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // ErrorTextBox
            // 
            this.ErrorTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ErrorTextBox.BorderStyle = BorderStyle.None;
            this.ErrorTextBox.Location = new Point(49, 13);
            this.ErrorTextBox.Multiline = true;
            this.ErrorTextBox.Name = "ErrorTextBox";
            this.ErrorTextBox.ReadOnly = true;
            this.ErrorTextBox.ScrollBars = ScrollBars.Vertical;
            this.ErrorTextBox.Size = new Size(468, 192);
            this.ErrorTextBox.TabIndex = 2;
            // 
            // BottomPanel
            // 
            this.BottomPanel.Controls.Add(this.OKButton);
            this.BottomPanel.Dock = DockStyle.Bottom;
            this.BottomPanel.Location = new Point(0, 211);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new Size(517, 32);
            this.BottomPanel.TabIndex = 2;
            // 
            // OKButton
            // 
            this.OKButton.Anchor = AnchorStyles.Bottom;
            this.OKButton.DialogResult = DialogResult.OK;
            this.OKButton.Location = new Point(236, 5);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new Size(75, 23);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // ScrollableErrorMessage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(517, 243);
            this.Controls.Add(this.BottomPanel);
            this.Controls.Add(this.ErrorTextBox);
            this.Controls.Add(this.pictureBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScrollableErrorMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Fehler";
            this.Load += new EventHandler(this.ScrollableErrorMessage_Load);
            ((ISupportInitialize)(this.pictureBox)).EndInit();
            this.BottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
