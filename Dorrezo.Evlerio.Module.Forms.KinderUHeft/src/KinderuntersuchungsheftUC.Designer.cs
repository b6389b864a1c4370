namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class KinderuntersuchungsheftUC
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KinderuntersuchungsheftUC));
            this._tbKinderuntersuchungen = new System.Windows.Forms.TabControl();
            this._tbU1 = new System.Windows.Forms.TabPage();
            this._tbU2 = new System.Windows.Forms.TabPage();
            this._tbU3 = new System.Windows.Forms.TabPage();
            this._tbU3Sono = new System.Windows.Forms.TabPage();
            this._tbU4 = new System.Windows.Forms.TabPage();
            this._tbU5 = new System.Windows.Forms.TabPage();
            this._tbU6 = new System.Windows.Forms.TabPage();
            this._tbU7 = new System.Windows.Forms.TabPage();
            this._tbU8 = new System.Windows.Forms.TabPage();
            this._tbU9 = new System.Windows.Forms.TabPage();
            this._tbU10 = new System.Windows.Forms.TabPage();
            this.bLungeU6UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BLungeU6UC();
            this.bHalsU6UC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHalsU6UC();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraExpandableGroupBoxPanel15 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.cErgaenzendeAngabenU2UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.CErgaenzendeAngabenU2UC();
            this.ultraExpandableGroupBoxPanel16 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraExpandableGroupBox3 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel17 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraExpandableGroupBox4 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel66 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraExpandableGroupBox5 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel19 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bHautU2UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHautU2UC();
            this.ultraExpandableGroupBox6 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel20 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraExpandableGroupBox7 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel21 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bBauchorganeU2UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BBauchorganeU2UC();
            this.ultraExpandableGroupBox8 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel22 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraExpandableGroupBox9 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel23 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bHueftgelenkeU2UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHueftgelenkeU2UC();
            this.bGliedmassenU2UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BGliedmassenU2UC();
            this.bBrustkorbU2UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BBrustkorbU2UC();
            this.ultraExpandableGroupBox10 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel24 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bOhrenU2UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BOhrenU2UC();
            this.bNaseU2UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BNaseU2UC();
            this.bMundU2UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BMundU2UC();
            this.ultraExpandableGroupBox11 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel25 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bMotorikU2UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BMotorikU2UC();
            this.ultraExpandableGroupBox12 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel26 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bLaborU2UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BLaborU2UC();
            this.bReifezeichenU2UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BReifezeichenU2UC();
            this.ultraExpandableGroupBoxPanel27 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.aaErfragteBefundeU2UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.AAErfragteBefundeU2UC();
            this.ultraExpandableGroupBoxPanel73 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.cErgaenzendeAngabenU62 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.CErgaenzendeAngabenU6UC();
            this.ultraExpandableGroupBoxPanel74 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraExpandableGroupBox13 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel75 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraExpandableGroupBox14 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel76 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bHautU6UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHautU6UC();
            this.ultraExpandableGroupBox15 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel77 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bHalsU6UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHalsU6UC();
            this.ultraExpandableGroupBox16 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel78 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bBauchorganeU6UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BBauchorganeU6UC();
            this.ultraExpandableGroupBox17 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel79 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bGeschlechtsorganeU6UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BGeschlechtsorganeU6UC();
            this.ultraExpandableGroupBox18 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel80 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bHueftgelenkeU6UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BHueftgelenkeU6UC();
            this.bGliedmassenU6UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BGliedmassenU6UC();
            this.bBrustkorbU6UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BBrustkorbU6UC();
            this.bSchaedelU6UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BSchaedelU6UC();
            this.ultraExpandableGroupBox19 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel81 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bOhrenU6UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BOhrenU6UC();
            this.bAugenU6UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BAugenU6UC();
            this.ultraExpandableGroupBox20 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel82 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bMotorikU6UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.BMotorikU6UC();
            this.ultraExpandableGroupBoxPanel83 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.aErfragteBefundeU6UC2 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.AErfragteBefundeU6UC();
            this._tbKinderuntersuchungen.SuspendLayout();
            this.ultraExpandableGroupBoxPanel15.SuspendLayout();
            this.ultraExpandableGroupBoxPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).BeginInit();
            this.ultraExpandableGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox4)).BeginInit();
            this.ultraExpandableGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox5)).BeginInit();
            this.ultraExpandableGroupBox5.SuspendLayout();
            this.ultraExpandableGroupBoxPanel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox6)).BeginInit();
            this.ultraExpandableGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox7)).BeginInit();
            this.ultraExpandableGroupBox7.SuspendLayout();
            this.ultraExpandableGroupBoxPanel21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox8)).BeginInit();
            this.ultraExpandableGroupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox9)).BeginInit();
            this.ultraExpandableGroupBox9.SuspendLayout();
            this.ultraExpandableGroupBoxPanel23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox10)).BeginInit();
            this.ultraExpandableGroupBox10.SuspendLayout();
            this.ultraExpandableGroupBoxPanel24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox11)).BeginInit();
            this.ultraExpandableGroupBox11.SuspendLayout();
            this.ultraExpandableGroupBoxPanel25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox12)).BeginInit();
            this.ultraExpandableGroupBox12.SuspendLayout();
            this.ultraExpandableGroupBoxPanel26.SuspendLayout();
            this.ultraExpandableGroupBoxPanel27.SuspendLayout();
            this.ultraExpandableGroupBoxPanel73.SuspendLayout();
            this.ultraExpandableGroupBoxPanel74.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox13)).BeginInit();
            this.ultraExpandableGroupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox14)).BeginInit();
            this.ultraExpandableGroupBox14.SuspendLayout();
            this.ultraExpandableGroupBoxPanel76.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox15)).BeginInit();
            this.ultraExpandableGroupBox15.SuspendLayout();
            this.ultraExpandableGroupBoxPanel77.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox16)).BeginInit();
            this.ultraExpandableGroupBox16.SuspendLayout();
            this.ultraExpandableGroupBoxPanel78.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox17)).BeginInit();
            this.ultraExpandableGroupBox17.SuspendLayout();
            this.ultraExpandableGroupBoxPanel79.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox18)).BeginInit();
            this.ultraExpandableGroupBox18.SuspendLayout();
            this.ultraExpandableGroupBoxPanel80.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox19)).BeginInit();
            this.ultraExpandableGroupBox19.SuspendLayout();
            this.ultraExpandableGroupBoxPanel81.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox20)).BeginInit();
            this.ultraExpandableGroupBox20.SuspendLayout();
            this.ultraExpandableGroupBoxPanel82.SuspendLayout();
            this.ultraExpandableGroupBoxPanel83.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tbKinderuntersuchungen
            // 
            resources.ApplyResources(this._tbKinderuntersuchungen, "_tbKinderuntersuchungen");
            this._tbKinderuntersuchungen.Controls.Add(this._tbU1);
            this._tbKinderuntersuchungen.Controls.Add(this._tbU2);
            this._tbKinderuntersuchungen.Controls.Add(this._tbU3);
            this._tbKinderuntersuchungen.Controls.Add(this._tbU3Sono);
            this._tbKinderuntersuchungen.Controls.Add(this._tbU4);
            this._tbKinderuntersuchungen.Controls.Add(this._tbU5);
            this._tbKinderuntersuchungen.Controls.Add(this._tbU6);
            this._tbKinderuntersuchungen.Controls.Add(this._tbU7);
            this._tbKinderuntersuchungen.Controls.Add(this._tbU8);
            this._tbKinderuntersuchungen.Controls.Add(this._tbU9);
            this._tbKinderuntersuchungen.Controls.Add(this._tbU10);
            this._tbKinderuntersuchungen.Name = "_tbKinderuntersuchungen";
            this._tbKinderuntersuchungen.SelectedIndex = 0;
            this._tbKinderuntersuchungen.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            // 
            // _tbU1
            // 
            this._tbU1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this._tbU1, "_tbU1");
            this._tbU1.Name = "_tbU1";
            this._tbU1.UseVisualStyleBackColor = true;
            // 
            // _tbU2
            // 
            this._tbU2.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this._tbU2, "_tbU2");
            this._tbU2.Name = "_tbU2";
            this._tbU2.UseVisualStyleBackColor = true;
            // 
            // _tbU3
            // 
            this._tbU3.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this._tbU3, "_tbU3");
            this._tbU3.Name = "_tbU3";
            this._tbU3.UseVisualStyleBackColor = true;
            // 
            // _tbU3Sono
            // 
            resources.ApplyResources(this._tbU3Sono, "_tbU3Sono");
            this._tbU3Sono.Name = "_tbU3Sono";
            this._tbU3Sono.UseVisualStyleBackColor = true;
            // 
            // _tbU4
            // 
            this._tbU4.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this._tbU4, "_tbU4");
            this._tbU4.Name = "_tbU4";
            this._tbU4.UseVisualStyleBackColor = true;
            // 
            // _tbU5
            // 
            this._tbU5.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this._tbU5, "_tbU5");
            this._tbU5.Name = "_tbU5";
            this._tbU5.UseVisualStyleBackColor = true;
            // 
            // _tbU6
            // 
            this._tbU6.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this._tbU6, "_tbU6");
            this._tbU6.Name = "_tbU6";
            this._tbU6.UseVisualStyleBackColor = true;
            // 
            // _tbU7
            // 
            this._tbU7.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this._tbU7, "_tbU7");
            this._tbU7.Name = "_tbU7";
            this._tbU7.UseVisualStyleBackColor = true;
            // 
            // _tbU8
            // 
            this._tbU8.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this._tbU8, "_tbU8");
            this._tbU8.Name = "_tbU8";
            this._tbU8.UseVisualStyleBackColor = true;
            // 
            // _tbU9
            // 
            this._tbU9.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this._tbU9, "_tbU9");
            this._tbU9.Name = "_tbU9";
            this._tbU9.UseVisualStyleBackColor = true;
            // 
            // _tbU10
            // 
            this._tbU10.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this._tbU10, "_tbU10");
            this._tbU10.Name = "_tbU10";
            this._tbU10.UseVisualStyleBackColor = true;
            // 
            // bLungeU6UC1
            // 
            resources.ApplyResources(this.bLungeU6UC1, "bLungeU6UC1");
            this.bLungeU6UC1.Name = "bLungeU6UC1";
            // 
            // bHalsU6UC1
            // 
            resources.ApplyResources(this.bHalsU6UC1, "bHalsU6UC1");
            this.bHalsU6UC1.Name = "bHalsU6UC1";
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            // 
            // ultraExpandableGroupBoxPanel15
            // 
            this.ultraExpandableGroupBoxPanel15.Controls.Add(this.cErgaenzendeAngabenU2UC2);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel15, "ultraExpandableGroupBoxPanel15");
            this.ultraExpandableGroupBoxPanel15.Name = "ultraExpandableGroupBoxPanel15";
            // 
            // cErgaenzendeAngabenU2UC2
            // 
            resources.ApplyResources(this.cErgaenzendeAngabenU2UC2, "cErgaenzendeAngabenU2UC2");
            this.cErgaenzendeAngabenU2UC2.Name = "cErgaenzendeAngabenU2UC2";
            // 
            // ultraExpandableGroupBoxPanel16
            // 
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.ultraExpandableGroupBox3);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.ultraExpandableGroupBox4);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.ultraExpandableGroupBox5);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.ultraExpandableGroupBox6);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.ultraExpandableGroupBox7);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.ultraExpandableGroupBox8);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.ultraExpandableGroupBox9);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.ultraExpandableGroupBox10);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.ultraExpandableGroupBox11);
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this.ultraExpandableGroupBox12);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel16, "ultraExpandableGroupBoxPanel16");
            this.ultraExpandableGroupBoxPanel16.Name = "ultraExpandableGroupBoxPanel16";
            // 
            // ultraExpandableGroupBox3
            // 
            this.ultraExpandableGroupBox3.Controls.Add(this.ultraExpandableGroupBoxPanel17);
            this.ultraExpandableGroupBox3.ExpandedSize = new System.Drawing.Size(238, 95);
            resources.ApplyResources(this.ultraExpandableGroupBox3, "ultraExpandableGroupBox3");
            this.ultraExpandableGroupBox3.Name = "ultraExpandableGroupBox3";
            // 
            // ultraExpandableGroupBoxPanel17
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel17, "ultraExpandableGroupBoxPanel17");
            this.ultraExpandableGroupBoxPanel17.Name = "ultraExpandableGroupBoxPanel17";
            // 
            // ultraExpandableGroupBox4
            // 
            this.ultraExpandableGroupBox4.Controls.Add(this.ultraExpandableGroupBoxPanel66);
            this.ultraExpandableGroupBox4.ExpandedSize = new System.Drawing.Size(238, 61);
            resources.ApplyResources(this.ultraExpandableGroupBox4, "ultraExpandableGroupBox4");
            this.ultraExpandableGroupBox4.Name = "ultraExpandableGroupBox4";
            // 
            // ultraExpandableGroupBoxPanel66
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel66, "ultraExpandableGroupBoxPanel66");
            this.ultraExpandableGroupBoxPanel66.Name = "ultraExpandableGroupBoxPanel66";
            // 
            // ultraExpandableGroupBox5
            // 
            this.ultraExpandableGroupBox5.Controls.Add(this.ultraExpandableGroupBoxPanel19);
            this.ultraExpandableGroupBox5.ExpandedSize = new System.Drawing.Size(237, 202);
            resources.ApplyResources(this.ultraExpandableGroupBox5, "ultraExpandableGroupBox5");
            this.ultraExpandableGroupBox5.Name = "ultraExpandableGroupBox5";
            // 
            // ultraExpandableGroupBoxPanel19
            // 
            this.ultraExpandableGroupBoxPanel19.Controls.Add(this.bHautU2UC2);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel19, "ultraExpandableGroupBoxPanel19");
            this.ultraExpandableGroupBoxPanel19.Name = "ultraExpandableGroupBoxPanel19";
            // 
            // bHautU2UC2
            // 
            resources.ApplyResources(this.bHautU2UC2, "bHautU2UC2");
            this.bHautU2UC2.Name = "bHautU2UC2";
            // 
            // ultraExpandableGroupBox6
            // 
            this.ultraExpandableGroupBox6.Controls.Add(this.ultraExpandableGroupBoxPanel20);
            this.ultraExpandableGroupBox6.ExpandedSize = new System.Drawing.Size(237, 216);
            resources.ApplyResources(this.ultraExpandableGroupBox6, "ultraExpandableGroupBox6");
            this.ultraExpandableGroupBox6.Name = "ultraExpandableGroupBox6";
            // 
            // ultraExpandableGroupBoxPanel20
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel20, "ultraExpandableGroupBoxPanel20");
            this.ultraExpandableGroupBoxPanel20.Name = "ultraExpandableGroupBoxPanel20";
            // 
            // ultraExpandableGroupBox7
            // 
            this.ultraExpandableGroupBox7.Controls.Add(this.ultraExpandableGroupBoxPanel21);
            this.ultraExpandableGroupBox7.ExpandedSize = new System.Drawing.Size(237, 146);
            resources.ApplyResources(this.ultraExpandableGroupBox7, "ultraExpandableGroupBox7");
            this.ultraExpandableGroupBox7.Name = "ultraExpandableGroupBox7";
            // 
            // ultraExpandableGroupBoxPanel21
            // 
            this.ultraExpandableGroupBoxPanel21.Controls.Add(this.bBauchorganeU2UC2);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel21, "ultraExpandableGroupBoxPanel21");
            this.ultraExpandableGroupBoxPanel21.Name = "ultraExpandableGroupBoxPanel21";
            // 
            // bBauchorganeU2UC2
            // 
            resources.ApplyResources(this.bBauchorganeU2UC2, "bBauchorganeU2UC2");
            this.bBauchorganeU2UC2.Name = "bBauchorganeU2UC2";
            // 
            // ultraExpandableGroupBox8
            // 
            this.ultraExpandableGroupBox8.Controls.Add(this.ultraExpandableGroupBoxPanel22);
            this.ultraExpandableGroupBox8.ExpandedSize = new System.Drawing.Size(237, 60);
            resources.ApplyResources(this.ultraExpandableGroupBox8, "ultraExpandableGroupBox8");
            this.ultraExpandableGroupBox8.Name = "ultraExpandableGroupBox8";
            // 
            // ultraExpandableGroupBoxPanel22
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel22, "ultraExpandableGroupBoxPanel22");
            this.ultraExpandableGroupBoxPanel22.Name = "ultraExpandableGroupBoxPanel22";
            // 
            // ultraExpandableGroupBox9
            // 
            this.ultraExpandableGroupBox9.Controls.Add(this.ultraExpandableGroupBoxPanel23);
            this.ultraExpandableGroupBox9.ExpandedSize = new System.Drawing.Size(237, 336);
            resources.ApplyResources(this.ultraExpandableGroupBox9, "ultraExpandableGroupBox9");
            this.ultraExpandableGroupBox9.Name = "ultraExpandableGroupBox9";
            // 
            // ultraExpandableGroupBoxPanel23
            // 
            this.ultraExpandableGroupBoxPanel23.Controls.Add(this.bHueftgelenkeU2UC2);
            this.ultraExpandableGroupBoxPanel23.Controls.Add(this.bGliedmassenU2UC2);
            this.ultraExpandableGroupBoxPanel23.Controls.Add(this.bBrustkorbU2UC2);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel23, "ultraExpandableGroupBoxPanel23");
            this.ultraExpandableGroupBoxPanel23.Name = "ultraExpandableGroupBoxPanel23";
            // 
            // bHueftgelenkeU2UC2
            // 
            resources.ApplyResources(this.bHueftgelenkeU2UC2, "bHueftgelenkeU2UC2");
            this.bHueftgelenkeU2UC2.Name = "bHueftgelenkeU2UC2";
            // 
            // bGliedmassenU2UC2
            // 
            resources.ApplyResources(this.bGliedmassenU2UC2, "bGliedmassenU2UC2");
            this.bGliedmassenU2UC2.Name = "bGliedmassenU2UC2";
            // 
            // bBrustkorbU2UC2
            // 
            resources.ApplyResources(this.bBrustkorbU2UC2, "bBrustkorbU2UC2");
            this.bBrustkorbU2UC2.Name = "bBrustkorbU2UC2";
            // 
            // ultraExpandableGroupBox10
            // 
            this.ultraExpandableGroupBox10.Controls.Add(this.ultraExpandableGroupBoxPanel24);
            this.ultraExpandableGroupBox10.ExpandedSize = new System.Drawing.Size(237, 227);
            resources.ApplyResources(this.ultraExpandableGroupBox10, "ultraExpandableGroupBox10");
            this.ultraExpandableGroupBox10.Name = "ultraExpandableGroupBox10";
            // 
            // ultraExpandableGroupBoxPanel24
            // 
            this.ultraExpandableGroupBoxPanel24.Controls.Add(this.bOhrenU2UC2);
            this.ultraExpandableGroupBoxPanel24.Controls.Add(this.bNaseU2UC2);
            this.ultraExpandableGroupBoxPanel24.Controls.Add(this.bMundU2UC2);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel24, "ultraExpandableGroupBoxPanel24");
            this.ultraExpandableGroupBoxPanel24.Name = "ultraExpandableGroupBoxPanel24";
            // 
            // bOhrenU2UC2
            // 
            resources.ApplyResources(this.bOhrenU2UC2, "bOhrenU2UC2");
            this.bOhrenU2UC2.Name = "bOhrenU2UC2";
            // 
            // bNaseU2UC2
            // 
            resources.ApplyResources(this.bNaseU2UC2, "bNaseU2UC2");
            this.bNaseU2UC2.Name = "bNaseU2UC2";
            // 
            // bMundU2UC2
            // 
            resources.ApplyResources(this.bMundU2UC2, "bMundU2UC2");
            this.bMundU2UC2.Name = "bMundU2UC2";
            // 
            // ultraExpandableGroupBox11
            // 
            this.ultraExpandableGroupBox11.Controls.Add(this.ultraExpandableGroupBoxPanel25);
            this.ultraExpandableGroupBox11.ExpandedSize = new System.Drawing.Size(237, 145);
            resources.ApplyResources(this.ultraExpandableGroupBox11, "ultraExpandableGroupBox11");
            this.ultraExpandableGroupBox11.Name = "ultraExpandableGroupBox11";
            // 
            // ultraExpandableGroupBoxPanel25
            // 
            this.ultraExpandableGroupBoxPanel25.Controls.Add(this.bMotorikU2UC2);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel25, "ultraExpandableGroupBoxPanel25");
            this.ultraExpandableGroupBoxPanel25.Name = "ultraExpandableGroupBoxPanel25";
            // 
            // bMotorikU2UC2
            // 
            resources.ApplyResources(this.bMotorikU2UC2, "bMotorikU2UC2");
            this.bMotorikU2UC2.Name = "bMotorikU2UC2";
            // 
            // ultraExpandableGroupBox12
            // 
            this.ultraExpandableGroupBox12.Controls.Add(this.ultraExpandableGroupBoxPanel26);
            this.ultraExpandableGroupBox12.ExpandedSize = new System.Drawing.Size(237, 46);
            resources.ApplyResources(this.ultraExpandableGroupBox12, "ultraExpandableGroupBox12");
            this.ultraExpandableGroupBox12.Name = "ultraExpandableGroupBox12";
            // 
            // ultraExpandableGroupBoxPanel26
            // 
            this.ultraExpandableGroupBoxPanel26.Controls.Add(this.bLaborU2UC2);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel26, "ultraExpandableGroupBoxPanel26");
            this.ultraExpandableGroupBoxPanel26.Name = "ultraExpandableGroupBoxPanel26";
            // 
            // bLaborU2UC2
            // 
            resources.ApplyResources(this.bLaborU2UC2, "bLaborU2UC2");
            this.bLaborU2UC2.Name = "bLaborU2UC2";
            // 
            // bReifezeichenU2UC2
            // 
            resources.ApplyResources(this.bReifezeichenU2UC2, "bReifezeichenU2UC2");
            this.bReifezeichenU2UC2.Name = "bReifezeichenU2UC2";
            // 
            // ultraExpandableGroupBoxPanel27
            // 
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this.aaErfragteBefundeU2UC2);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel27, "ultraExpandableGroupBoxPanel27");
            this.ultraExpandableGroupBoxPanel27.Name = "ultraExpandableGroupBoxPanel27";
            // 
            // aaErfragteBefundeU2UC2
            // 
            resources.ApplyResources(this.aaErfragteBefundeU2UC2, "aaErfragteBefundeU2UC2");
            this.aaErfragteBefundeU2UC2.Name = "aaErfragteBefundeU2UC2";
            // 
            // ultraExpandableGroupBoxPanel73
            // 
            this.ultraExpandableGroupBoxPanel73.Controls.Add(this.cErgaenzendeAngabenU62);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel73, "ultraExpandableGroupBoxPanel73");
            this.ultraExpandableGroupBoxPanel73.Name = "ultraExpandableGroupBoxPanel73";
            // 
            // cErgaenzendeAngabenU62
            // 
            resources.ApplyResources(this.cErgaenzendeAngabenU62, "cErgaenzendeAngabenU62");
            this.cErgaenzendeAngabenU62.Name = "cErgaenzendeAngabenU62";
            // 
            // ultraExpandableGroupBoxPanel74
            // 
            this.ultraExpandableGroupBoxPanel74.Controls.Add(this.ultraExpandableGroupBox13);
            this.ultraExpandableGroupBoxPanel74.Controls.Add(this.ultraExpandableGroupBox14);
            this.ultraExpandableGroupBoxPanel74.Controls.Add(this.ultraExpandableGroupBox15);
            this.ultraExpandableGroupBoxPanel74.Controls.Add(this.ultraExpandableGroupBox16);
            this.ultraExpandableGroupBoxPanel74.Controls.Add(this.ultraExpandableGroupBox17);
            this.ultraExpandableGroupBoxPanel74.Controls.Add(this.ultraExpandableGroupBox18);
            this.ultraExpandableGroupBoxPanel74.Controls.Add(this.ultraExpandableGroupBox19);
            this.ultraExpandableGroupBoxPanel74.Controls.Add(this.ultraExpandableGroupBox20);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel74, "ultraExpandableGroupBoxPanel74");
            this.ultraExpandableGroupBoxPanel74.Name = "ultraExpandableGroupBoxPanel74";
            // 
            // ultraExpandableGroupBox13
            // 
            this.ultraExpandableGroupBox13.Controls.Add(this.ultraExpandableGroupBoxPanel75);
            this.ultraExpandableGroupBox13.ExpandedSize = new System.Drawing.Size(244, 62);
            resources.ApplyResources(this.ultraExpandableGroupBox13, "ultraExpandableGroupBox13");
            this.ultraExpandableGroupBox13.Name = "ultraExpandableGroupBox13";
            // 
            // ultraExpandableGroupBoxPanel75
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel75, "ultraExpandableGroupBoxPanel75");
            this.ultraExpandableGroupBoxPanel75.Name = "ultraExpandableGroupBoxPanel75";
            // 
            // ultraExpandableGroupBox14
            // 
            this.ultraExpandableGroupBox14.Controls.Add(this.ultraExpandableGroupBoxPanel76);
            this.ultraExpandableGroupBox14.ExpandedSize = new System.Drawing.Size(244, 132);
            resources.ApplyResources(this.ultraExpandableGroupBox14, "ultraExpandableGroupBox14");
            this.ultraExpandableGroupBox14.Name = "ultraExpandableGroupBox14";
            // 
            // ultraExpandableGroupBoxPanel76
            // 
            this.ultraExpandableGroupBoxPanel76.Controls.Add(this.bHautU6UC2);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel76, "ultraExpandableGroupBoxPanel76");
            this.ultraExpandableGroupBoxPanel76.Name = "ultraExpandableGroupBoxPanel76";
            // 
            // bHautU6UC2
            // 
            resources.ApplyResources(this.bHautU6UC2, "bHautU6UC2");
            this.bHautU6UC2.Name = "bHautU6UC2";
            // 
            // ultraExpandableGroupBox15
            // 
            this.ultraExpandableGroupBox15.Controls.Add(this.ultraExpandableGroupBoxPanel77);
            this.ultraExpandableGroupBox15.ExpandedSize = new System.Drawing.Size(244, 199);
            resources.ApplyResources(this.ultraExpandableGroupBox15, "ultraExpandableGroupBox15");
            this.ultraExpandableGroupBox15.Name = "ultraExpandableGroupBox15";
            // 
            // ultraExpandableGroupBoxPanel77
            // 
            this.ultraExpandableGroupBoxPanel77.Controls.Add(this.bHalsU6UC2);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel77, "ultraExpandableGroupBoxPanel77");
            this.ultraExpandableGroupBoxPanel77.Name = "ultraExpandableGroupBoxPanel77";
            // 
            // bHalsU6UC2
            // 
            resources.ApplyResources(this.bHalsU6UC2, "bHalsU6UC2");
            this.bHalsU6UC2.Name = "bHalsU6UC2";
            // 
            // ultraExpandableGroupBox16
            // 
            this.ultraExpandableGroupBox16.Controls.Add(this.ultraExpandableGroupBoxPanel78);
            this.ultraExpandableGroupBox16.ExpandedSize = new System.Drawing.Size(244, 94);
            resources.ApplyResources(this.ultraExpandableGroupBox16, "ultraExpandableGroupBox16");
            this.ultraExpandableGroupBox16.Name = "ultraExpandableGroupBox16";
            // 
            // ultraExpandableGroupBoxPanel78
            // 
            this.ultraExpandableGroupBoxPanel78.Controls.Add(this.bBauchorganeU6UC2);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel78, "ultraExpandableGroupBoxPanel78");
            this.ultraExpandableGroupBoxPanel78.Name = "ultraExpandableGroupBoxPanel78";
            // 
            // bBauchorganeU6UC2
            // 
            resources.ApplyResources(this.bBauchorganeU6UC2, "bBauchorganeU6UC2");
            this.bBauchorganeU6UC2.Name = "bBauchorganeU6UC2";
            // 
            // ultraExpandableGroupBox17
            // 
            this.ultraExpandableGroupBox17.Controls.Add(this.ultraExpandableGroupBoxPanel79);
            this.ultraExpandableGroupBox17.ExpandedSize = new System.Drawing.Size(244, 60);
            resources.ApplyResources(this.ultraExpandableGroupBox17, "ultraExpandableGroupBox17");
            this.ultraExpandableGroupBox17.Name = "ultraExpandableGroupBox17";
            // 
            // ultraExpandableGroupBoxPanel79
            // 
            this.ultraExpandableGroupBoxPanel79.Controls.Add(this.bGeschlechtsorganeU6UC2);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel79, "ultraExpandableGroupBoxPanel79");
            this.ultraExpandableGroupBoxPanel79.Name = "ultraExpandableGroupBoxPanel79";
            // 
            // bGeschlechtsorganeU6UC2
            // 
            resources.ApplyResources(this.bGeschlechtsorganeU6UC2, "bGeschlechtsorganeU6UC2");
            this.bGeschlechtsorganeU6UC2.Name = "bGeschlechtsorganeU6UC2";
            // 
            // ultraExpandableGroupBox18
            // 
            this.ultraExpandableGroupBox18.Controls.Add(this.ultraExpandableGroupBoxPanel80);
            this.ultraExpandableGroupBox18.ExpandedSize = new System.Drawing.Size(244, 279);
            resources.ApplyResources(this.ultraExpandableGroupBox18, "ultraExpandableGroupBox18");
            this.ultraExpandableGroupBox18.Name = "ultraExpandableGroupBox18";
            // 
            // ultraExpandableGroupBoxPanel80
            // 
            this.ultraExpandableGroupBoxPanel80.Controls.Add(this.bHueftgelenkeU6UC2);
            this.ultraExpandableGroupBoxPanel80.Controls.Add(this.bGliedmassenU6UC2);
            this.ultraExpandableGroupBoxPanel80.Controls.Add(this.bBrustkorbU6UC2);
            this.ultraExpandableGroupBoxPanel80.Controls.Add(this.bSchaedelU6UC2);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel80, "ultraExpandableGroupBoxPanel80");
            this.ultraExpandableGroupBoxPanel80.Name = "ultraExpandableGroupBoxPanel80";
            // 
            // bHueftgelenkeU6UC2
            // 
            resources.ApplyResources(this.bHueftgelenkeU6UC2, "bHueftgelenkeU6UC2");
            this.bHueftgelenkeU6UC2.Name = "bHueftgelenkeU6UC2";
            // 
            // bGliedmassenU6UC2
            // 
            resources.ApplyResources(this.bGliedmassenU6UC2, "bGliedmassenU6UC2");
            this.bGliedmassenU6UC2.Name = "bGliedmassenU6UC2";
            // 
            // bBrustkorbU6UC2
            // 
            resources.ApplyResources(this.bBrustkorbU6UC2, "bBrustkorbU6UC2");
            this.bBrustkorbU6UC2.Name = "bBrustkorbU6UC2";
            // 
            // bSchaedelU6UC2
            // 
            resources.ApplyResources(this.bSchaedelU6UC2, "bSchaedelU6UC2");
            this.bSchaedelU6UC2.Name = "bSchaedelU6UC2";
            // 
            // ultraExpandableGroupBox19
            // 
            this.ultraExpandableGroupBox19.Controls.Add(this.ultraExpandableGroupBoxPanel81);
            this.ultraExpandableGroupBox19.ExpandedSize = new System.Drawing.Size(244, 185);
            resources.ApplyResources(this.ultraExpandableGroupBox19, "ultraExpandableGroupBox19");
            this.ultraExpandableGroupBox19.Name = "ultraExpandableGroupBox19";
            // 
            // ultraExpandableGroupBoxPanel81
            // 
            this.ultraExpandableGroupBoxPanel81.Controls.Add(this.bOhrenU6UC2);
            this.ultraExpandableGroupBoxPanel81.Controls.Add(this.bAugenU6UC2);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel81, "ultraExpandableGroupBoxPanel81");
            this.ultraExpandableGroupBoxPanel81.Name = "ultraExpandableGroupBoxPanel81";
            // 
            // bOhrenU6UC2
            // 
            resources.ApplyResources(this.bOhrenU6UC2, "bOhrenU6UC2");
            this.bOhrenU6UC2.Name = "bOhrenU6UC2";
            // 
            // bAugenU6UC2
            // 
            resources.ApplyResources(this.bAugenU6UC2, "bAugenU6UC2");
            this.bAugenU6UC2.Name = "bAugenU6UC2";
            // 
            // ultraExpandableGroupBox20
            // 
            this.ultraExpandableGroupBox20.Controls.Add(this.ultraExpandableGroupBoxPanel82);
            this.ultraExpandableGroupBox20.ExpandedSize = new System.Drawing.Size(244, 248);
            resources.ApplyResources(this.ultraExpandableGroupBox20, "ultraExpandableGroupBox20");
            this.ultraExpandableGroupBox20.Name = "ultraExpandableGroupBox20";
            // 
            // ultraExpandableGroupBoxPanel82
            // 
            this.ultraExpandableGroupBoxPanel82.Controls.Add(this.bMotorikU6UC2);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel82, "ultraExpandableGroupBoxPanel82");
            this.ultraExpandableGroupBoxPanel82.Name = "ultraExpandableGroupBoxPanel82";
            // 
            // bMotorikU6UC2
            // 
            resources.ApplyResources(this.bMotorikU6UC2, "bMotorikU6UC2");
            this.bMotorikU6UC2.Name = "bMotorikU6UC2";
            // 
            // ultraExpandableGroupBoxPanel83
            // 
            this.ultraExpandableGroupBoxPanel83.Controls.Add(this.aErfragteBefundeU6UC2);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel83, "ultraExpandableGroupBoxPanel83");
            this.ultraExpandableGroupBoxPanel83.Name = "ultraExpandableGroupBoxPanel83";
            // 
            // aErfragteBefundeU6UC2
            // 
            resources.ApplyResources(this.aErfragteBefundeU6UC2, "aErfragteBefundeU6UC2");
            this.aErfragteBefundeU6UC2.Name = "aErfragteBefundeU6UC2";
            // 
            // KinderuntersuchungsheftUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this._tbKinderuntersuchungen);
            this.Name = "KinderuntersuchungsheftUC";
            this._tbKinderuntersuchungen.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel15.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).EndInit();
            this.ultraExpandableGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox4)).EndInit();
            this.ultraExpandableGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox5)).EndInit();
            this.ultraExpandableGroupBox5.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox6)).EndInit();
            this.ultraExpandableGroupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox7)).EndInit();
            this.ultraExpandableGroupBox7.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox8)).EndInit();
            this.ultraExpandableGroupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox9)).EndInit();
            this.ultraExpandableGroupBox9.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel23.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox10)).EndInit();
            this.ultraExpandableGroupBox10.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel24.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox11)).EndInit();
            this.ultraExpandableGroupBox11.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel25.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox12)).EndInit();
            this.ultraExpandableGroupBox12.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel26.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel27.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel73.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel74.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox13)).EndInit();
            this.ultraExpandableGroupBox13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox14)).EndInit();
            this.ultraExpandableGroupBox14.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel76.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox15)).EndInit();
            this.ultraExpandableGroupBox15.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel77.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox16)).EndInit();
            this.ultraExpandableGroupBox16.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel78.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox17)).EndInit();
            this.ultraExpandableGroupBox17.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel79.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox18)).EndInit();
            this.ultraExpandableGroupBox18.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel80.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox19)).EndInit();
            this.ultraExpandableGroupBox19.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel81.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox20)).EndInit();
            this.ultraExpandableGroupBox20.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel82.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel83.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl _tbKinderuntersuchungen;
        private System.Windows.Forms.TabPage _tbU1;
        private System.Windows.Forms.TabPage _tbU2;
        private System.Windows.Forms.TabPage _tbU3;
        private System.Windows.Forms.TabPage _tbU4;
        private System.Windows.Forms.TabPage _tbU5;
        private System.Windows.Forms.TabPage _tbU6;
        private System.Windows.Forms.TabPage _tbU7;
        private System.Windows.Forms.TabPage _tbU8;
        private System.Windows.Forms.TabPage _tbU9;
        private System.Windows.Forms.TabPage _tbU10;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel15;
        private CErgaenzendeAngabenU2UC cErgaenzendeAngabenU2UC2;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel16;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox3;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel17;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox4;
        private BReifezeichenU2UC bReifezeichenU2UC2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox5;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel19;
        private BHautU2UC bHautU2UC2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox6;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel20;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox7;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel21;
        private BBauchorganeU2UC bBauchorganeU2UC2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox8;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel22;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox9;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel23;
        private BHueftgelenkeU2UC bHueftgelenkeU2UC2;
        private BGliedmassenU2UC bGliedmassenU2UC2;
        private BBrustkorbU2UC bBrustkorbU2UC2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox10;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel24;
        private BOhrenU2UC bOhrenU2UC2;
        private BNaseU2UC bNaseU2UC2;
        private BMundU2UC bMundU2UC2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox11;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel25;
        private BMotorikU2UC bMotorikU2UC2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox12;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel26;
        private BLaborU2UC bLaborU2UC2;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel27;
        private AAErfragteBefundeU2UC aaErfragteBefundeU2UC2;
        private BLungeU6UC bLungeU6UC1;
        private BHalsU6UC bHalsU6UC1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel73;
        private CErgaenzendeAngabenU6UC cErgaenzendeAngabenU62;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel74;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox13;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel75;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox14;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel76;
        private BHautU6UC bHautU6UC2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox15;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel77;
        private BHalsU6UC bHalsU6UC2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox16;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel78;
        private BBauchorganeU6UC bBauchorganeU6UC2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox17;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel79;
        private BGeschlechtsorganeU6UC bGeschlechtsorganeU6UC2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox18;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel80;
        private BHueftgelenkeU6UC bHueftgelenkeU6UC2;
        private BGliedmassenU6UC bGliedmassenU6UC2;
        private BBrustkorbU6UC bBrustkorbU6UC2;
        private BSchaedelU6UC bSchaedelU6UC2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox19;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel81;
        private BOhrenU6UC bOhrenU6UC2;
        private BAugenU6UC bAugenU6UC2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox20;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel82;
        private BMotorikU6UC bMotorikU6UC2;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel83;
        private AErfragteBefundeU6UC aErfragteBefundeU6UC2;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel66;
        private System.Windows.Forms.TabPage _tbU3Sono;
    }
}
