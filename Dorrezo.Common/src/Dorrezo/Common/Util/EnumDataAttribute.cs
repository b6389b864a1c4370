/*
 * Attaches one data object and an option flag to a program element; the option stays None unless
 * the two-argument constructor is used.
 */
using System;

namespace Dorrezo.Common.Util
{
	[AttributeUsage (AttributeTargets.All, AllowMultiple = false)]
	public sealed class EnumDataAttribute : Attribute
	{
		private object _Data;
		private EnumDataOption _Option = EnumDataOption.None;

		public EnumDataAttribute (object data)
		{
			_Data = data;
		}
		
		public EnumDataAttribute(object data, EnumDataOption option)
		{
			_Data = data;
			_Option = option;
		}

		public object Data
		{
			get
			{
				return _Data;
			}
		}

		public EnumDataOption Option
		{
			get
			{
				return _Option;
			}
		}

		public string String
		{
			get
			{
				if (_Data != null)
				{
					return _Data.ToString();
				}
				else
				{
					return null;
				}
			}
		}

		public int Integer
		{
			get
			{
				// Only a boxed int converts; any other type, such as a long 5, yields 0, as does
				// null.
				if (_Data != null && _Data is int)
				{
					return (int) _Data;
				}
				else
				{
					return 0;
				}
			}
		}

	}
}
