/*
 * Builds a bare form control that holds only a patient header and the panel used as its border
 * setter, with no background image assigned. Its instance description is the fixed
 * RawPatientHeader template name, whatever the header shows.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Module.Forms.UI;
using System.Drawing;

namespace Dorrezo.Evlerio.Module.Forms
{
    [ToolboxItem(false)]
    public class RawPatientHeaderControl : FormularControl
    {
        /// <summary>
        /// Initiate runs before InitializeComponent, and zoom is turned on, as in the other form
        /// controls.
        /// </summary>
        public RawPatientHeaderControl()
        {
            Initiate();

            IsZoomable = true;
            InitializeComponent();
        }

        #region FormularControl methods
        /// <summary>
        /// The result does not depend on any control state.
        /// </summary>
        internal override string CreateFormularInstanceDescription()
        {
            return FormularTemplateName.RawPatientHeader; 
        }

        #endregion
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed when it has been assigned, before the base
            // Dispose runs.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RawPatientHeaderControl));
            this.patientHeader = new Dorrezo.Evlerio.Module.Forms.UI.PatientHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // patientHeader
            // 
            this.patientHeader.BackColor = System.Drawing.Color.Transparent;
            this.patientHeader.BorderSetterControl = this.panel1;
            this.patientHeader.DeviationDownPx = 0;
            this.patientHeader.DeviationRightPx = 0;
            resources.ApplyResources(this.patientHeader, "patientHeader");
            this.patientHeader.Name = "patientHeader";
            this.patientHeader.UseAlternativePatientData = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // RawPatientHeaderControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.patientHeader);
            this.Controls.Add(this.panel1);
            this.Name = "RawPatientHeaderControl";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Unlike the other forms, this header is set with UseAlternativePatientData = false.
        /// </summary>
        private Dorrezo.Evlerio.Module.Forms.UI.PatientHeader patientHeader;
        private IContainer components;
        private Panel panel1;
    }
}
