using System;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinTabControl;
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
	/// <summary>
	/// Central class for statistics view
	/// </summary>
	[ToolboxItem(false)]
	class AbstractStatisticsView : Dorrezo.Evlerio.Client.DocumentView.SubView
	{
		/// <summary>
		/// Tell if first OnShowUI for subView was called
		/// </summary>
		protected bool isFirstOnShowUI;
		/// <summary>
		/// Fires SettingsChangedEvent, later resets immediately
		/// </summary>
		protected bool settingsChanged;
		/// <summary>
		/// Base subview with a settings area for choosing a contract above a results area. Derived
		/// views provide DefaultSubViewKey and DefaultSubViewCaption.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelSettings;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Groub box for content
		/// </summary>
		protected System.Windows.Forms.GroupBox groupBoxContent;
		/// <summary>
		/// Panel for content
		/// </summary>
		protected System.Windows.Forms.Panel panelContent;
		private SettingsControl settingsControl;
		private System.Windows.Forms.Label labelProcessedPrescriptionsHint;

		#region constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="AbstractStatisticsView"/> class.
		/// </summary>
		public AbstractStatisticsView()
		{
			settingsChanged = true;
			isFirstOnShowUI = true;

			InitializeComponent();
			// Set after InitializeComponent, so it overrides the designer height of 558.
			Height = 600;
		}
		#endregion

		#region events

		/// <summary>
		/// Raises the HideUI event.
		/// </summary>
		/// <param name="e">EventArgs object.</param>
		protected override void OnHideUI(EventArgs e)
		{
			if(StatisticsDocument == null || StatisticsDocument.Presenter == null)
				return;
			Presenter.SyncSettingsControls();
			base.OnHideUI(e);
		}
		#endregion
		#region properties
		/// <summary>
		/// Returns treeview default subview caption
		/// </summary>
		protected internal virtual string DefaultSubViewCaption
		{
			// The base throws NotSupportedException, so every derived view must override this.
			get { throw new NotSupportedException("abstract statistics view has no own default caption"); }
		}
		/// <summary>
		/// Returns treeview default subview key to indentify subview
		/// over all subviews
		/// </summary>
		protected internal virtual string DefaultSubViewKey
		{
			get { throw new NotSupportedException("abstract statistics view has no own default key"); }
		}
		/// <summary>
		/// Presenter instance, which has been located to StatisticsDocument
		/// </summary>
		protected internal StatisticsPresenter Presenter
		{
			// Never returns null. Throws InvalidOperationException when Document is not a
			// StatisticsDocument or has no presenter.
			get
			{
				StatisticsDocument statisticsDocument = Document as StatisticsDocument;
				if (statisticsDocument == null || statisticsDocument.Presenter == null)
					throw new InvalidOperationException("missing presenter");
				return statisticsDocument.Presenter;
			}
		}
		#endregion
		#region methoden in der ActionPane fuer vertragsparameter-, statistik- und auswertung-Aktion
		/// <summary>
		/// Prueft ob das aktuelle View (aus Sicht des Aufrufs ist das "jetzt"
		/// der aktive Drilldown) das ist, zu dem diese Methode zugeordnet
		/// ist. Es hat nichts mit Allgemein aktiv o.ae zu tun. Die LayoutManager
		/// Methode IsSubViewActive isr danhero auch ungutgeignet.
		/// </summary>
		/// <returns>true active</returns>
		protected internal bool CheckIsCurrentView()
		{
			// The document and its presenter are checked first, so this returns false instead of throwing.
			return (
			  StatisticsDocument != null
			  && StatisticsDocument.Presenter != null
			  && Presenter.LayoutManager != null
			  && Presenter.LayoutManager.ActiveChildWindow != null
			  && Presenter.LayoutManager.ActiveChildWindow.ActiveSubView == this);
		}
		#endregion

		#region Startup Method
		/// <summary>
		/// Conduct standard initialization procedures, once this view is added
		/// to the link and persists for the duration of the application.
		/// </summary>
		protected internal virtual void OnStart()
		{
			Presenter.ValidateViewsVisibility();
		}
		#endregion
		/// <summary>
		/// Override this one for each statistics view, so clearing is separated to each view
		/// </summary>
		internal virtual void Clear()
		{
			// customize me
		}
		/// <summary>
		/// Expects the tab control three parents up, with the tab keyed by DefaultSubViewKey. Does
		/// nothing if that chain or tab is missing, or the tab is already in the requested state.
		/// </summary>
		internal void SetVisible(bool visible)
		{
			UltraTabControl tabControl;
			UltraTab tab;

			if ((Parent == null) ||
				(Parent.Parent == null) ||
				((tabControl = Parent.Parent.Parent as UltraTabControl) == null) ||
				(tabControl.Tabs == null) ||
				(!tabControl.Tabs.Exists(DefaultSubViewKey)) ||
				((tab = tabControl.Tabs[DefaultSubViewKey]) == null) ||
				(tab.Visible == visible)
				)
				return;
			tab.Visible = visible;
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		internal SettingsControl SettingsControl
		{
			get { return settingsControl; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		internal StatisticsDocument StatisticsDocument
		{
			get { return Document as StatisticsDocument; }
		}
		private void settingsControl_SelectedContractChanged(object sender, SelectedContractChangedEventArgs e)
		{
			if (!CheckIsCurrentView())
				return; // guard: the event can only belong to the current view!
			Presenter.OnContractChanged(e.SelectedContract);
		}
		/// <summary>
		/// Returns true if a contract is selected
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected bool IsContractSelected
		{
			// False when there is no settings control, no current settings, or the contract name
			// is null or empty.
			get
			{
				// no vertrag selected, no process...
				if (settingsControl == null)
					return false;
				Settings s1 = settingsControl.CurrentSettings;
				if (s1 == null || String.IsNullOrEmpty(s1.ContractName))
					return false;
				return true;
			}
		}
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
				/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelSettings = new System.Windows.Forms.Panel();
			this.settingsControl = new Dorrezo.Evlerio.Module.Medication.MedicationStatistics.SettingsControl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBoxContent = new System.Windows.Forms.GroupBox();
			this.panelContent = new System.Windows.Forms.Panel();
			this.labelProcessedPrescriptionsHint = new System.Windows.Forms.Label();
			this.panelSettings.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBoxContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelSettings
			// 
			this.panelSettings.Controls.Add(this.settingsControl);
			this.panelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSettings.Location = new System.Drawing.Point(3, 16);
			this.panelSettings.Name = "panelSettings";
			this.panelSettings.Size = new System.Drawing.Size(875, 134);
			this.panelSettings.TabIndex = 0;
			// 
			// settingsControl
			// 
			this.settingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.settingsControl.Location = new System.Drawing.Point(0, 0);
			this.settingsControl.Name = "settingsControl";
			this.settingsControl.Size = new System.Drawing.Size(875, 134);
			this.settingsControl.TabIndex = 0;
			this.settingsControl.SelectedContractChanged += new Dorrezo.Evlerio.Module.Medication.MedicationStatistics.SettingsControl.ContractSelectedEventHandler(this.settingsControl_SelectedContractChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.panelSettings);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(881, 153);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Einstellungen";
			// 
			// groupBoxContent
			// 
			this.groupBoxContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxContent.Controls.Add(this.panelContent);
			this.groupBoxContent.Location = new System.Drawing.Point(0, 180);
			this.groupBoxContent.Name = "groupBoxContent";
			this.groupBoxContent.Size = new System.Drawing.Size(878, 372);
			this.groupBoxContent.TabIndex = 2;
			this.groupBoxContent.TabStop = false;
			this.groupBoxContent.Text = "Auswertung";
			// 
			// panelContent
			// 
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.Location = new System.Drawing.Point(3, 16);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(872, 353);
			this.panelContent.TabIndex = 0;
			// 
			// labelProcessedPrescriptionsHint
			// 
			this.labelProcessedPrescriptionsHint.AutoSize = true;
			this.labelProcessedPrescriptionsHint.Location = new System.Drawing.Point(7, 156);
			this.labelProcessedPrescriptionsHint.Name = "labelProcessedPrescriptionsHint";
			this.labelProcessedPrescriptionsHint.Size = new System.Drawing.Size(413, 13);
			this.labelProcessedPrescriptionsHint.TabIndex = 3;
			this.labelProcessedPrescriptionsHint.Text = "Es werden alle Verordnungen ausgewertet, die gespeichert bzw. ausgedruckt wurden." +
				"";
			// 
			// AbstractStatisticsView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessedPrescriptionsHint);
			this.Controls.Add(this.groupBoxContent);
			this.Controls.Add(this.groupBox1);
			this.Name = "AbstractStatisticsView";
			this.Size = new System.Drawing.Size(881, 558);
			this.panelSettings.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBoxContent.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
