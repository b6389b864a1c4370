namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings
{
  partial class FormProfilesSelectionList
  {
    private System.ComponentModel.IContainer components;
    private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar _FormIdentities;
    private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
      this._FormIdentities = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
      this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
      ((System.ComponentModel.ISupportInitialize)(this._FormIdentities)).BeginInit();
      this.SuspendLayout();
      // 
      // _FormIdentities
      // 
      this._FormIdentities.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
      this._FormIdentities.Dock = System.Windows.Forms.DockStyle.Fill;
      this._FormIdentities.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
      this._FormIdentities.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
      this._FormIdentities.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
      this._FormIdentities.GroupSettings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.True;
      this._FormIdentities.GroupSettings.ItemSort = Infragistics.Win.UltraWinExplorerBar.ItemSortType.Ascending;
      this._FormIdentities.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
      this._FormIdentities.GroupSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.False;
      appearance1.BackColor = System.Drawing.SystemColors.ActiveCaption;
      appearance1.BackColorDisabled = System.Drawing.SystemColors.InactiveCaption;
      appearance1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this._FormIdentities.ItemSettings.AppearancesLarge.ActiveAppearance = appearance1;
      appearance2.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
      this._FormIdentities.ItemSettings.AppearancesLarge.Appearance = appearance2;
      appearance3.BackColor = System.Drawing.SystemColors.ActiveCaption;
      appearance3.BackColor2 = System.Drawing.SystemColors.InactiveCaptionText;
      appearance3.BackColorDisabled = System.Drawing.SystemColors.InactiveCaption;
      appearance3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this._FormIdentities.ItemSettings.AppearancesSmall.ActiveAppearance = appearance3;
      this._FormIdentities.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
      this._FormIdentities.Location = new System.Drawing.Point(0, 0);
      this._FormIdentities.Name = "_FormIdentities";
      this._FormIdentities.NavigationMaxGroupHeaders = 0;
      this._FormIdentities.NavigationPaneExpandedState = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpandedState.Expanded;
      scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
      this._FormIdentities.ScrollBarLook = scrollBarLook1;
      this._FormIdentities.ShowDefaultContextMenu = false;
      this._FormIdentities.Size = new System.Drawing.Size(441, 459);
      this._FormIdentities.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.VisualStudio2005Toolbox;
      this._FormIdentities.TabIndex = 0;
      this._FormIdentities.ItemAdded += new Infragistics.Win.UltraWinExplorerBar.ItemAddedEventHandler(this._FormIdentities_ItemAdded);
      // 
      // ultraToolTipManager1
      // 
      this.ultraToolTipManager1.ContainingControl = this;
      // 
      // FormProfilesSelectionList
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.Controls.Add(this._FormIdentities);
      this.Name = "FormProfilesSelectionList";
      this.Size = new System.Drawing.Size(441, 459);
      ((System.ComponentModel.ISupportInitialize)(this._FormIdentities)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
