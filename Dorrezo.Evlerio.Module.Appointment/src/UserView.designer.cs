namespace Dorrezo.Evlerio.Module.Appointment
{
    partial class UserView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _UMService != null)
            {
                _UMService.CostCenterSelectionChanged -= new System.EventHandler(UMServiceCostCenterSelectionChanged);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraCalendarInfo1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
            this.ultraCalendarLook1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
            this._SubView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SubView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SubView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SubView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlNavigation = new System.Windows.Forms.Panel();
            this._gbNavigation = new System.Windows.Forms.GroupBox();
            this.btWeekAdd = new System.Windows.Forms.Button();
            this.btDayAdd = new System.Windows.Forms.Button();
            this.btWeekMinus = new System.Windows.Forms.Button();
            this.btDayMinus = new System.Windows.Forms.Button();
            this.btnToday = new System.Windows.Forms.Button();
            this.ultraMonthViewMulti1 = new Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti();
            this.pnlUser = new System.Windows.Forms.Panel();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmsHolidays = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlNavigation.SuspendLayout();
            this._gbNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti1)).BeginInit();
            this.pnlUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraCalendarInfo1
            // 
            this.ultraCalendarInfo1.AllowRecurringAppointments = true;
            // 
            // ultraCalendarLook1
            // 
            appearance1.FontData.BoldAsString = "False";
            this.ultraCalendarLook1.DayWithActivityAppearance = appearance1;
            this.ultraCalendarLook1.ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle.Office2007;
            // 
            // _SubView_Toolbars_Dock_Area_Top
            // 
            this._SubView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SubView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._SubView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SubView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SubView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SubView_Toolbars_Dock_Area_Top.Name = "_SubView_Toolbars_Dock_Area_Top";
            this._SubView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(918, 0);
            // 
            // _SubView_Toolbars_Dock_Area_Bottom
            // 
            this._SubView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SubView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._SubView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SubView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SubView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 577);
            this._SubView_Toolbars_Dock_Area_Bottom.Name = "_SubView_Toolbars_Dock_Area_Bottom";
            this._SubView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(918, 0);
            // 
            // _SubView_Toolbars_Dock_Area_Left
            // 
            this._SubView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SubView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._SubView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SubView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SubView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._SubView_Toolbars_Dock_Area_Left.Name = "_SubView_Toolbars_Dock_Area_Left";
            this._SubView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 577);
            // 
            // _SubView_Toolbars_Dock_Area_Right
            // 
            this._SubView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SubView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._SubView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SubView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SubView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(918, 0);
            this._SubView_Toolbars_Dock_Area_Right.Name = "_SubView_Toolbars_Dock_Area_Right";
            this._SubView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 577);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlNavigation
            // 
            this.pnlNavigation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlNavigation.Controls.Add(this._gbNavigation);
            this.pnlNavigation.Location = new System.Drawing.Point(3, 3);
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.Size = new System.Drawing.Size(156, 571);
            this.pnlNavigation.TabIndex = 8;
            // 
            // _gbNavigation
            // 
            this._gbNavigation.BackColor = System.Drawing.SystemColors.Control;
            this._gbNavigation.Controls.Add(this.btWeekAdd);
            this._gbNavigation.Controls.Add(this.btDayAdd);
            this._gbNavigation.Controls.Add(this.btWeekMinus);
            this._gbNavigation.Controls.Add(this.btDayMinus);
            this._gbNavigation.Controls.Add(this.btnToday);
            this._gbNavigation.Controls.Add(this.ultraMonthViewMulti1);
            this._gbNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbNavigation.Location = new System.Drawing.Point(0, 0);
            this._gbNavigation.Name = "_gbNavigation";
            this._gbNavigation.Size = new System.Drawing.Size(156, 571);
            this._gbNavigation.TabIndex = 1;
            this._gbNavigation.TabStop = false;
            // 
            // btWeekAdd
            // 
            this.btWeekAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btWeekAdd.Location = new System.Drawing.Point(120, 13);
            this.btWeekAdd.Name = "btWeekAdd";
            this.btWeekAdd.Size = new System.Drawing.Size(28, 23);
            this.btWeekAdd.TabIndex = 6;
            this.btWeekAdd.Text = ">>";
            this.btWeekAdd.UseVisualStyleBackColor = true;
            // 
            // btDayAdd
            // 
            this.btDayAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btDayAdd.Location = new System.Drawing.Point(91, 13);
            this.btDayAdd.Name = "btDayAdd";
            this.btDayAdd.Size = new System.Drawing.Size(28, 23);
            this.btDayAdd.TabIndex = 5;
            this.btDayAdd.Text = ">";
            this.btDayAdd.UseVisualStyleBackColor = true;
            // 
            // btWeekMinus
            // 
            this.btWeekMinus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btWeekMinus.Location = new System.Drawing.Point(4, 13);
            this.btWeekMinus.Name = "btWeekMinus";
            this.btWeekMinus.Size = new System.Drawing.Size(28, 23);
            this.btWeekMinus.TabIndex = 2;
            this.btWeekMinus.Text = "<<";
            this.btWeekMinus.UseVisualStyleBackColor = true;
            // 
            // btDayMinus
            // 
            this.btDayMinus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btDayMinus.Location = new System.Drawing.Point(33, 13);
            this.btDayMinus.Name = "btDayMinus";
            this.btDayMinus.Size = new System.Drawing.Size(28, 23);
            this.btDayMinus.TabIndex = 3;
            this.btDayMinus.Text = "<";
            this.btDayMinus.UseVisualStyleBackColor = true;
            // 
            // btnToday
            // 
            this.btnToday.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnToday.Location = new System.Drawing.Point(62, 13);
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new System.Drawing.Size(28, 23);
            this.btnToday.TabIndex = 4;
            this.btnToday.Text = "=";
            this.btnToday.UseVisualStyleBackColor = true;
            this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
            // 
            // ultraMonthViewMulti1
            // 
            this.ultraMonthViewMulti1.BackColor = System.Drawing.SystemColors.Window;
            this.ultraMonthViewMulti1.CalendarInfo = this.ultraCalendarInfo1;
            this.ultraMonthViewMulti1.CalendarLook = this.ultraCalendarLook1;
            this.ultraMonthViewMulti1.Location = new System.Drawing.Point(6, 42);
            this.ultraMonthViewMulti1.MonthDimensions = new System.Drawing.Size(1, 3);
            this.ultraMonthViewMulti1.Name = "ultraMonthViewMulti1";
            this.ultraMonthViewMulti1.Size = new System.Drawing.Size(142, 372);
            this.ultraMonthViewMulti1.TabIndex = 1;
            this.ultraMonthViewMulti1.WeekNumbersVisible = true;
            this.ultraMonthViewMulti1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ultraMonthViewMulti1_MouseClick);
            // 
            // pnlUser
            // 
            this.pnlUser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUser.Controls.Add(this.ugData);
            this.pnlUser.Location = new System.Drawing.Point(165, 3);
            this.pnlUser.Name = "pnlUser";
            this.pnlUser.Size = new System.Drawing.Size(750, 571);
            this.pnlUser.TabIndex = 9;
            // 
            // ugData
            // 
            this.ugData.ContextMenuStrip = this.cmsHolidays;
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugData.Location = new System.Drawing.Point(0, 0);
            this.ugData.Name = "ugData";
            this.ugData.Size = new System.Drawing.Size(750, 571);
            this.ugData.TabIndex = 1;
            this.ugData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDoubleClick);
            this.ugData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDown);
            // 
            // cmsHolidays
            // 
            this.cmsHolidays.Name = "cmsInvoices";
            this.cmsHolidays.Size = new System.Drawing.Size(61, 4);
            this.cmsHolidays.Opening += new System.ComponentModel.CancelEventHandler(this.cmsHolidays_Opening);
            // 
            // UserView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlUser);
            this.Controls.Add(this.pnlNavigation);
            this.Controls.Add(this._SubView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SubView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SubView_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._SubView_Toolbars_Dock_Area_Bottom);
            this.Name = "UserView";
            this.Size = new System.Drawing.Size(918, 577);
            this.pnlNavigation.ResumeLayout(false);
            this._gbNavigation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti1)).EndInit();
            this.pnlUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo ultraCalendarInfo1;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarLook ultraCalendarLook1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlNavigation;
        private System.Windows.Forms.GroupBox _gbNavigation;
        private System.Windows.Forms.Button btWeekAdd;
        private System.Windows.Forms.Button btDayAdd;
        private System.Windows.Forms.Button btWeekMinus;
        private System.Windows.Forms.Button btDayMinus;
        private System.Windows.Forms.Button btnToday;
        private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti ultraMonthViewMulti1;
        private System.Windows.Forms.Panel pnlUser;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
        private System.Windows.Forms.ContextMenuStrip cmsHolidays;
    }
}
