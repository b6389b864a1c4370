using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
	/// <summary>
	/// Base summary control. The base Load ignores its argument, so CurrentSummary stays null
	/// unless a subclass sets it.
	/// </summary>
	[ToolboxItem(false)]
	public class AbstractSummaryControl : UserControl, ISummaryControl
	{
		protected Summary CurrentSummary;

		private System.ComponentModel.IContainer components;

		public AbstractSummaryControl()
		{
			InitializeComponent();
		}

		#region ISummaryControl Members

		Summary ISummaryControl.CurrentSummary
		{
			get
			{
				return CurrentSummary;
			}
		}

		/// <summary>
		/// An explicit implementation is not virtual, so a subclass can change Load only by
		/// re-implementing ISummaryControl.
		/// </summary>
		void ISummaryControl.Load(Summary summary)
		{
		}

		#endregion

		#region Component Designer generated code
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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// AbstractSummaryControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "AbstractSummaryControl";
			this.Size = new System.Drawing.Size(185, 195);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
