using System;

namespace Dorrezo.Communication
{
	/// <summary>
	/// Marks a configuration property that is read from XML as a plain string value. The argument
	/// names the resource text describing the setting.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public sealed class XmlStringParameterAttribute : Attribute
	{
		private readonly string _DescriptionKey;

		public XmlStringParameterAttribute(string descriptionKey)
		{
			_DescriptionKey = descriptionKey;
		}

		public string DescriptionKey
		{
			get { return _DescriptionKey; }
		}
	}

	/// <summary>
	/// Marks a configuration property that is read from XML as a whole element, serialized as its
	/// own type (for example a WebProxy). The argument names the resource text describing the
	/// setting.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public sealed class XmlElementParameterAttribute : Attribute
	{
		private readonly string _DescriptionKey;

		public XmlElementParameterAttribute(string descriptionKey)
		{
			_DescriptionKey = descriptionKey;
		}

		public string DescriptionKey
		{
			get { return _DescriptionKey; }
		}
	}
}
