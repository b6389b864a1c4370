using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Module.Patient.HausarztPlus
{
	/// <summary>
	/// Summary description for HzVHintDialog.
	/// </summary>
	public class HzVHintDialog : Form
	{
		#region Services

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private IHausarztPlusService HaService
		{
			get
			{
				// The service is looked up once and cached. In the designer it stays null;
				// otherwise a missing service throws.
				if (_HaService == null && !DesignMode)
				{
					_HaService = ServiceManager.GetService<IHausarztPlusService>();
					if (_HaService == null)
					{
						throw new Exception("ha service not found.");
					}
				}
				return _HaService;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private IPdfHandlingService PdfService
		{
			get
			{
				// Same lazy lookup as HaService.
				if (_PdfService == null && !DesignMode)
				{
					_PdfService = ServiceManager.GetService<IPdfHandlingService>();
					if (_PdfService == null)
					{
						throw new Exception("pdf service not found.");
					}
				}
				return _PdfService;
			}
		}

		/// <summary>
		/// Gets a value indicating whether [button one clicked].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [button one clicked]; otherwise, <c>false</c>.
		/// </value>
		public bool ButtonOneClicked { get; private set; }

		/// <summary>
		/// Gets a value indicating whether [button two clicked].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [button two clicked]; otherwise, <c>false</c>.
		/// </value>
		public bool ButtonTwoClicked { get; private set; }

		/// <summary>
		/// Gets the type of the hint.
		/// </summary>
		/// <value>The type of the hint.</value>
		public PatientHintType HintType { get; private set; }

		/// <summary>
		/// Gets the contract.
		/// </summary>
		/// <value>The contract.</value>
		public IntegratedCareContract Contract { get; private set; }

		/// <summary>
		/// Gets the AKA.
		/// </summary>
		/// <value>The AKA.</value>
		public string AKA { get; private set; }

		/// <summary>
		/// Gets the ref id.
		/// </summary>
		/// <value>The ref id.</value>
		public long RefId { get; private set; }

		#endregion

		#region ctor
		/// <summary>
		/// Initializes a new instance of the <see cref="HzVHintDialog"/> class.
		/// </summary>
		public HzVHintDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region Load/Init/Set

		private ContractDocument GetDocument(string name)
		{
			ContractDocument result = null;
			if (!string.IsNullOrEmpty(name) && Contract != null)
			{
				//search in contract
				foreach (ContractDocument cd in Contract.Documents.FindAll(p => p.IsPdf && !string.IsNullOrEmpty(p.PDFFileName)))
				{
					// This is a substring match, and the first matching PDF in Contract.Documents
					// order wins. The method returns null for an empty name, no contract, or no
					// match.
					if (cd.PDFFileName.Contains(name))
					{
						result = cd;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// sets the dialog data.
		/// </summary>
		/// <param name="icc">The icc.</param>
		/// <param name="aka">The aka.</param>
		/// <param name="hintType">Hinte type</param>
		/// <param name="refId">ref id.</param>
		public void Set(IntegratedCareContract icc, string aka, PatientHintType hintType, long refId)
		{
			// Call this before showing the dialog, because the label and button texts are only set
			// here.
			Contract = icc;
			AKA = aka;
			HintType = hintType;
			RefId = refId;

			// Only "VSST1390" shows two buttons. Any other code, null included, falls to default
			// with a single close button and an empty hint.
			switch (AKA)
			{
				case "VSST1390":
					lblHint.Text = SR.HzvHintDialog_VSST1390Hint;
					btnOne.Text = SR.HzvHintDialog_VSST1390One;
					btnTwo.Text = SR.HzvHintDialog_VSST1390Two;
					btnTwo.Visible = true;
					break;

				default:
					btnOne.Text = SR.HzvHintDialog_TextClose;
					btnTwo.Visible = false;
					lblHint.Text = string.Empty;
					break;
			}

			if (btnTwo.Visible)
			{
				// This runs after the button texts are set, because both buttons auto-size. It
				// places btnTwo 30 px left of btnOne on the same row. With the designer sizes that
				// gives 371 - (144 + 30) = 197.
				btnTwo.Location = new Point(btnOne.Left - (btnTwo.Width + 30), btnOne.Top);
			}
		}

		#endregion

		#region Event Handling

		private void btnOne_Click(object sender, EventArgs e)
		{
			ButtonOneClicked = true;
			// Both buttons return DialogResult.Yes, so callers must read ButtonOneClicked or
			// ButtonTwoClicked to know which was pressed.
			DialogResult = DialogResult.Yes;
			Close();
		}

		private void btnTwo_Click(object sender, EventArgs e)
		{
			ButtonTwoClicked = true;
			DialogResult = DialogResult.Yes;
			Close();
		}
		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Designer

		private System.Windows.Forms.Button btnOne;
		private System.Windows.Forms.Label lblHint;
		private System.Windows.Forms.Button btnTwo;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOne = new System.Windows.Forms.Button();
			this.lblHint = new System.Windows.Forms.Label();
			this.btnTwo = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnOne
			// 
			this.btnOne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOne.AutoSize = true;
			this.btnOne.Location = new System.Drawing.Point(371, 82);
			this.btnOne.MinimumSize = new System.Drawing.Size(75, 23);
			this.btnOne.Name = "btnOne";
			this.btnOne.Size = new System.Drawing.Size(118, 23);
			this.btnOne.TabIndex = 10;
			this.btnOne.Text = "Versicherter informiert";
			this.btnOne.UseVisualStyleBackColor = true;
			this.btnOne.Click += new System.EventHandler(this.btnOne_Click);
			// 
			// lblHint
			// 
			this.lblHint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblHint.Location = new System.Drawing.Point(13, 13);
			this.lblHint.Name = "lblHint";
			this.lblHint.Size = new System.Drawing.Size(476, 61);
			this.lblHint.TabIndex = 11;
			this.lblHint.Text = "label1";
			// 
			// btnTwo
			// 
			this.btnTwo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTwo.AutoSize = true;
			this.btnTwo.Location = new System.Drawing.Point(221, 82);
			this.btnTwo.MinimumSize = new System.Drawing.Size(75, 23);
			this.btnTwo.Name = "btnTwo";
			this.btnTwo.Size = new System.Drawing.Size(144, 23);
			this.btnTwo.TabIndex = 12;
			this.btnTwo.Text = "Versicherter nicht informiert";
			this.btnTwo.UseVisualStyleBackColor = true;
			this.btnTwo.Click += new System.EventHandler(this.btnTwo_Click);
			// 
			// HzVHintDialog
			// 
			this.AcceptButton = this.btnOne;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(501, 117);
			this.ControlBox = false;
			this.Controls.Add(this.btnTwo);
			this.Controls.Add(this.lblHint);
			this.Controls.Add(this.btnOne);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HzVHintDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Hinweis";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private IHausarztPlusService _HaService;

		private IPdfHandlingService _PdfService;
	}
}
