/*
 * Holds one result value with a unit and a type tag. The type is stored as one of three XML tag
 * strings and exposed to callers as ResultValueType. Value and unit are escaped for XML whenever
 * they are set, through constructors or properties, while null passes through as null.
 */
using System.Security;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data
{
	public class SciphoxResultElement
	{
		#region Attributes
        private const string _TYPE_DATE = "zeitpunkt";
        private const string _TYPE_TEXT = "text";
        private const string _TYPE_VALUE = "wert";

        private string _ElementType;
        private string _ElementUnit;
		private string _ElementValue;
		#endregion

		public SciphoxResultElement()
		{
			_ElementType = string.Empty;
			_ElementValue = string.Empty;
			_ElementUnit = string.Empty;
		}
		
		public SciphoxResultElement(ResultValueType valuetype, string value, string unit)
		{
			// There is no default branch: for ResultValueType.None or any other value the tag
			// stays null, so GetElementType returns null and ElementType reports None.
			switch (valuetype)
			{
				case ResultValueType.Text:
					_ElementType = _TYPE_TEXT;
					break;
				case ResultValueType.Value:
					_ElementType = _TYPE_VALUE ;
					break;
				case ResultValueType.Date:
					_ElementType = _TYPE_DATE;
					break;
			}
			_ElementValue = EscapeXML(value);
			_ElementUnit = EscapeXML(unit);
		}
		public SciphoxResultElement(string value, string unit)
		{
			_ElementType = _TYPE_VALUE;
			_ElementValue = EscapeXML(value);
			_ElementUnit = EscapeXML(unit);
		}
		public SciphoxResultElement(string value)
		{
			_ElementType = _TYPE_TEXT;
			_ElementValue = EscapeXML(value);
			// An element built from a value alone is always text with an empty unit.
			_ElementUnit = string.Empty;
		}

		public ResultValueType ElementType
		{
			get 
			{
				if (_ElementType == _TYPE_TEXT)
					return ResultValueType.Text; 
				if (_ElementType == _TYPE_VALUE)
					return ResultValueType.Value;
				if (_ElementType == _TYPE_DATE)
					return ResultValueType.Date;
				return ResultValueType.None;
			}
			set
			{
				switch (value)
				{
					case ResultValueType.Text:
						_ElementType = _TYPE_TEXT;
						break;
					case ResultValueType.Value:
						_ElementType = _TYPE_VALUE;
						break;
					case ResultValueType.Date:
						_ElementType = _TYPE_DATE;
						break;
					default:
						// Unknown types store an empty tag, which the getter maps back to None.
						_ElementType = string.Empty;
						break;
				}
			}
		}

		public string ElementValue
		{
			get { return _ElementValue; }
			set { _ElementValue = EscapeXML(value); }
		}
		
		public string ElementUnit
		{
			get { return _ElementUnit; }
			set { _ElementUnit = EscapeXML(value); }
		}

		/// <summary>
		/// Returns the raw tag string, e.g. "wert" for Value, unlike ElementType, which returns the
		/// enum.
		/// </summary>
		public string GetElementType()
		{
			return _ElementType;
		}
		#region methods
		private static string EscapeXML(string value)
		{
			if (value == null)
			{
				return value;
			}

			return SecurityElement.Escape(value);
		}
		#endregion
	}
}
