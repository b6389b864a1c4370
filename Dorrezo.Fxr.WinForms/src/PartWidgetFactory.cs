using System;
using Dorrezo.Common;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.WinForms
{
	/// <summary>
	/// The factory to create the WinForms GUI for Part model.
	/// </summary>
	/// <seealso cref="Part"/>
	/// <seealso cref="Dorrezo.Fxr.Elements.Part"/>
	internal class PartWidgetFactory : IWidgetFactory
	{
		#region Instance Methods

		/// <summary>
		/// Builds a <see cref="IWidget"/> for the given model element.
		/// </summary>
		/// <param name="notificationProvider">The <see cref="INotificationProvider"/> used to notify...</param>
		/// <param name="modelElement">The model to display.</param>
		/// <returns>A new <see cref="IWidget"/> instance associated with the model element.</returns>
		public IWidget BuildWidget(INotificationProvider notificationProvider, Component modelElement)
		{
			Guard.ArgumentNotNull(modelElement, "modelElement");
		
			Dorrezo.Fxr.Elements.Part part = modelElement as Dorrezo.Fxr.Elements.Part;

			if (part == null)
			{
				throw new NotSupportedException(SR.UnSupportedComponentType);
			}
			
			Part widget = new Part();

			// Layout stays suspended while all children are added, so the panel lays out once at
			// the end instead of once per child.
			widget.SuspendLayout();
			// The Part is passed as the notification provider to its children, so their errors
			// show on the Part's ErrorProvider.
			widget.Initialize(null,part);

			foreach (FormElement formelement in part)
			{
				IWidgetFactory widgetFactory = WidgetFactories.GetFactory(formelement);
				// Elements with no registered factory are skipped without error, so they simply do
				// not appear on the Part.
				if (widgetFactory != null)
				{
					IWidget createdWidget = widgetFactory.BuildWidget(widget, formelement);
					// Adding the child triggers Part.OnControlAdded, which records it as a widget
					// and changes its z-order.
					widget.Controls.Add(createdWidget.WidgetInstance);
				}
			}

			widget.ResumeLayout();			


			return widget;
		}



		#endregion

		#region Properties

		/// <summary>
		/// Gets a <see cref="Type"/> object identifying the type of <see cref="FormElement"/> this <see cref="IWidgetFactory"/> targets.
		/// </summary>
		/// <value>A type object identifying the type of model this factory supports.</value>
		public Type TargetedModelType
		{
			get { return _PartType; }
		}

		#endregion

		#region Static Fields

		private static readonly Type _PartType = typeof(Dorrezo.Fxr.Elements.Part);

		#endregion

	}
}
