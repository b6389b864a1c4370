/*
 * Bundles the results of validating a KT master record: an IK check result, a date range result
 * for the billing area, and a bool for KVGeltungsbereich. It holds no logic, and callers fill each
 * part through its property.
 */
using System.Data.SqlClient;

#region Dorrezo Namespaces
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo;
#endregion

namespace Dorrezo.Evlerio.Beo.KT
{
	public class KTStammsatzValidationResult
	{
		#region private Felder der Klasse
		
		/// <summary>
		/// Both object results are null until they are assigned, because the constructor sets
		/// nothing.
		/// </summary>
		private KTIkValidationResult _KTIkValidationResult;
		private DateRangeValidationResult _KTAbrechnungsbereichValidationResult;
		/// <summary>
		/// Reads false after construction until a caller sets it.
		/// </summary>
		private bool	_KVGeltungsbereichValidationResult;
		#endregion
		#region public properties

		public KTIkValidationResult KTIkValidationResult
		{
			get {return _KTIkValidationResult;}
			set {_KTIkValidationResult = value;}
		}

		public DateRangeValidationResult KTAbrechnungsbereichValidationResult
		{
			get {return _KTAbrechnungsbereichValidationResult;}
			set {_KTAbrechnungsbereichValidationResult = value;}
		}

		public bool KVGeltungsbereichValidationResult
		{
			get {return _KVGeltungsbereichValidationResult;}
			set {_KVGeltungsbereichValidationResult = value;}
		}
		#endregion
		#region c´tors
		/// <summary>
		/// Standard-c´tor; erzeugt die BO 'KTStammsatzValidationResult'.
		/// </summary>
		public KTStammsatzValidationResult()
		{
		}

		#endregion
	}
}
