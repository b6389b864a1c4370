namespace Dorrezo.Evlerio.DataExchange.Xdt.Enums
{
		/// <summary>
		/// Defines how to deal with unknown fields (XDT definied).
		/// </summary>
		internal enum UnknownFieldAction
		{
			/// <summary>
			/// Put the field as a comment to the current package
			/// </summary>
			Cat = 1,
			/// <summary>
			/// Ignore the field completly
			/// </summary>
			Ignore = 2
		}
}
