/*
 * Gathers context for a text search detail area that holds a single checkbox. On load it climbs
 * the parent chain to the enclosing TextSearchWindow, copies that window's user id and stores the
 * record service's current patient. Both services are resolved lazily and cached.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.PatientManagement;

#endregion

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text.Search
{
    [ToolboxItem(false)]
    public class TextSearchDetailControlText : UserControl
    {
        #region Fields

        private IContainer components;
        private CheckBox checkBox1;

        #endregion

        /// <summary>
        /// Copied from the enclosing TextSearchWindow in OnLoad.
        /// </summary>
        private long _UserId;

        /// <summary>
        /// Stays null when the record service has no current patient.
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient;

        private IScheinManagementService _SmService;
        /// <summary>
        /// Resolved on first access outside design mode. A missing service throws, and in design
        /// mode the getter returns null.
        /// </summary>
        private IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null && !DesignMode)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();

                    if (_SmService == null)
                    {
                        throw new Exception("sm service not found.");
                    }
                }
                return _SmService;
            }
        }

        private IPatientRecordService _PhrService;
        private IPatientRecordService PhrService
        {
            get
            {
                if (_PhrService == null && !DesignMode)
                {
                    _PhrService =
                        ServiceManager.GetService<IPatientRecordService>();
                    if (_PhrService == null)
                    {
                        throw new Exception("phr service not found.");
                    }
                }
                return _PhrService;
            }
        }

        #region Constructors
        public TextSearchDetailControlText()
        {
            InitializeComponent();
        }
        #endregion

        #region Overrides

        /// <summary>
        /// The window lookup and the patient capture happen once per load, not on every visibility
        /// change.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            TextSearchWindow patSearchWindow = GetTextSearchWindow(this);

            _UserId = patSearchWindow.UserId;

            // Outside design mode a missing service has already thrown in the getter, so the null
            // check on the service matters only when the getter returns null in design mode.
            if (PhrService != null && PhrService.CurrentPatient != null)
            {
                _Patient = PhrService.CurrentPatient;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The body is empty and base.OnVisibleChanged is not called, so the base VisibleChanged
        /// event is not raised from here.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
        }
        #endregion

        #region Hilfsfunktionen

        /// <summary>
        /// Walks up one parent per call. For example, from this control to a panel to a
        /// TextSearchWindow it returns the window after two steps. When a control without a parent
        /// is reached, it returns null.
        /// </summary>
        private TextSearchWindow GetTextSearchWindow(Control dscicp)
        {
            if (dscicp.Parent == null)
            {
                return null;
            }

            if (dscicp.Parent is TextSearchWindow)
            {
                return (TextSearchWindow)dscicp.Parent;
            }

            return GetTextSearchWindow(dscicp.Parent);

        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TextSearchDetailControlText));
            this.checkBox1 = new CheckBox();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // TextSearchDetailControlText
            // 
            this.Controls.Add(this.checkBox1);
            this.Name = "TextSearchDetailControlText";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
