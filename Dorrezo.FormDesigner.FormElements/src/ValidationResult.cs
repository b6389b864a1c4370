using System;
using System.Collections;
using System.Collections.Generic;

using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements
{
	/// <summary>
	/// <see cref="ValidationResult"/> is the value structure that you will receive when calling
	/// <see cref="IValidatable.Validate"/>. It contains a collection of errors which were raised by the 
	/// <see cref="IValidatable"/> and an indicator signifying the highest error severity in the collection. 
	/// </summary>
	/// <seealso cref="IValidatable"/>
	public sealed class ValidationResult : IEnumerable<KeyValuePair<IFormElement, string>>
	{
		#region Fields
		private List<KeyValuePair<IFormElement, string>> _ValidationInfos = new List<KeyValuePair<IFormElement, string>>();
		private ValidationIndicator _Indicator = ValidationIndicator.Normal;
		#endregion Fields
		#region Properties
		/// <summary>
		/// Gets or sets the indicator which denotes the maximum severity of validation errors in the <see cref="Infos"/> collection.
		/// </summary>
		/// <value>The indicator.</value>
		public ValidationIndicator Indicator
		{
			get { return _Indicator; }
			set
			{
				if (_Indicator == ValidationIndicator.Normal && value == ValidationIndicator.Error)
				{
					_Indicator = value;
				}
			}
		}

		/// <summary>
		/// Gets the validation information messages as an <see cref="IEnumerable&lt;T&gt;"/>&lt;<see cref="string"/>&gt; collection.
		/// </summary>
		/// <value>The infos.</value>
		public IEnumerable<string> Infos
		{
			get
			{
				foreach (KeyValuePair<IFormElement, string> item in _ValidationInfos)
				{
					yield return item.Value;
				}
			}
		}
		#endregion Properties
		#region Methods
		/// <summary>
		/// Applies <paramref name="action"/> to every element in the <see cref="Infos"/> collection.
		/// </summary>
		/// <param name="action">The action.</param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="action"/> is <c>null</c>
		/// </exception>
		public void ForEach(Action<KeyValuePair<IFormElement, string>> action)
		{
			Guard.ArgumentNotNull(action, "action");
			_ValidationInfos.ForEach(action);
		}

		/// <summary>
		/// Adds a new validation information to the collection.
		/// </summary>
		/// <param name="indicator">The indicator.</param>
		/// <param name="publisher">The publisher.</param>
		/// <param name="errorMessage">The error message.</param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="publisher"/> is <c>null</c>
		/// </exception>
		/// <exception cref="ArgumentException">
		/// thrown when <paramref name="indicator"/> is not defined in <see cref="ValidationIndicator"/>
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="errorMessage"/> is <see cref="string.Empty"/>
		/// </exception>
		public void Add(ValidationIndicator indicator, IFormElement publisher, string errorMessage)
		{
			Guard.EnumValueIsDefined(typeof(ValidationIndicator), indicator);
			Guard.ArgumentNotNull(publisher, "publisher");
			Guard.ArgumentNotNullOrEmptyString(errorMessage, "errorMessage");
			Indicator = indicator;
			_ValidationInfos.Add(new KeyValuePair<IFormElement, string>(publisher, errorMessage));
		}
		#endregion Methods
		#region IEnumerable<KeyValuePair<IFormElement,string>> Members
		/// <summary>
		/// see <see cref="IEnumerable&lt;T&gt;.GetEnumerator"/>
		/// </summary>
		public IEnumerator<KeyValuePair<IFormElement, string>> GetEnumerator()
		{
			return ((IEnumerable<KeyValuePair<IFormElement, string>>)_ValidationInfos).GetEnumerator();
		}

		#endregion IEnumerable<KeyValuePair<IFormElement,string>> Members
		#region IEnumerable Members
		/// <summary>
		/// see <see cref="IEnumerable.GetEnumerator"/>
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion IEnumerable Members
	}
}
