using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Controls
{
    partial class DatenannahmestelleSelection
    {
        #region Windows Forms Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        
        IContainer components = null;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DatenannahmestelleSelectionDataItem", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DisplayText");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ItemSelected");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this._GroupBox = new System.Windows.Forms.GroupBox();
            this._SelectionGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._SelectionDataSource = new System.Windows.Forms.BindingSource(this.components);
            this._ShowAll = new System.Windows.Forms.RadioButton();
            this._ShowSelected = new System.Windows.Forms.RadioButton();
            this._GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._SelectionGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._SelectionDataSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _GroupBox
            // 
            this._GroupBox.Controls.Add(this._SelectionGrid);
            this._GroupBox.Controls.Add(this._ShowAll);
            this._GroupBox.Controls.Add(this._ShowSelected);
            this._GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._GroupBox.Location = new System.Drawing.Point(0, 0);
            this._GroupBox.Name = "_GroupBox";
            this._GroupBox.Size = new System.Drawing.Size(354, 153);
            this._GroupBox.TabIndex = 0;
            this._GroupBox.TabStop = false;
            this._GroupBox.Text = "Gültige";
            // 
            // _SelectionGrid
            // 
            this._SelectionGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._SelectionGrid.DataSource = this._SelectionDataSource;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this._SelectionGrid.DisplayLayout.Appearance = appearance4;
            this._SelectionGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn5.Header.VisiblePosition = 1;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn6.Width = 23;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            this._SelectionGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this._SelectionGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._SelectionGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this._SelectionGrid.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this._SelectionGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this._SelectionGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._SelectionGrid.DisplayLayout.GroupByBox.Hidden = true;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this._SelectionGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this._SelectionGrid.DisplayLayout.MaxColScrollRegions = 1;
            this._SelectionGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectionGrid.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._SelectionGrid.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this._SelectionGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._SelectionGrid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this._SelectionGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._SelectionGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this._SelectionGrid.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._SelectionGrid.DisplayLayout.Override.CellAppearance = appearance11;
            this._SelectionGrid.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this._SelectionGrid.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            appearance13.TextHAlignAsString = "Left";
            this._SelectionGrid.DisplayLayout.Override.HeaderAppearance = appearance13;
            this._SelectionGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this._SelectionGrid.DisplayLayout.Override.RowAppearance = appearance14;
            this._SelectionGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this._SelectionGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this._SelectionGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this._SelectionGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._SelectionGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this._SelectionGrid.Location = new System.Drawing.Point(145, 19);
            this._SelectionGrid.Name = "_SelectionGrid";
            this._SelectionGrid.Size = new System.Drawing.Size(203, 128);
            this._SelectionGrid.TabIndex = 2;
            this._SelectionGrid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.SelectionGridCellChange);
            // 
            // _SelectionDataSource
            // 
            this._SelectionDataSource.DataSource = typeof(Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Controls.DatenannahmestelleSelectionDataItem);
            // 
            // _ShowAll
            // 
            this._ShowAll.AutoSize = true;
            this._ShowAll.Checked = true;
            this._ShowAll.Location = new System.Drawing.Point(7, 43);
            this._ShowAll.Name = "_ShowAll";
            this._ShowAll.Size = new System.Drawing.Size(82, 17);
            this._ShowAll.TabIndex = 1;
            this._ShowAll.TabStop = true;
            this._ShowAll.Text = "All anzeigen";
            this._ShowAll.UseVisualStyleBackColor = true;
            this._ShowAll.CheckedChanged += new System.EventHandler(this.SelectionFilterChanged);
            // 
            // _ShowSelected
            // 
            this._ShowSelected.AutoSize = true;
            this._ShowSelected.Location = new System.Drawing.Point(7, 20);
            this._ShowSelected.Name = "_ShowSelected";
            this._ShowSelected.Size = new System.Drawing.Size(132, 17);
            this._ShowSelected.TabIndex = 0;
            this._ShowSelected.Text = "Ausgewählte anzeigen";
            this._ShowSelected.UseVisualStyleBackColor = true;
            this._ShowSelected.CheckedChanged += new System.EventHandler(this.SelectionFilterChanged);
            // 
            // DatenannahmestelleSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._GroupBox);
            this.Name = "DatenannahmestelleSelectionControl";
            this.Size = new System.Drawing.Size(354, 153);
            this._GroupBox.ResumeLayout(false);
            this._GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._SelectionGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._SelectionDataSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox _GroupBox;
        private RadioButton _ShowAll;
        private RadioButton _ShowSelected;
        private Infragistics.Win.UltraWinGrid.UltraGrid _SelectionGrid;
        private BindingSource _SelectionDataSource;
    }
}
