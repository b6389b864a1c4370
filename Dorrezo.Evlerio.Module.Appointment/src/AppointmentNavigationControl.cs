/*
 * Side panel control that hosts a multi-month calendar navigator inside a group box and exposes
 * the navigator's calendar info and look to callers. When a calendar info object is assigned, the
 * control subscribes to that object's change event. Whenever the selected date ranges change, it
 * scrolls the navigator to the month of the first alternate selected range. Four events report
 * date selection start, end, day and week selection; code in the same assembly raises them through
 * the internal Fire methods.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Appointment.Library;

namespace Dorrezo.Evlerio.Module.Appointment
{
    /// <summary>
    /// Hidden from the designer toolbox.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]    
    public class AppointmentNavigationControl : System.Windows.Forms.UserControl
    {
        private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo ultraCalendarInfo1;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarLook ultraCalendarLook1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox _gbCommon;
        private CalenderNavigationControl ultraMonthViewMulti1;

        public AppointmentNavigationControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        public Infragistics.Win.UltraWinSchedule.UltraCalendarInfo CalendarInfo
        {
            get { return ultraMonthViewMulti1.CalendarInfo; }
            set
            {
                // Assigning the same object again is skipped, so the handler is not detached and
                // re-attached. Otherwise the handler moves from the old info object to the new
                // one, and only the current one drives scrolling.
                if (value != ultraMonthViewMulti1.CalendarInfo)
                {
                    ultraMonthViewMulti1.CalendarInfo.CalendarInfoChanged -= new Infragistics.Win.UltraWinSchedule.CalendarInfoChangedEventHandler(OnCalendarInfoChanged);
                    ultraMonthViewMulti1.CalendarInfo = value;
                    ultraMonthViewMulti1.CalendarInfo.CalendarInfoChanged += new Infragistics.Win.UltraWinSchedule.CalendarInfoChangedEventHandler(OnCalendarInfoChanged);
                }
            }
        }

        public Infragistics.Win.UltraWinSchedule.UltraCalendarLook CalendarLook
        {
            get { return ultraMonthViewMulti1.CalendarLook; }
            set { ultraMonthViewMulti1.CalendarLook = value; }
        }

        private void OnCalendarInfoChanged(object sender, Infragistics.Win.UltraWinSchedule.CalendarInfoChangedEventArgs e)
        {
            // PropId is type-checked before the cast because changes can be reported with ids that
            // are not PropertyIds; only SelectedDateRanges changes are handled.
            if (e.PropChangeInfo.PropId is Infragistics.Win.UltraWinSchedule.PropertyIds && (Infragistics.Win.UltraWinSchedule.PropertyIds)e.PropChangeInfo.PropId == Infragistics.Win.UltraWinSchedule.PropertyIds.SelectedDateRanges)
            {
                // Reads the alternate ranges because the navigator is set to
                // UseAlternateSelectedDateRanges in InitializeComponent.
                Infragistics.Win.UltraWinSchedule.SelectedDateRanges selectedDateRanges = this.CalendarInfo.AlternateSelectedDateRanges;
                // With no selection nothing scrolls. Otherwise only the start date of the first
                // range counts, e.g. a range that begins on the last day of one month and ends in
                // the next brings the first month into view.
                if (selectedDateRanges.Count > 0)
                {
                    DateTime fromDate = selectedDateRanges[0].StartDate;
                    Infragistics.Win.UltraWinSchedule.Day scheduleDay = this.CalendarInfo.GetDay(fromDate, true);
                    ultraMonthViewMulti1.EnsureVisible(scheduleDay.Month);
                }
            }
        }

        public event EventHandler BeginDateSelection;
        public event EventHandler EndDateSelection;

        /// <summary>
        /// These handlers are invoked with a plain EventArgs, so the selected day or week is not
        /// carried in the arguments.
        /// </summary>
        public event DaySelectedEventHandler DaySelected;
        public event WeekSelectedEventHandler WeekSelected;

        internal void FireBeginDateSelection()
        {
            // Each Fire method does nothing when no handler is attached.
            if (BeginDateSelection != null)
                BeginDateSelection(this, new EventArgs());
        }
        
        internal void FireEndDateSelection()
        {
            if (EndDateSelection != null)
                EndDateSelection(this, new EventArgs());
        }

        internal void FireDaySelectedEvent()
        {
            if (DaySelected != null)
                DaySelected(this, new EventArgs());
        }

        internal void FireWeekSelectedEvent()
        {
            if (WeekSelected != null)
                WeekSelected(this, new EventArgs());
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The info object is supplied from outside and can outlive this control, so the
                // handler is detached to stop that object from keeping a reference to this
                // control.
                if (ultraMonthViewMulti1 != null && ultraMonthViewMulti1.CalendarInfo != null)
                {
                    ultraMonthViewMulti1.CalendarInfo.CalendarInfoChanged -= new Infragistics.Win.UltraWinSchedule.CalendarInfoChangedEventHandler(OnCalendarInfoChanged);
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        #pragma warning disable 1591
        /// <summary> 
        /// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppointmentNavigationControl));
            this._gbCommon = new System.Windows.Forms.GroupBox();
            this.ultraMonthViewMulti1 = new Dorrezo.Evlerio.Module.Appointment.CalenderNavigationControl();
            this.ultraCalendarInfo1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
            this.ultraCalendarLook1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
            this._gbCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti1)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbCommon
            // 
            this._gbCommon.Controls.Add(this.ultraMonthViewMulti1);
            resources.ApplyResources(this._gbCommon, "_gbCommon");
            this._gbCommon.Name = "_gbCommon";
            this._gbCommon.TabStop = false;
            // 
            // ultraMonthViewMulti1
            // 
            this.ultraMonthViewMulti1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.ultraMonthViewMulti1, "ultraMonthViewMulti1");
            this.ultraMonthViewMulti1.MonthDimensions = new System.Drawing.Size(1, 3);
            this.ultraMonthViewMulti1.Name = "ultraMonthViewMulti1";
            this.ultraMonthViewMulti1.UseAlternateSelectedDateRanges = true;
            // 
            // ultraCalendarInfo1
            // 
            this.ultraCalendarInfo1.DataBindingsForAppointments.BindingContextControl = this;
            this.ultraCalendarInfo1.DataBindingsForOwners.BindingContextControl = this;
            // 
            // ultraCalendarLook1
            // 
            this.ultraCalendarLook1.ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle.Office2007;
            // 
            // AppointmentNavigationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbCommon);
            this.MinimumSize = new System.Drawing.Size(210, 540);
            this.Name = "AppointmentNavigationControl";
            this._gbCommon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti1)).EndInit();
            this.ResumeLayout(false);

        }
		#pragma warning restore 1591
        #endregion
    }
}
