using System;
using Dorrezo.Common;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.WinForms
{
	/// <summary>
	/// This small class is a convience factory for static model elements 
	/// with no external dependencies that have a simple constructor.
	/// </summary>
	/// <typeparam name="TWidget">The <see cref="IWidget"/> implementation type the factory creates.</typeparam>
	/// <typeparam name="TModelElement">The <see cref="FormElement"/> type the <see cref="IWidget"/> expects and creates for.</typeparam>
	public class StaticWidgetFactory<TWidget, TModelElement> : IWidgetFactory 
	where TWidget: IWidget, new()
	where TModelElement: Component
	{
		#region IWidgetFactory Members
		
		public System.Type TargetedModelType
		{
			get { return _TargetType; }
		}
		
		/// <summary>
		/// Builds the new widget casting 
		/// the given <paramref name="modelElement"/> to the targeted model type.
		/// </summary>
		/// <param name="notificationProvider">The <see cref="INotificationProvider"/> to notify...</param>
		/// <param name="modelElement">The model element to create a widget for.</param>
		/// <returns>The created widget instance.</returns>
		public IWidget BuildWidget(INotificationProvider notificationProvider, Component modelElement)
		{
			Guard.ArgumentNotNull(notificationProvider, "notificationProvider");
			Guard.ArgumentNotNull(modelElement, "modelElement");

			// The type check is done here so that OnBuildWidget overrides can assume the element
			// matches TModelElement.
			if (!(modelElement is TModelElement))
			{
				throw new NotSupportedException(SR.UnSupportedComponentType);
			}

			// Subclasses change how the widget is created by overriding OnBuildWidget, not this
			// method.
			return OnBuildWidget(notificationProvider, modelElement);
		}

		/// <summary>
		/// Called on Transformation to create the widget. 
		/// The default is a generic widget implementation with instantiation and initialization only.
		/// </summary>
		/// <param name="notificationProvider">The <see cref="INotificationProvider"/> that triggered the Transformation.</param>
		/// <param name="modelElement">The model element to create a widget for.</param>
		///  <remarks><i>The default is a generic widget implementation with instantiation and initialization only.</i></remarks>
		protected virtual IWidget OnBuildWidget(INotificationProvider notificationProvider, Component modelElement)
		{
			// The new() constraint lets the widget be built with no arguments; all model data
			// reaches it through Initialize.
			TWidget result = new TWidget();
			result.Initialize(notificationProvider, modelElement);
			return result;
		}
		
		#endregion

		private static readonly System.Type _TargetType = typeof(TModelElement);
	}
}
