namespace Dorrezo.Evlerio.DataExchange.Xdt.Enums
{
		/// <summary>
		/// Enum that descripes the diffrent types of fields
		/// </summary>
		public enum FieldType
		{
			/// <summary>
			/// A normal field
			/// </summary>
			Normal,
			/// <summary>
			/// A field that start with X
			/// </summary>
			Custom
		}
}
