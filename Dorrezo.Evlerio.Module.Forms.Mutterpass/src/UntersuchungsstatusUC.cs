/*
 * Provides a group box with three radio buttons and a standard-values button, whose texts,
 * positions and sizes come from the control's resources through ComponentResourceManager. The
 * Offen button starts checked, and because the buttons share one group box, picking another
 * unchecks it. The controls are internal and no handlers are attached here, so code elsewhere in
 * the assembly reacts to them.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class UntersuchungsstatusUC : System.Windows.Forms.UserControl
    {
        #region Vom Windows Form-Designer generierter Code
        //Die Designerunterstützung erfordert diesen Aufruf.
        public UntersuchungsstatusUC() 
            : base()
        {
            InitializeComponent();
        }

        //UserControl überschreibt den Löschvorgang zum Bereinigen der Komponentenliste.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;

        private GroupBox _gbUntersuchungsstatus;
        internal RadioButton _rbUntersuchungsstatusAuswahlOffen;
        internal RadioButton _rbUntersuchungsstatusAuswahlMit;
        internal Button _btgbUntersuchungsstatusStandardwerte;
        internal RadioButton _rbUntersuchungsstatusAuswahlOhne;

        //Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
        //Sie kann mit dem Windows Form-Designer modifiziert werden.
        //Verwenden Sie nicht den Code-Editor zur Bearbeitung.
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UntersuchungsstatusUC));
            _gbUntersuchungsstatus = new System.Windows.Forms.GroupBox();
            _rbUntersuchungsstatusAuswahlOffen = new System.Windows.Forms.RadioButton();
            _rbUntersuchungsstatusAuswahlMit = new System.Windows.Forms.RadioButton();
            _btgbUntersuchungsstatusStandardwerte = new System.Windows.Forms.Button();
            _rbUntersuchungsstatusAuswahlOhne = new System.Windows.Forms.RadioButton();
            _gbUntersuchungsstatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbUntersuchungsstatus
            // 
            _gbUntersuchungsstatus.Controls.Add(_rbUntersuchungsstatusAuswahlOffen);
            _gbUntersuchungsstatus.Controls.Add(_rbUntersuchungsstatusAuswahlMit);
            _gbUntersuchungsstatus.Controls.Add(_btgbUntersuchungsstatusStandardwerte);
            _gbUntersuchungsstatus.Controls.Add(_rbUntersuchungsstatusAuswahlOhne);
            resources.ApplyResources(_gbUntersuchungsstatus, "_gbUntersuchungsstatus");
            _gbUntersuchungsstatus.Name = "_gbUntersuchungsstatus";
            _gbUntersuchungsstatus.TabStop = false;
            // 
            // _rbUntersuchungsstatusAuswahlOffen
            // 
            resources.ApplyResources(_rbUntersuchungsstatusAuswahlOffen, "_rbUntersuchungsstatusAuswahlOffen");
            _rbUntersuchungsstatusAuswahlOffen.Checked = true;
            _rbUntersuchungsstatusAuswahlOffen.Name = "_rbUntersuchungsstatusAuswahlOffen";
            _rbUntersuchungsstatusAuswahlOffen.TabStop = true;
            _rbUntersuchungsstatusAuswahlOffen.UseVisualStyleBackColor = true;
            // 
            // _rbUntersuchungsstatusAuswahlMit
            // 
            resources.ApplyResources(_rbUntersuchungsstatusAuswahlMit, "_rbUntersuchungsstatusAuswahlMit");
            _rbUntersuchungsstatusAuswahlMit.Name = "_rbUntersuchungsstatusAuswahlMit";
            _rbUntersuchungsstatusAuswahlMit.UseVisualStyleBackColor = true;
            // 
            // _btgbUntersuchungsstatusStandardwerte
            // 
            _btgbUntersuchungsstatusStandardwerte.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(_btgbUntersuchungsstatusStandardwerte, "_btgbUntersuchungsstatusStandardwerte");
            _btgbUntersuchungsstatusStandardwerte.Name = "_btgbUntersuchungsstatusStandardwerte";
            _btgbUntersuchungsstatusStandardwerte.UseVisualStyleBackColor = false;
            // 
            // _rbUntersuchungsstatusAuswahlOhne
            // 
            resources.ApplyResources(_rbUntersuchungsstatusAuswahlOhne, "_rbUntersuchungsstatusAuswahlOhne");
            _rbUntersuchungsstatusAuswahlOhne.Name = "_rbUntersuchungsstatusAuswahlOhne";
            _rbUntersuchungsstatusAuswahlOhne.UseVisualStyleBackColor = true;
            // 
            // UntersuchungsstatusUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(_gbUntersuchungsstatus);
            this.Name = "UntersuchungsstatusUC";
            _gbUntersuchungsstatus.ResumeLayout(false);
            _gbUntersuchungsstatus.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
