using System;
using System.Windows.Forms;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.WinForms
{
	/// <summary>
	/// The factory to create the WinForms GUI for RadioButton model.
	/// </summary>
	/// <seealso cref="RadioButton"/>
	/// <seealso cref="Dorrezo.Fxr.Elements.RadioButton"/>
	internal sealed class RadioButtonWidgetFactory: IWidgetFactory
	{
		#region IWidgetFactory Members

		public IWidget BuildWidget(INotificationProvider notificationProvider, Component modelElement)
		{
			Guard.ArgumentNotNull(notificationProvider, "notificationProvider");
			Guard.ArgumentNotNull(modelElement, "modelElement");

			// Any other element type ends in NotSupportedException rather than a null widget.
			Dorrezo.Fxr.Elements.RadioButton radioButton = modelElement as Dorrezo.Fxr.Elements.RadioButton;

			if (radioButton == null)
			{
				throw new NotSupportedException(SR.UnSupportedComponentType);
			}

			IWidget widget;


			//if the radio button has a background since then, 
			//it needs a transparent compynent so that the 
			//background is visible
			if (radioButton.IsTransparent)
			{
				widget = new XRadioButton();
			}
			else
			{
				widget = new RadioButton();
			}
			widget.Initialize(notificationProvider, radioButton);

			return widget;
		}


		public System.Type TargetedModelType
		{
			get { return _RadioButtonType; }
		}


		#endregion

		private static readonly Type _RadioButtonType = typeof(Dorrezo.Fxr.Elements.RadioButton);
	}
}
