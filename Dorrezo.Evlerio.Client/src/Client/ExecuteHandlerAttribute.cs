/*
 * Tags a method with a non-empty key, and allows one such tag per method.
 */
using System;

namespace Dorrezo.Evlerio.Client.DocumentView
{
	[AttributeUsage(AttributeTargets.Method, AllowMultiple=false)]
	public sealed class ExecuteHandlerAttribute : System.Attribute
	{
		string _Key;

		public ExecuteHandlerAttribute(string key)
		{
			// Empty keys are rejected as well, though they are reported as ArgumentNullException.
			if (String.IsNullOrEmpty(key))
				throw new System.ArgumentNullException("key");
			
			_Key = key;
		}

		public string Key
		{
			get { return _Key; }
		}
	}
}
