namespace Dorrezo.Evlerio.Module.Lab
{
    partial class OrderDetailsUC
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox _gbOrder;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _osOrderOptions;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtOrderDate;
        private Infragistics.Win.Misc.UltraLabel _ulOrderDate;
        private Infragistics.Win.Misc.UltraButton _btLabReferral;
        private Infragistics.Win.Misc.UltraLabel _ulAnforderungsIdent;
        private System.Windows.Forms.BindingSource _bsOrder;
        private System.Windows.Forms.TextBox _tbAnforderungsIdent;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this._gbOrder = new Infragistics.Win.Misc.UltraGroupBox();
            this._tbAnforderungsIdent = new System.Windows.Forms.TextBox();
            this._bsOrder = new System.Windows.Forms.BindingSource(this.components);
            this._btLabReferral = new Infragistics.Win.Misc.UltraButton();
            this._ulAnforderungsIdent = new Infragistics.Win.Misc.UltraLabel();
            this._osOrderOptions = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._dtOrderDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulOrderDate = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._gbOrder)).BeginInit();
            this._gbOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._osOrderOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtOrderDate)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbOrder
            // 
            this._gbOrder.Controls.Add(this._tbAnforderungsIdent);
            this._gbOrder.Controls.Add(this._btLabReferral);
            this._gbOrder.Controls.Add(this._ulAnforderungsIdent);
            this._gbOrder.Controls.Add(this._osOrderOptions);
            this._gbOrder.Controls.Add(this._dtOrderDate);
            this._gbOrder.Controls.Add(this._ulOrderDate);
            this._gbOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbOrder.Location = new System.Drawing.Point(0, 0);
            this._gbOrder.Name = "_gbOrder";
            this._gbOrder.Size = new System.Drawing.Size(800, 106);
            this._gbOrder.TabIndex = 0;
            this._gbOrder.Text = "Laborauftrag";
            // 
            // _tbAnforderungsIdent
            // 
            this._tbAnforderungsIdent.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsOrder, "AnforderungsIdent", true));
            this._tbAnforderungsIdent.Location = new System.Drawing.Point(133, 74);
            this._tbAnforderungsIdent.MaxLength = 13;
            this._tbAnforderungsIdent.Name = "_tbAnforderungsIdent";
            this._tbAnforderungsIdent.Size = new System.Drawing.Size(150, 20);
            this._tbAnforderungsIdent.TabIndex = 4;
            this._tbAnforderungsIdent.TextChanged += new System.EventHandler(this._tbAnforderungsIdent_TextChanged);
            // 
            // _bsOrder
            // 
            this._bsOrder.DataSource = typeof(Dorrezo.Evlerio.Beo.Lab.Order);
            // 
            // _btLabReferral
            // 
            this._btLabReferral.Location = new System.Drawing.Point(405, 74);
            this._btLabReferral.Name = "_btLabReferral";
            this._btLabReferral.Size = new System.Drawing.Size(162, 23);
            this._btLabReferral.TabIndex = 5;
            this._btLabReferral.Text = "Laborüberweisung ausfüllen";
            this._btLabReferral.Click += new System.EventHandler(this._btLabReferral_Click);
            // 
            // _ulAnforderungsIdent
            // 
            this._ulAnforderungsIdent.Location = new System.Drawing.Point(20, 76);
            this._ulAnforderungsIdent.Name = "_ulRequestIdent";
            this._ulAnforderungsIdent.Size = new System.Drawing.Size(115, 21);
            this._ulAnforderungsIdent.TabIndex = 3;
            this._ulAnforderungsIdent.Text = "Anforderungs-Ident:";
            // 
            // _osOrderOptions
            // 
            this._osOrderOptions.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = true;
            valueListItem1.DisplayText = "Auftrag über Anforderungs-Ident";
            valueListItem2.DataValue = false;
            valueListItem2.DisplayText = "Auftrag über Formular";
            this._osOrderOptions.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._osOrderOptions.ItemSpacingHorizontal = 200;
            this._osOrderOptions.Location = new System.Drawing.Point(6, 53);
            this._osOrderOptions.Name = "_osOrderOptions";
            this._osOrderOptions.Size = new System.Drawing.Size(561, 17);
            this._osOrderOptions.TabIndex = 2;
            this._osOrderOptions.ValueChanged += new System.EventHandler(this._osOrderOptions_ValueChanged);
            // 
            // _dtOrderDate
            // 
            this._dtOrderDate.AutoSize = false;
            this._dtOrderDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bsOrder, "OrderDate", true));
            this._dtOrderDate.Location = new System.Drawing.Point(133, 19);
            this._dtOrderDate.Name = "_dtOrderDate";
            this._dtOrderDate.Size = new System.Drawing.Size(89, 21);
            this._dtOrderDate.TabIndex = 1;
            // 
            // _ulOrderDate
            // 
            this._ulOrderDate.Location = new System.Drawing.Point(6, 23);
            this._ulOrderDate.Name = "_ulOrderDate";
            this._ulOrderDate.Size = new System.Drawing.Size(85, 21);
            this._ulOrderDate.TabIndex = 0;
            this._ulOrderDate.Text = "Auftragsdatum:";
            // 
            // OrderDetailsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._gbOrder);
            this.Name = "OrderDetailsUC";
            this.Size = new System.Drawing.Size(800, 106);
            ((System.ComponentModel.ISupportInitialize)(this._gbOrder)).EndInit();
            this._gbOrder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bsOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._osOrderOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtOrderDate)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
