using System.Windows.Forms;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Elements;
using System.Drawing;

namespace Dorrezo.Fxr.WinForms
{
	internal sealed partial class Shared
	{
		public static void Initialize(Control control, FormElement modelElement)
		{
			control.Font = modelElement.Font;
			control.Size = modelElement.Size;
			control.Location = modelElement.Location;
			control.BackColor = modelElement.BackColor;
			control.ForeColor = modelElement.ForeColor;
			control.TabIndex = modelElement.TabIndex;
			control.Enabled = modelElement.Enabled;
			control.Visible = modelElement.Visible;
			control.Name = modelElement.Id;
			// Only Enabled is bound, so later model changes to Enabled reach the control; the
			// other properties are copied once here.
			AddBinding(control, "Enabled", modelElement, "Enabled");
		}
		public static void ReleaseResouces(Control control)
		{
			control.DataBindings.Clear();
		}

		public static int TooltipAutoPopDelay
		{
			get { return _TooltipAutoPopDelay; }
		}

		public static void AddBinding(Control control, string controlProperty, object dataSource, string dataProperty)
		{
			Binding binding = new Binding(controlProperty, dataSource, dataProperty);
			// Edits reach the model only when the control validates, which usually happens on
			// leave, not on each keystroke.
			binding.DataSourceUpdateMode = DataSourceUpdateMode.OnValidation;
			binding.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

			control.DataBindings.Add(binding);
		}

		/// <summary>
		/// Add a binding with update mode for binding source set to [OnPropertyChanged].
		/// </summary>
		/// <param name="control">
		/// The control element about which the underlying control acts
		/// </param>
		/// <param name="controlProperty">
		/// Property of the control visual widget
		/// </param>
		/// <param name="dataSource">
		/// Data source
		/// </param>
		/// <param name="dataProperty">
		/// Data source property
		/// </param>
		public static void AddBindingChangingOnPropertyChanged(Control control, string controlProperty, object dataSource, string dataProperty)
		{
			Binding binding = new Binding(controlProperty, dataSource, dataProperty);
			binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
			binding.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

			control.DataBindings.Add(binding);
		}

		public static void UpdateNotifications(INotificationProvider notificationProvider, Control control, FormElement element)
		{
			// Only the first error message is shown, because the control can display one message
			// at a time.
			if (element.HasNotifications)
			{
				string message = element.Errors[0].Message;
				notificationProvider.NotifiyError(control, message);
			}
			else
			{
				notificationProvider.ClearNotifications(control);
			}
		}

		public static Color ReadOnlyColor
		{
			get { return SystemColors.Control; }
		}

		/// <summary>
		/// short.MaxValue is the longest delay the native tooltip accepts, so a tooltip stays open as long as the platform allows.
		/// </summary>
		private const int _TooltipAutoPopDelay = short.MaxValue;
	}
}
