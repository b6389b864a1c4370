/*
 * A form hosting an Infragistics toolbars manager in Office2007 style, docked within the form
 * itself. Four dock areas, on the left, right, top and bottom, share a light blue back colour. A
 * yellow fill panel sits among them. All of this is designer setup, with no behaviour of its own.
 * Layout details come from the form's resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Client.Dialogs
{
	/// <summary>
	/// Summary description for FormOfficeColors.
	/// </summary>
	public class FormOfficeColors : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel FormOfficeColors_Fill_Panel;
		private UltraToolbarsManager ultraToolbarsManager1;
		private System.Windows.Forms.Panel FormOfficeColors_Fill_Panel_1;
		private UltraToolbarsDockArea _FormOfficeColors_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _FormOfficeColors_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _FormOfficeColors_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _FormOfficeColors_Toolbars_Dock_Area_Bottom;
		/// <summary>
		/// The toolbars manager is created with this container, so disposing it in Dispose also
		/// disposes the manager.
		/// </summary>
		private IContainer components;

		public FormOfficeColors()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Container components are disposed only on an explicit Dispose, not during
			// finalisation.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOfficeColors));
			this.FormOfficeColors_Fill_Panel = new System.Windows.Forms.Panel();
			this.FormOfficeColors_Fill_Panel_1 = new System.Windows.Forms.Panel();
			this._FormOfficeColors_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormOfficeColors_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormOfficeColors_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormOfficeColors_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// FormOfficeColors_Fill_Panel
			// 
			this.FormOfficeColors_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.FormOfficeColors_Fill_Panel, "FormOfficeColors_Fill_Panel");
			this.FormOfficeColors_Fill_Panel.Name = "FormOfficeColors_Fill_Panel";
			// 
			// FormOfficeColors_Fill_Panel_1
			// 
			this.FormOfficeColors_Fill_Panel_1.BackColor = System.Drawing.Color.Yellow;
			this.FormOfficeColors_Fill_Panel_1.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.FormOfficeColors_Fill_Panel_1, "FormOfficeColors_Fill_Panel_1");
			this.FormOfficeColors_Fill_Panel_1.Name = "FormOfficeColors_Fill_Panel_1";
			// 
			// _FormOfficeColors_Toolbars_Dock_Area_Left
			// 
			this._FormOfficeColors_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormOfficeColors_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(191)), ((System.Byte)(219)), ((System.Byte)(255)));
			this._FormOfficeColors_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._FormOfficeColors_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormOfficeColors_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
			resources.ApplyResources(this._FormOfficeColors_Toolbars_Dock_Area_Left, "_FormOfficeColors_Toolbars_Dock_Area_Left");
			this._FormOfficeColors_Toolbars_Dock_Area_Left.Name = "_FormOfficeColors_Toolbars_Dock_Area_Left";
			this._FormOfficeColors_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _FormOfficeColors_Toolbars_Dock_Area_Right
			// 
			this._FormOfficeColors_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormOfficeColors_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(191)), ((System.Byte)(219)), ((System.Byte)(255)));
			this._FormOfficeColors_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._FormOfficeColors_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormOfficeColors_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
			resources.ApplyResources(this._FormOfficeColors_Toolbars_Dock_Area_Right, "_FormOfficeColors_Toolbars_Dock_Area_Right");
			this._FormOfficeColors_Toolbars_Dock_Area_Right.Name = "_FormOfficeColors_Toolbars_Dock_Area_Right";
			this._FormOfficeColors_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _FormOfficeColors_Toolbars_Dock_Area_Top
			// 
			this._FormOfficeColors_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormOfficeColors_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(191)), ((System.Byte)(219)), ((System.Byte)(255)));
			this._FormOfficeColors_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._FormOfficeColors_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._FormOfficeColors_Toolbars_Dock_Area_Top, "_FormOfficeColors_Toolbars_Dock_Area_Top");
			this._FormOfficeColors_Toolbars_Dock_Area_Top.Name = "_FormOfficeColors_Toolbars_Dock_Area_Top";
			this._FormOfficeColors_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _FormOfficeColors_Toolbars_Dock_Area_Bottom
			// 
			this._FormOfficeColors_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormOfficeColors_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(191)), ((System.Byte)(219)), ((System.Byte)(255)));
			this._FormOfficeColors_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._FormOfficeColors_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormOfficeColors_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
			resources.ApplyResources(this._FormOfficeColors_Toolbars_Dock_Area_Bottom, "_FormOfficeColors_Toolbars_Dock_Area_Bottom");
			this._FormOfficeColors_Toolbars_Dock_Area_Bottom.Name = "_FormOfficeColors_Toolbars_Dock_Area_Bottom";
			this._FormOfficeColors_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.ultraToolbarsManager1.FormDisplayStyle = Infragistics.Win.UltraWinToolbars.FormDisplayStyle.Standard;
			this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
			// 
			// FormOfficeColors
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.FormOfficeColors_Fill_Panel_1);
			this.Controls.Add(this._FormOfficeColors_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._FormOfficeColors_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._FormOfficeColors_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._FormOfficeColors_Toolbars_Dock_Area_Top);
			this.Name = "FormOfficeColors";
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
