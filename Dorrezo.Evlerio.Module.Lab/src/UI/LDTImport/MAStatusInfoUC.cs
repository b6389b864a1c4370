/*
 * Shows one finding's import status as an icon and a text line. MoreInitialization copies
 * ImportState and InfoText from the first DOStatusInfo of the given DOFinding into the picture box
 * and the label. When that list is null or empty, the designer's placeholder text stays and no
 * image is set.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;

using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;
using Dorrezo.Evlerio.Client.Tools;

using Infragistics.Win.Layout;
using Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
	/// <summary>
	/// Dieses Control stellt die Statusinformation im Medika-Matching-Bereich zur Verfügung.
	/// </summary>
	[ToolboxItem(false)]
	public class MAStatusInfoUC : BaseLabControl
	{
		#region Members

		private IntermediateDoc _Mediator;
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraLabel _ulStatusInfo;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox _pbStatusInfo;

		#endregion

		#region Constructor

		/// <summary>
		/// Default-Konstruktor
		/// </summary>
		public MAStatusInfoUC()
		{
			// Creates the label and picture box; neither shows finding data until
			// MoreInitialization runs.
			InitializeComponent();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Initialize the displayed data
		/// </summary>
		internal void MoreInitialization(IntermediateDoc pMediator, DOFinding pDispFinding)
		{
			_Mediator = pMediator;

			// Only the first status entry is shown; DOFinding builds its list with a single entry.
			if (pDispFinding.DOStatusInfo != null &&
				pDispFinding.DOStatusInfo.Count > 0)
			{
				//
				// Status-Info
				//
				_pbStatusInfo.Image = pDispFinding.DOStatusInfo[0].ImportState;
				_ulStatusInfo.Text = pDispFinding.DOStatusInfo[0].InfoText;
			}
		}

		/// <summary>
		/// See <see cref="System.Windows.Forms.Control.Dispose" /> for more details.
		/// </summary>
		/// <param name="disposing">
		///		true to release both managed and unmanaged resources; false to release only unmanaged resources.
		/// </param>
		protected override void Dispose( bool disposing )
		{
			// Designer-created components are released only on an explicit dispose, not on the
			// finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code


		/// <summary>
		/// Diese Methode nicht mit dem Code-Editor verändern.
		/// </summary>
		private void InitializeComponent()
		{
			this._ulStatusInfo = new Infragistics.Win.Misc.UltraLabel();
			this._pbStatusInfo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.SuspendLayout();
			// 
			// ulStatusInfo
			// 
			this._ulStatusInfo.Location = new System.Drawing.Point(42, 12);
			this._ulStatusInfo.Name = "_ulStatusInfo";
			this._ulStatusInfo.Size = new System.Drawing.Size(352, 16);
			this._ulStatusInfo.TabIndex = 1;
			this._ulStatusInfo.Text = "Kontextabhängige Aussage zum Status <nicht zugeordnet>";
			// 
			// pbStatusInfo
			// 
			this._pbStatusInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this._pbStatusInfo.BackColor = System.Drawing.Color.Transparent;
			this._pbStatusInfo.BorderShadowColor = System.Drawing.Color.Empty;
			this._pbStatusInfo.Location = new System.Drawing.Point(16, 5);
			this._pbStatusInfo.Name = "_pbStatusInfo";
			this._pbStatusInfo.Size = new System.Drawing.Size(20, 20);
			this._pbStatusInfo.TabIndex = 0;
			// 
			// MAStatusInfoUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this._pbStatusInfo);
			this.Controls.Add(this._ulStatusInfo);
			this.Name = "MAStatusInfoUC";
			this.Size = new System.Drawing.Size(790, 30);
			this.ResumeLayout(false);

		}

		#endregion

		#endregion
	}

}
