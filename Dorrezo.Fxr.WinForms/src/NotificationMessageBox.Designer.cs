using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;

namespace Dorrezo.Fxr.WinForms
{
	partial class NotificationMessageBox
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private IContainer components = null;

		private Panel _ContentPanel;

		private Panel _IconPanel;

		private PictureBox _IconBox;

		private Panel _ButtonPanel;

		private UltraExplorerBar _NotificationsExplorerBar;

		private System.Windows.Forms.Label _LabelHeader;

		private System.Windows.Forms.Button _BtnOk;

		private FlowLayoutPanel flowLayoutPanel1;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			this._ContentPanel = new System.Windows.Forms.Panel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this._LabelHeader = new System.Windows.Forms.Label();
			this._IconPanel = new System.Windows.Forms.Panel();
			this._IconBox = new System.Windows.Forms.PictureBox();
			this._ButtonPanel = new System.Windows.Forms.Panel();
			this._BtnOk = new System.Windows.Forms.Button();
			this._NotificationsExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this._ContentPanel.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this._IconPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._IconBox)).BeginInit();
			this._ButtonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._NotificationsExplorerBar)).BeginInit();
			this.SuspendLayout();
			// 
			// _ContentPanel
			// 
			this._ContentPanel.AutoSize = true;
			this._ContentPanel.Controls.Add(this.flowLayoutPanel1);
			this._ContentPanel.Controls.Add(this._IconPanel);
			this._ContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ContentPanel.Location = new System.Drawing.Point(0, 0);
			this._ContentPanel.Name = "_ContentPanel";
			this._ContentPanel.Size = new System.Drawing.Size(448, 54);
			this._ContentPanel.TabIndex = 1;
			this._ContentPanel.Paint += new System.Windows.Forms.PaintEventHandler(this._ContentPanel_Paint);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.Controls.Add(this._LabelHeader);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(62, 14);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(383, 31);
			this.flowLayoutPanel1.TabIndex = 3;
			// 
			// _LabelHeader
			// 
			this._LabelHeader.AutoSize = true;
			this.flowLayoutPanel1.SetFlowBreak(this._LabelHeader, true);
			this._LabelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._LabelHeader.Location = new System.Drawing.Point(3, 0);
			this._LabelHeader.Name = "_LabelHeader";
			this._LabelHeader.Size = new System.Drawing.Size(206, 15);
			this._LabelHeader.TabIndex = 2;
			this._LabelHeader.Text = "Bitte korrigieren Sie folgende Fehler:";
			// 
			// _IconPanel
			// 
			this._IconPanel.Controls.Add(this._IconBox);
			this._IconPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this._IconPanel.Location = new System.Drawing.Point(0, 0);
			this._IconPanel.Name = "_IconPanel";
			this._IconPanel.Size = new System.Drawing.Size(59, 54);
			this._IconPanel.TabIndex = 0;
			this._IconPanel.Visible = false;
			// 
			// _IconBox
			// 
			this._IconBox.Location = new System.Drawing.Point(13, 13);
			this._IconBox.Name = "_IconBox";
			this._IconBox.Size = new System.Drawing.Size(32, 32);
			this._IconBox.TabIndex = 0;
			this._IconBox.TabStop = false;
			// 
			// _ButtonPanel
			// 
			this._ButtonPanel.Controls.Add(this._BtnOk);
			this._ButtonPanel.Controls.Add(this._NotificationsExplorerBar);
			this._ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._ButtonPanel.Location = new System.Drawing.Point(0, 54);
			this._ButtonPanel.Name = "_ButtonPanel";
			this._ButtonPanel.Size = new System.Drawing.Size(448, 236);
			this._ButtonPanel.TabIndex = 0;
			// 
			// _BtnOk
			// 
			this._BtnOk.Location = new System.Drawing.Point(361, 205);
			this._BtnOk.Name = "_BtnOk";
			this._BtnOk.Size = new System.Drawing.Size(75, 23);
			this._BtnOk.TabIndex = 3;
			this._BtnOk.Text = "OK";
			this._BtnOk.UseVisualStyleBackColor = true;
			this._BtnOk.Click += new System.EventHandler(this.OnOkClicked);
			// 
			// _NotificationsExplorerBar
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BackColor2 = System.Drawing.Color.White;
			appearance1.BorderColor = System.Drawing.Color.Transparent;
			appearance1.BorderColor2 = System.Drawing.Color.Transparent;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Top;
			this._NotificationsExplorerBar.Appearance = appearance1;
			this._NotificationsExplorerBar.ColumnSpacing = 2;
			appearance2.BorderColor = System.Drawing.Color.Transparent;
			appearance2.BorderColor2 = System.Drawing.Color.Transparent;
			appearance2.BorderColor3DBase = System.Drawing.Color.Transparent;
			this._NotificationsExplorerBar.GroupSettings.AppearancesLarge.ActiveAppearance = appearance2;
			appearance3.BorderColor = System.Drawing.Color.Transparent;
			appearance3.BorderColor2 = System.Drawing.Color.Transparent;
			appearance3.BorderColor3DBase = System.Drawing.Color.Transparent;
			this._NotificationsExplorerBar.GroupSettings.AppearancesLarge.ActiveHeaderAppearance = appearance3;
			appearance4.BorderColor = System.Drawing.Color.Transparent;
			appearance4.BorderColor2 = System.Drawing.Color.Transparent;
			appearance4.BorderColor3DBase = System.Drawing.Color.Transparent;
			this._NotificationsExplorerBar.GroupSettings.AppearancesLarge.Appearance = appearance4;
			appearance5.BorderColor = System.Drawing.Color.Transparent;
			appearance5.BorderColor2 = System.Drawing.Color.Transparent;
			appearance5.BorderColor3DBase = System.Drawing.Color.Transparent;
			this._NotificationsExplorerBar.GroupSettings.AppearancesLarge.EditAppearance = appearance5;
			appearance6.BorderColor = System.Drawing.Color.Transparent;
			appearance6.BorderColor2 = System.Drawing.Color.Transparent;
			appearance6.BorderColor3DBase = System.Drawing.Color.Transparent;
			this._NotificationsExplorerBar.GroupSettings.AppearancesLarge.HeaderAppearance = appearance6;
			appearance7.BorderColor = System.Drawing.Color.Transparent;
			appearance7.BorderColor2 = System.Drawing.Color.Transparent;
			appearance7.BorderColor3DBase = System.Drawing.Color.Transparent;
			this._NotificationsExplorerBar.GroupSettings.AppearancesLarge.SelectedAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Transparent;
			appearance8.BorderColor2 = System.Drawing.Color.Transparent;
			appearance8.BorderColor3DBase = System.Drawing.Color.Transparent;
			this._NotificationsExplorerBar.GroupSettings.AppearancesLarge.SelectedHeaderAppearance = appearance8;
			appearance9.BorderColor = System.Drawing.Color.Transparent;
			appearance9.BorderColor2 = System.Drawing.Color.Transparent;
			appearance9.BorderColor3DBase = System.Drawing.Color.Transparent;
			this._NotificationsExplorerBar.GroupSettings.AppearancesSmall.ActiveAppearance = appearance9;
			appearance10.BorderColor = System.Drawing.Color.Transparent;
			appearance10.BorderColor2 = System.Drawing.Color.Transparent;
			appearance10.BorderColor3DBase = System.Drawing.Color.Transparent;
			this._NotificationsExplorerBar.GroupSettings.AppearancesSmall.ActiveHeaderAppearance = appearance10;
			appearance11.BorderColor = System.Drawing.Color.Transparent;
			appearance11.BorderColor2 = System.Drawing.Color.Transparent;
			appearance11.BorderColor3DBase = System.Drawing.Color.Transparent;
			this._NotificationsExplorerBar.GroupSettings.AppearancesSmall.SelectedAppearance = appearance11;
			appearance12.BorderColor = System.Drawing.Color.Transparent;
			appearance12.BorderColor2 = System.Drawing.Color.Transparent;
			appearance12.BorderColor3DBase = System.Drawing.Color.Transparent;
			this._NotificationsExplorerBar.GroupSettings.AppearancesSmall.SelectedHeaderAppearance = appearance12;
			this._NotificationsExplorerBar.GroupSettings.BorderStyleItemArea = Infragistics.Win.UIElementBorderStyle.None;
			this._NotificationsExplorerBar.GroupSettings.ItemAreaInnerMargins.Left = 9;
			this._NotificationsExplorerBar.GroupSettings.ItemSort = Infragistics.Win.UltraWinExplorerBar.ItemSortType.Descending;
			this._NotificationsExplorerBar.GroupSettings.MaxLines = 1000;
			this._NotificationsExplorerBar.GroupSpacing = 0;
			appearance13.Image = global::Dorrezo.Fxr.WinForms.SR.dot;
			appearance13.TextVAlignAsString = "Top";
			this._NotificationsExplorerBar.ItemSettings.AppearancesSmall.Appearance = appearance13;
			this._NotificationsExplorerBar.ItemSettings.MaxLines = 100;
			this._NotificationsExplorerBar.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.OutlookGroupTitle;
			this._NotificationsExplorerBar.Location = new System.Drawing.Point(13, 6);
			this._NotificationsExplorerBar.Margins.Top = 10;
			this._NotificationsExplorerBar.Name = "_NotificationsExplorerBar";
			this._NotificationsExplorerBar.Scrollbars = Infragistics.Win.UltraWinExplorerBar.ScrollbarStyle.Scrolled;
			this._NotificationsExplorerBar.Size = new System.Drawing.Size(423, 191);
			this._NotificationsExplorerBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookExplorerBar;
			this._NotificationsExplorerBar.TabIndex = 2;
			this._NotificationsExplorerBar.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			this._NotificationsExplorerBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
			this._NotificationsExplorerBar.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Outlook2007;
			// 
			// NotificationMessageBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(448, 290);
			this.Controls.Add(this._ContentPanel);
			this.Controls.Add(this._ButtonPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NotificationMessageBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Fehler";
			this._ContentPanel.ResumeLayout(false);
			this._ContentPanel.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this._IconPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._IconBox)).EndInit();
			this._ButtonPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._NotificationsExplorerBar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
