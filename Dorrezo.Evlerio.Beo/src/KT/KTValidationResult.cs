/*
 * Carries four separate check results and the IsIKSearch flag for one validation run. The class
 * computes nothing, and every part is set by callers through the properties.
 */
using System.Data.SqlClient;

#region Dorrezo Namespaces
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo;
#endregion

namespace Dorrezo.Evlerio.Beo.KT
{
	/// <summary>
	/// Diese Businessklasse enthält die Validierungsergebnisse für ein
	/// KT-Objekt.
	/// </summary>
	public class KTValidationResult
	{
		#region private Felder der Klasse
		
		/// <summary>
		/// The four result references stay null until assigned, so readers must handle null for any
		/// part that was never set.
		/// </summary>
		private KTKostentraegerValidationResult _KTKostentraegerValidationResult;
		private KTIkValidationResult _KTIkValidationResult; 
		private KTKvGeltungsbereichValidationResult _KTKvGeltungsbereichValidationResult;
		private KTAbrechnungsbereichValidationResult _KTAbrechnungsbereichValidationResult;
		/// <summary>
		/// The explicit false matches the bool default, so a new instance counts as no IK search
		/// until IsIKSearch is set.
		/// </summary>
		private bool _isIKSearch =  false;

		#endregion
		#region public properties

		/// <summary>
		/// kennzeichnet, dass innerhalb der KT-Validation 
		/// nach einem bestimmten IK gesucht wird.
		/// </summary>
		public bool IsIKSearch
		{
			get {return _isIKSearch;}
			set {_isIKSearch = value;}
		}

		public KTKostentraegerValidationResult KTKostentraegerValidationResult
		{
			get {return _KTKostentraegerValidationResult;}
			set {_KTKostentraegerValidationResult = value;}
		}

		public KTIkValidationResult KTIkValidationResult
		{
			get {return _KTIkValidationResult;}
			set {_KTIkValidationResult = value;}
		}

		public KTKvGeltungsbereichValidationResult KTKvGeltungsbereichValidationResult
		{
			get {return _KTKvGeltungsbereichValidationResult;}
			set {_KTKvGeltungsbereichValidationResult = value;}
		}

		public KTAbrechnungsbereichValidationResult KTAbrechnungsbereichValidationResult
		{
			get {return _KTAbrechnungsbereichValidationResult;}
			set {_KTAbrechnungsbereichValidationResult = value;}
		}
		#endregion
		#region c´tors
		/// <summary>
		/// Standard-c´tor; erzeugt die BO 'KTValidationResult'.
		/// </summary>
		public KTValidationResult()
		{
		}

		#endregion
	}
}
