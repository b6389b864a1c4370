/*
 * Builds the appointment document shown in a child window. When its sub-views are set up, it loads
 * the selected cost center's schedule, working days, waiting rooms and appointment types from the
 * appointment service. It then hands the same three collections to each calendar sub-view it
 * creates. The schedule is cached in a field that is cleared by the user management service's cost
 * center change event, so the next read reloads it for the new cost center.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Appointments;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Appointment.Library;
using Dorrezo.Common;
using SR = Dorrezo.Evlerio.Module.Appointment.Library.SR;

namespace Dorrezo.Evlerio.Module.Appointment
{
    /// <summary>
    /// Appointment calendar document whose sub-views, and their order, depend on the schedule's
    /// default view.
    /// </summary>
    public class AppointmentDocument : Document
    {
        private AppointmentService _AppService = new AppointmentService();
        private string _DocumentId = StaticStrings.AppointmentViewIdentiefier;
        /// <summary>
        /// Cached schedule for the selected cost center; null means it has not been loaded yet or
        /// was invalidated by a cost center change.
        /// </summary>
        private Schedule _CurrentSchedule = null;
        private IUserManagementService _UmService = null;
        /// <summary>
        /// These three are filled by GetInitObjects and shared by every sub-view created in
        /// InitSubViews; they stay null until then.
        /// </summary>
        private WaitingRoom[] _WaitingRooms;
        private AppointmentsType[] _AppointmentTypes;
        private List<DayOfWeek> _WorkingDays;

        public AppointmentDocument()
        {
            _UmService = ServiceManager.GetService<IUserManagementService>();
            if (_UmService != null)
            {
                // Removing before adding keeps this instance's handler attached once instead of
                // stacking a second subscription.
                _UmService.CostCenterSelectionChanged -= new EventHandler(UMServiceCostCenterSelectionChanged);
                _UmService.CostCenterSelectionChanged += new EventHandler(UMServiceCostCenterSelectionChanged);
            }
        }

        private Schedule CurrentSchedule
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                }
                // Loads lazily: with no cached schedule and a selected cost center, it fetches the
                // schedule by that cost center's party id; with no cost center selected, the cache
                // stays null and null is returned.
                if (_CurrentSchedule == null && _UmService.GetSelectedCostCenter() != null)
                    _CurrentSchedule = _AppService.GetScheduleProperties(_UmService.GetSelectedCostCenterPartyId());
                return _CurrentSchedule;
            }
            set
            {
                _CurrentSchedule = value;
            }
        }

        void UMServiceCostCenterSelectionChanged(object sender, EventArgs e)
        {
            // Drops the cached schedule so the next CurrentSchedule read loads the schedule of the
            // newly selected cost center.
            _CurrentSchedule = null;
        }

        protected override void InitCommands()
        {
            base.InitCommands();
        }

        protected override void InitSubViews(IChildWindow childWindow)
        {
            // Must run first: the sub-view constructors below receive the rooms, types and working
            // days it loads, and the default-view checks read the schedule it stores.
            GetInitObjects();
            base.InitSubViews(childWindow);
            // The sub-view for the schedule's default view is added first and the other two
            // follow, e.g. with DefaultView Week the order is Week, Day, Month. If DefaultView
            // matches none of the three branches, no sub-views are added.
            if (CurrentSchedule.DefaultView == AppointmentViewEnum.Day)
            {
                DayView dv = new DayView(_WaitingRooms, _AppointmentTypes, _WorkingDays);
                childWindow.AddSubView("DayView", dv, SR.SubView_Day);


                WeekView wv = new WeekView(_WaitingRooms, _AppointmentTypes, _WorkingDays);
                childWindow.AddSubView("WeekView", wv, SR.SubView_Week);


                MonthView mv = new MonthView(_WaitingRooms, _AppointmentTypes, _WorkingDays);
                childWindow.AddSubView("MonthView", mv, SR.SubView_Month);
                
                // The employee view is added last in every branch, and only when the UserCalendar
                // license function is available.
                if (FeatureProvider.hasFunction(AppClientLicenseFunction.UserCalendar))
                {
                    UserView uv = new UserView(_WaitingRooms, _AppointmentTypes, _WorkingDays);
                    childWindow.AddSubView("UserView", uv, SR.SubView_Employee);
                }
            }
            else if (CurrentSchedule.DefaultView == AppointmentViewEnum.Week)
            {
                WeekView wv = new WeekView(_WaitingRooms, _AppointmentTypes, _WorkingDays);
                childWindow.AddSubView("WeekView", wv, SR.SubView_Week);


                DayView dv = new DayView(_WaitingRooms, _AppointmentTypes, _WorkingDays);
                childWindow.AddSubView("DayView", dv, SR.SubView_Day);

                MonthView mv = new MonthView(_WaitingRooms, _AppointmentTypes, _WorkingDays);
                childWindow.AddSubView("MonthView", mv, SR.SubView_Month);
                if (FeatureProvider.hasFunction(AppClientLicenseFunction.UserCalendar))
                {
                    UserView uv = new UserView(_WaitingRooms, _AppointmentTypes, _WorkingDays);
                    childWindow.AddSubView("UserView", uv, SR.SubView_Employee);
                }
            }
            else if (CurrentSchedule.DefaultView == AppointmentViewEnum.Month)
            {
                MonthView mv = new MonthView(_WaitingRooms, _AppointmentTypes, _WorkingDays);
                childWindow.AddSubView("MonthView", mv, SR.SubView_Month);

                DayView dv = new DayView(_WaitingRooms, _AppointmentTypes, _WorkingDays);
                childWindow.AddSubView("DayView", dv, SR.SubView_Day);

                WeekView wv = new WeekView(_WaitingRooms, _AppointmentTypes, _WorkingDays);
                childWindow.AddSubView("WeekView", wv, SR.SubView_Week);
                
                if (FeatureProvider.hasFunction(AppClientLicenseFunction.UserCalendar))
                {
                    UserView uv = new UserView(_WaitingRooms, _AppointmentTypes, _WorkingDays);
                    childWindow.AddSubView("UserView", uv, SR.SubView_Employee);
                }
                
            }
        }

        private void GetInitObjects()
        {
            // Reloads the schedule unconditionally rather than using the cached value, and relies
            // on _UmService already being set.
            CurrentSchedule = _AppService.GetScheduleProperties(_UmService.GetSelectedCostCenterPartyId());
            // Working days are derived from the schedule just loaded, so this line has to follow
            // the schedule assignment.
            _WorkingDays = _AppService.GetWorkingDays(CurrentSchedule);
            _WaitingRooms = _AppService.GetWaitingRooms();
            _AppointmentTypes = _AppService.GetAppointmentTypes();
        }

        public override string Title
        {
            get { return SR.AppointmentDocument_Titel; }
        }

        public override string LongTitle
        {
            // Returns the same text as Title.
            get { return SR.AppointmentDocument_Titel;}
        }

        protected override SubView CreateSubView(string key)
        {
            return base.CreateSubView(key);
        }

        public override string DocumentId 
        {
            // Fixed identifier taken from StaticStrings when the instance is created.
            get { return _DocumentId; }
        }
    }
}
