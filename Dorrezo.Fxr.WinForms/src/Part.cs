using System.Windows.Forms;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.WinForms
{
	/// <summary>
	/// Grouping panel for the widgets of one Part model element; it also acts as the notification
	/// provider for its child widgets and shows their errors through a single ErrorProvider.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	internal sealed class Part : UserControl, IWidget, INotificationProvider
	{
#region Construction

		public Part():base()
		{
			BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			DoubleBuffered = true;
			AutoScaleMode = AutoScaleMode.None;
			AutoSize = false;

			InitializeComponent();

			// There is no enough place on a Part to display a nice 
			// error icon so we deactivate the blinking to keep
			// the GUI from dancing...
			_ErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
		}

#endregion

#region IGUIElement Members

		public Control WidgetInstance
		{
			get { return this; }
		}

		public void Initialize(INotificationProvider notificationProvider, Component modelElement)
		{
			// Only Part model elements are accepted here; the notification provider is ignored
			// because a Part reports to no one.
			Dorrezo.Fxr.Elements.Part part = Shared.TryDownCast<Dorrezo.Fxr.Elements.Part>(modelElement);
			
			Size = part.Size;
			BackColor = part.BackColor;
			BackgroundImage = part.BackgroundImage;
			Visible = part.Visible;
		}

		public void ReleaseResources()
		{
			foreach (IWidget widget in _Widgets)
				widget.ReleaseResources();

			// The list is cleared after the release so that a second call does not release the
			// children again.
			_Widgets.Clear();
		}

		public void ForceWriteOfPendingChanges()
		{
			foreach (IWidget widget in _Widgets)
				widget.ForceWriteOfPendingChanges();
		}

		public bool ValidateOnLeave
		{
			get { return false; }
		}

		void IWidget.Validate()
		{

		}

#endregion

		public void ForceShowTooltip(int Duration)
		{
		}

		protected override void OnGotFocus(System.EventArgs e)
		{
			foreach (Control control in this.Controls)
			{
				// Focus is handed to the child whose TabIndex is 1, not to the lowest one; with no
				// such child the Part keeps the focus itself.
				if (control.TabIndex == 1)
				{
					control.Focus();
				}
			}
		}

		public new bool Visible
		{
			get { return base.Visible; }
			set
			{
				//Changes the visibility of control children as well
				//B#6514, 17th March 2009
				foreach (Control control in this.Controls)
				{
					// Children are switched first so that they follow the Part even if one of them
					// overrides Visible.
					control.Visible = value;
				}

				base.Visible = value;
			}
		}

		/// <summary>
		/// Since the control with the lowest tab index is the last in the list we can
		/// bring it to head as well.
		/// </summary>
		/// <param name="e">The control contained in ControlEventArgs</param>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			// Bringing each new child to the front reverses the z-order, so the first child added
			// ends up at the back.
			e.Control.BringToFront();

			// Release and pending-write calls are forwarded to each widget of this list. Under
			// Mono the ErrorProvider shows its icon in a child control of the Part (a native window
			// under .NET), which is no widget and is not listed.
			if (e.Control is IWidget)
				_Widgets.Add(e.Control.DownCastTo<IWidget>());
		}

		readonly System.Collections.Generic.IList<IWidget> _Widgets = new System.Collections.Generic.List<IWidget>();

#region INotificationProvider Members

		public void NotifiyError(Control control, string message)
		{
			Dorrezo.Common.Guard.ArgumentNotNull(control, "control");
			Dorrezo.Common.Guard.ArgumentNotNullOrEmptyString(message, "message");

			_ErrorProvider.SetError(control, message);
		}

		public void ClearNotifications(Control control)
		{
			Dorrezo.Common.Guard.ArgumentNotNull(control, "control");

			// An empty string is how ErrorProvider removes the error icon for a control.
			_ErrorProvider.SetError(control, string.Empty);
		}

#endregion

		private void InitializeComponent()
		{
			this._Components = new System.ComponentModel.Container();
			this._ErrorProvider = new System.Windows.Forms.ErrorProvider(_Components);
			((System.ComponentModel.ISupportInitialize)(this._ErrorProvider)).BeginInit();
			
			this.SuspendLayout();
			// 
			// _ErrorProvider
			// 
			this._ErrorProvider.ContainerControl = this;

			// 
			// Part
			// 
			this.Name = "Part";
			this.Size = new System.Drawing.Size(245, 150);
			((System.ComponentModel.ISupportInitialize)(this._ErrorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && _Components != null)
			{
				_Components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.Windows.Forms.ErrorProvider _ErrorProvider;
		private System.ComponentModel.IContainer _Components;
	}
}
