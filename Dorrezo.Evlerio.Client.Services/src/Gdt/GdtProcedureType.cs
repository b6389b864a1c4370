using System;

namespace Dorrezo.Evlerio.Client.Services.Gdt
{
	/// <summary>
	/// Event arguments for the event: GdtProcedureType
	/// </summary>
	public class GdtProcedureType : IComparable<GdtProcedureType>
	{
		#region Private Members

		public enum LoadAttribute
		{
			isStatic = 0,
			isDynamic = 1
		};

		/// <summary>
		/// The form a ProcedureTypeConverter.TypeToString result takes.
		/// </summary>
		private string _IndentName;			/* i.e.: ALLG01 */
		private string _DisplayName;
		private string _Type;					/* i.e: KPL => Kopierpauschale */
		private bool _IsVisible;				/* should item be visible in treeview */
		private DateTime _ValidFrom;			/* i.e 2005-09-01 */
		private LoadAttribute _LoadAttribute;	/* when should item be loaded */
		private long _FunctionInvocationCount;		/* sorted by most invoked functions */

		#endregion

		#region Constructors

		public GdtProcedureType()
			: base()
		{
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// IdentName
		/// </summary>
		public string IdentName
		{
			get { return _IndentName; }
			set { _IndentName = value; }
		}

		/// <summary>
		/// DisplayName
		/// </summary>
		public string DisplayName
		{
			get { return _DisplayName; }
			set { _DisplayName = value; }
		}

		/// <summary>
		/// Type
		/// </summary>
		public string Type
		{
			get { return _Type; }
			set { _Type = value; }
		}

		/// <summary>
		/// IsVisible
		/// </summary>
		public bool IsVisible
		{
			get { return _IsVisible; }
			set { _IsVisible = value; }
		}

		/// <summary>
		/// Beim Start (statisch) oder beim Aufruf (dynamisch) laden?
		/// </summary>
		public LoadAttribute Load
		{
			get { return _LoadAttribute; }
			set { _LoadAttribute = value; }
		}

		/// <summary>
		/// Date from when on the GOÄ-Position is valid
		/// </summary>
		public DateTime ValidFrom
		{
			get { return _ValidFrom; }
			set { _ValidFrom = value; }
		}

		/// <summary>
		/// Summe der Funktionsaufrufe
		/// </summary>
		public long FunctionInvocationCount
		{
			get { return _FunctionInvocationCount; }
			set { _FunctionInvocationCount = value; }
		}

		#endregion

		#region Override

		/// <summary>
		/// Zwei GdtProcedureTypes sind gleich, wenn ihr IdentName gleich ist
		/// </summary>
		public override bool Equals(object obj)
		{
			// Equality compares IdentName only and requires the exact same runtime type.
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}
			GdtProcedureType other = (GdtProcedureType)obj;
			if (!object.Equals(IdentName, other.IdentName))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Hashes IdentName, so equal instances hash alike and hashed collections
		/// match them by IdentName.
		/// </summary>
		public override int GetHashCode()
		{
			return IdentName == null ? 0 : IdentName.GetHashCode();
		}

		/// <summary>
		/// Gibt das DisplayName als String-Repräsentanz
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// May return null when DisplayName is unset.
			return _DisplayName;
		}

		/// <summary>
		/// Wird verwendet um einen neuen GdtProcedureType in eine eingefügte
		/// DataListView zu sortieren
		/// </summary>
		/// <param name="other">GdtProcedureType definiert als Zweiter in DateTime.CompareTo</param>
		/// <returns>1 GdtProcedureType "ist kleiner" wird sonst ans Ende der Liste plaziert |
		/// 0 ist gleich | -1 ist größer</returns>
		public int CompareTo(GdtProcedureType other)
		{
			// Sorts by invocation count descending; when both counts are zero, by DisplayName
			// ascending. Counts 5 and 2 put the one with 5 first. Throws if other is null, or if
			// both counts are zero and DisplayName is null.
			int cmp;
			if ((other.FunctionInvocationCount == 0 &&
				FunctionInvocationCount == 0))
			{
				cmp = DisplayName.CompareTo(other.DisplayName);
			}
			else
			{
				cmp = other.FunctionInvocationCount.CompareTo(_FunctionInvocationCount);
			}
			return cmp;
		}
		#endregion
	}
}
