using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Lab.Phr
{
	/// <summary>
	/// Zusammenfassungsbeschreibung für Orders.
	/// </summary>
	[ToolboxItem(false)]
	public class PhrOrderView : Dorrezo.Evlerio.Client.DocumentView.SubView
    {
        #region Members

        private PhrOrderControl _PhrOrderControl;
		private PhrOrderController _Controller;

        private Dorrezo.Evlerio.Client.UI.ApplicationCommand _CancelCommand;

		private System.ComponentModel.IContainer components;
		
		private IUIService _UIService = ServiceManager.GetService<IUIService>();

		#endregion Members
		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="PhrOrderView"/> class.
		/// </summary>
        /// <param name="controller">the controller</param>
        internal PhrOrderView(PhrOrderController controller) : base()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung.
			//
			this.InitializeComponent();

            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }
			this._Controller = controller;
			
			// Bind GUI actions
			this.InitUICommands();
        }

		/// <summary>
		/// Initializes the controls.
		/// </summary>
		public void InitializeControls()
		{
			this.SuspendLayout();

            // The control reads the controller's order, so the view must be created after the
            // controller has its order.
            this._PhrOrderControl = new PhrOrderControl(this._Controller);
            _PhrOrderControl.Parent = this;
            // Must run after the parent is set, since sizing reads the active sub view.
            _PhrOrderControl.MoreInitialization();
            this.AutoScroll = true;
            this._PhrOrderControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this._PhrOrderControl);
            this._PhrOrderControl.BringToFront();

			this.ResumeLayout();
		}

        /// <summary>
        /// Raises the <see cref="Closing"/> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"></see> that contains the event data</param>
        protected override void OnClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            base.OnClosing(e);
        }

		/// <summary>
		/// Called when the control is shown; binds the ribbon commands.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnShowUI(System.EventArgs e)
		{
			base.OnShowUI(e);

			// The cancel handler is set again on each show, pointing to the same close method as
			// when it was first bound.
			this._CancelCommand.CommandHandler = new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this._Controller.ClosePhrOrderView); 
			
			this._UIService.BindCommand("ribbon.cancel", this._CancelCommand.Name);

			// Preview and settings are made visible here and hidden again when the view is hidden,
			// so other views don't show them.
			this._UIService["CPV.Preview"].Visible = true;
			this._UIService["CPV.Settings"].Visible = true;

			this._UIService.BindCommand("ribbon.print", "CPV.Print", new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this._Controller.PrintPhrFindings)).Enabled = true;
			this._UIService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this._Controller.PrintPreviewPhrLabData)).Enabled = true;
			this._UIService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this._Controller.PrintSettingsPhrLabData)).Enabled = true;

			// Central print is bound with the same name as command and key, which the hide handler
			// later uses to disable it.
			this._UIService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this._Controller.PrintPhrLabData2CentralPrint)).Enabled = true;

			this._CancelCommand.Enabled = true;
		}

		/// <summary>
		/// Called when the control is hidden.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnHideUI(System.EventArgs e)
		{
			// Disables every command enabled on show, so hidden views cannot trigger printing for
			// this order.
			this._UIService["CPV.Print"].Enabled = false;
			this._UIService["CPV.Preview"].Enabled = false;
			this._UIService["CPV.Settings"].Enabled = false;

			this._UIService["CPV.Preview"].Visible = false;
			this._UIService["CPV.Settings"].Visible = false;

			this._UIService["ribbon.print.centralprint"].Enabled = false;

			base.OnHideUI(e);
		}

        /// <summary>
        /// Initializes the user interface commands.
        /// </summary>
        private void InitUICommands()
        {
            // Runs from the constructor, which stores the controller before this, so the handler
            // has a target.
            this._CancelCommand = this._UIService.BindCommand("Patient.RootData.Cancel", new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this._Controller.ClosePhrOrderView));
       }


		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">
		/// true to release both managed and unmanaged resources; false to release only unmanaged resources.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion Construction
		#region Component Designer generated code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PhrOrderView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "PhrOrderView";
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code
	} // end of class
}
