using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
	/// <summary>
	/// Summary description for ImportProtocol .
	/// </summary>
	[ToolboxItem(false)]
	public class ImportProtocolControl : BaseLabControl
	{
		#region member
		/// <summary>
		/// This is created in MoreInitialization, so the members below throw NullReferenceException
		/// if called before it.
		/// </summary>
		private ImportProtocolUC _ImportProtocolUC;

		/// <summary> 
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
		#region construc and destruct
		public ImportProtocolControl()
		{
			InitializeComponent();
		}
		#endregion

		#region overrides
		/// <summary>
		/// initializes the usercontrol in the initial state.
		/// </summary>
		/// <since>4.3.0</since>
		internal override void MoreInitialization()
		{
			base.MoreInitialization();
			// Create the usercontrol as a child-control.
			this._ImportProtocolUC = new ImportProtocolUC();
			// BaseInit4UC runs before the child's own MoreInitialization, which may depend on the
			// owner and document set here.
			_ImportProtocolUC.BaseInit4UC(this, this.Document);
			this._ImportProtocolUC.MoreInitialization();
			// The child is not added to Controls here.
			this._ImportProtocolUC.Dock = DockStyle.Fill;
		}
		#endregion overrides
		/// <summary>
		/// This method calls the child usercontrol functionality. It enables/disables all resulting buttons.
		/// </summary>
		public void EnableDisableControls()
		{
			_ImportProtocolUC.EnableDisableControls();
		}
		/// <summary>
		/// This method calls the child usercontrol functionality. It deregisters all events.
		/// </summary>
		public void Close()
		{
			// The control's own events are deregistered before the child's. The child is not
			// disposed here.
			DeRegisterEvents();
			_ImportProtocolUC.DeRegisterEvents();
		}
		public override void Refresh()
		{
			base.Refresh ();
			// Refresh chains to the child after the base, so the whole embedded log repaints
			// together.
			this._ImportProtocolUC.Refresh ();
		}
		public void ReloadData()
		{
			this._ImportProtocolUC.ReloadData ();
		}		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designercode
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // ToDoListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "ToDoListControl";
            this.Size = new System.Drawing.Size(800, 493);
            this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}
