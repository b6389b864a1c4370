/*
 * One data share entry: four settable strings that can be compared with other entries through
 * IEquatable.
 */
using System;

namespace Dorrezo.Fxr.Foundation.DataShare
{
	public interface IDataShareInfo : IEquatable<IDataShareInfo>
	{
		string Id { get; set; }
		string MaxChars { get; set; }
		string ReplacementValue { get; set; }
		string AlternativeValue { get; set; }
	}
}
