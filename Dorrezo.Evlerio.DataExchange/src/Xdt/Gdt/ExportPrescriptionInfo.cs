using System.Collections.Generic;

namespace Dorrezo.Evlerio.DataExchange.Xdt.Gdt
{
	/// <summary>
	/// Class holding all information for a prescription.
	/// </summary>
	public class ExportPrescriptionInfo
	{
		private List<MedicineDetailInfo> _DetailInfos;
		private string _PrescriptonType ;
		private string _FreeOfCharge ;
		private string _Noctu ;
		private string _Accidend; 
		private string _BVG;


		/// <summary>
		/// Constructor.
		/// </summary>
		public ExportPrescriptionInfo()
		{
			// The default constructor starts with an empty list, so the exporter can loop over it
			// safely.
			_DetailInfos = new List<MedicineDetailInfo>();
		}

		/// <summary>
		/// Complete constructor.
		/// </summary>
		/// <param name="detailInfos"></param>
		/// <param name="prescriptonType"></param>
		/// <param name="noctu"></param>
		/// <param name="freeOfCharge"></param>
		/// <param name="bvg"></param>
		/// <param name="accident"></param>
		public ExportPrescriptionInfo(List<MedicineDetailInfo> detailInfos,
			string prescriptonType,
			string noctu, 
			string freeOfCharge, 
			string bvg, 
			string accident) :this()
		{
			// The list is stored by reference, not copied. Passing null replaces the empty list
			// set by this(), and the exporter will then throw.
			_DetailInfos = detailInfos;
			_PrescriptonType = prescriptonType;
			_Noctu = noctu;
			_FreeOfCharge = freeOfCharge;
			_BVG = bvg;
			_Accidend = accident;

		}

		/// <summary>
		/// Kostentraeger.
		/// </summary>
		public string BVG
		{
			get { return _BVG; }
			set { _BVG = value; }
		}

		/// <summary>
		/// Noctu.
		/// </summary>
		public string Noctu
		{
			get { return _Noctu; }
			set { _Noctu = value; }
		}
		
		/// <summary>
		/// Accident.
		/// </summary>
		public string Accidend
		{
			get { return _Accidend; }
			set { _Accidend = value; }
		}

		/// <summary>
		/// Kennzeichen unnbehandelt.
		/// </summary>
		public string FreeOfCharge
		{
			get { return _FreeOfCharge; }
			set { _FreeOfCharge = value; }
		}

		/// <summary>
		/// E-Rezept.
		/// </summary>
		public string PrescriptonType
		{
			get { return _PrescriptonType; }
			set { _PrescriptonType = value; }
		}

		/// <summary>
		/// List of medication information.
		/// </summary>
		public List<MedicineDetailInfo> DetailInfos
		{
			get { return _DetailInfos; }
			set { _DetailInfos = value; }
		}
	}
}
