using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Client.DocumentView
{
	/// <summary>
	/// A view placed on the task pane.
	/// </summary>
	[
	ToolboxItem(false)
	]
	public class TaskPaneView : UserControl
	{
		#region Private Declarations
		#region Private Declarations

		private System.ComponentModel.IContainer components = null;
		
		#endregion		
		/// <summary>
		/// 256 unless changed through DefaultTaskPaneWidth.
		/// </summary>
		int _DefaultTaskPaneWidth = 256;

		public int DefaultTaskPaneWidth
		{
			get
			{
				return _DefaultTaskPaneWidth;
			}
			set
			{
				_DefaultTaskPaneWidth = value;
			}
		}
		
		#endregion

		#region Class Constructor Region

		/// <summary>
		/// Empty constructor required for derived classes, which are required to initialize the interface.
		/// </summary>
		public TaskPaneView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// In design mode the view is neither styled nor subscribed to the static event.
			if (this.DesignMode == true)
				return;

			// set the overall appearance of the view
			this.UpdateApplicationAppearance();

			// enforce application appearance styles
			ApplicationAppearance.ViewStyleChanged += new EventHandler(this.ApplicationAppearanceViewStyleChanged);
		}

		#endregion

		#region Overridden methods

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				// Removing a handler that was never attached, as in design mode, does nothing.
				ApplicationAppearance.ViewStyleChanged -= new EventHandler(this.ApplicationAppearanceViewStyleChanged);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskPaneView));
			this.SuspendLayout();
			// 
			// TaskPaneView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "TaskPaneView";
			this.SystemColorsChanged += new System.EventHandler(this.TaskPaneView_SystemColorsChanged);
			this.ResumeLayout(false);
		}

		#endregion

		#region Implementation

		private void ApplicationAppearanceViewStyleChanged(object sender, EventArgs e)
		{
			this.UpdateApplicationAppearance();
		}

		private void TaskPaneView_SystemColorsChanged(object sender, System.EventArgs e)
		{
			this.UpdateApplicationAppearance();
		}

		/// <summary>
		/// Applies the application appearance, using the main window's toolbar manager.
		/// </summary>
		private void UpdateApplicationAppearance()
		{
			// Nothing is styled unless there is a main window and it is a TabbedMainForm, whose
			// toolbar manager is used.
			Layouts.TabbedMainForm mainForm = AppRuntime.MainWindow as Layouts.TabbedMainForm;
			if (mainForm != null)
			{
				ApplicationAppearance.ApplyStyle(this,
					(UltraToolbarsManager) mainForm.ToolbarManager);
			}
		}
		#endregion

		#region Virtual Methods

		/// <summary>
		/// Does nothing here; derived views override it.
		/// </summary>
		public virtual void ForceFullUpdate()
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Every show or hide reapplies styles and, when the main window is a TabbedMainForm whose
		/// DontSetProperty is not set, passes the new visibility to WorkstationShowTaskPaneView.
		/// </summary>
		protected override void SetVisibleCore(bool value)
		{
			base.SetVisibleCore(value);

			//Update the toolbar buttons appearance, based on the ApplicationAppearance ...
			this.UpdateApplicationAppearance();

			//notify mediator
			Layouts.TabbedMainForm mainForm = AppRuntime.MainWindow as Layouts.TabbedMainForm;
			if ((this.DesignMode == false) && (mainForm != null) &&
				mainForm.DontSetProperty == false)
			{
				mainForm.WorkstationShowTaskPaneView = value;
			}
		}
		#endregion
	}
}
