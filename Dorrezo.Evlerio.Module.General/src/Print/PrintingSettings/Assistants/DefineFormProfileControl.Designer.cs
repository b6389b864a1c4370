using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Assistants
{
	partial class DefineFormProfileControl
	{
		#region Component Designer generated code
        
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Assistants.DefineFormProfileControl));
            this._gbFormProfile = new System.Windows.Forms.GroupBox();
            this.cbCreate = new System.Windows.Forms.CheckBox();
            this.lblFormularName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbStandard = new System.Windows.Forms.CheckBox();
            this._gbFormProfile.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbFormProfile
            // 
            this._gbFormProfile.Controls.Add(this.cbStandard);
            this._gbFormProfile.Controls.Add(this.cbCreate);
            this._gbFormProfile.Controls.Add(this.lblFormularName);
            this._gbFormProfile.Controls.Add(this.label1);
            resources.ApplyResources(this._gbFormProfile, "_gbFormProfile");
            this._gbFormProfile.Name = "_gbFormProfile";
            this._gbFormProfile.TabStop = false;
            // 
            // cbCreate
            // 
            resources.ApplyResources(this.cbCreate, "cbCreate");
            this.cbCreate.Name = "cbCreate";
            this.cbCreate.UseVisualStyleBackColor = true;
            this.cbCreate.CheckedChanged += LocalControl_Changed;
            // 
            // lblFormularName
            // 
            resources.ApplyResources(this.lblFormularName, "lblFormularName");
            this.lblFormularName.Name = "lblFormularName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbStandard
            // 
            resources.ApplyResources(this.cbStandard, "cbStandard");
            this.cbStandard.Name = "cbStandard";
            this.cbStandard.UseVisualStyleBackColor = true;
            this.cbStandard.CheckedChanged += LocalControl_Changed;
            // 
            // DefineFormProfileControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbFormProfile);
            this.Name = "DefineFormProfileControl";
            this._gbFormProfile.ResumeLayout(false);
            this._gbFormProfile.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
