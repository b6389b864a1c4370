using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

using Dorrezo.FormDesigner.Common;
using Dorrezo.FormDesigner.FormElements.Diagnoses;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
	/// <summary>
	/// <see cref="DiagnosesConverter"/> transforms 
	/// <see cref="IList&lt;T&gt;"/>&lt;<see cref="KeyValuePair&lt;TKey, TValue&gt;"/>&lt;<see cref="String"/>, <see cref="Boolean"/>&gt;&gt; values to 
	/// <see cref="IList&lt;T&gt;"/>&lt;<see cref="FormDiagnosis"/>&gt;.
	/// </summary>
	internal sealed class DiagnosesConverter : ConfigurableTypeConverter
	{
		public DiagnosesConverter(IDictionary<string, string> options) : base(options) { }
		#region Overrides
		/// <summary>
		/// Returns <c>true</c> if specified <paramref name="destinationType"/> is an <see cref="System.Collections.IList"/>.
		/// Otherwise the call is forwarded to the inherited implementation of <see cref="TypeConverter.CanConvertTo(ITypeDescriptorContext, Type)"/>.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="destinationType"/> is <c>null</c>
		/// </exception>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			Guard.ArgumentNotNull(destinationType, "destinationType");
			if (destinationType == typeof(System.Collections.IList)) { return true; }
			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Returns a list of <see cref="FormDiagnosis"/> for source values of type 
		/// <see cref="IList&lt;T&gt;"/>&lt;<see cref="KeyValuePair&lt;TKey, TValue&gt;"/>&lt;<see cref="String"/>, <see cref="Boolean"/>&gt;&gt; values, where the <c>key</c> values of the
		/// pair is divided into 4 parts, separated by commas. Whereas the first is the diagnosis code, the second is the diagnosis description.
		/// The third parameter yields the diagnosis date/time. The last parameter specifies whether the diagnosis is a preliminary or a final one.
		/// The <c>value</c> parameter is ignored. If specified <paramref name="value"/> is not <see cref="IList&lt;T&gt;"/> 
		/// and <paramref name="destinationType"/> is not an <see cref="System.Collections.IList"/> <see cref="TypeConverter.ConvertTo(ITypeDescriptorContext, CultureInfo, object, Type)"/> is called.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="destinationType"/> is <c>null</c>
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="value"/> is <c>null</c>
		/// </exception>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			Guard.ArgumentNotNull(value, "value");
			Guard.ArgumentNotNull(destinationType, "destinationType");
			IList<KeyValuePair<string, bool>> code = value as IList<KeyValuePair<string, bool>>;
			if (code != null && destinationType == typeof(System.Collections.IList))
			{
				List<FormDiagnosis> tmpDiags = new List<FormDiagnosis>();
				foreach (KeyValuePair<string, bool> diag in code)
				{
					string key = diag.Key;
					string[] codeSectors = key.Split(',');
					if (codeSectors.Length < 4) { continue; }
					string diagId = codeSectors[0];
					string diagDesc = codeSectors[1];
					DateTime diagDateTime;
					if (!DateTime.TryParse(codeSectors[2], out diagDateTime))
						diagDateTime = DateTime.Today;
					string diagType = codeSectors[3];
					tmpDiags.Add(new FormDiagnosis(0, diagId, diagDesc, diagDateTime, diagType, String.Empty, true));
				}
				return tmpDiags;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
		#endregion Overrides
	}
}
