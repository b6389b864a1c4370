using System;

namespace Dorrezo.Fxr.Foundation
{
	/// <summary>
	/// Used to represent a parameters for an operation.
	/// </summary>
	[Serializable]
	public sealed class OperationParameters : KeyedDataContainer
	{
		/// <summary>
		/// Creates an empty instance.
		/// </summary>
		public static OperationParameters Empty
		{
			get
			{
				// Each call returns a new instance, so callers never share a mutable empty
				// container.
				return new OperationParameters();
			}
		}
	}	
}
