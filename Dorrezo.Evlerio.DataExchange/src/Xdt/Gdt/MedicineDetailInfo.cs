
namespace Dorrezo.Evlerio.DataExchange.Xdt.Gdt
{
	/// <summary>
	/// Medicine Detail Information
	/// </summary>
	public class MedicineDetailInfo
	{		
		/// <summary>
		/// All five values are kept as raw strings with no parsing or validation, so null, empty or
		/// badly formed values are stored as given. The PZN and the factor are not checked for
		/// digits or range here.
		/// </summary>
		private string _PZN;
		private string _Name;
		private string _Faktor;
		private string _TakingPlan;//"Einnahmeinformation"
		private string _AutIdem;//Substitutionsverbottext

		/// <summary>
		/// the constructor of MedicineDetailInfo
		/// </summary>
		public MedicineDetailInfo()
		{
		}

		/// <summary>
		/// the constructor of MedicineDetailInfo
		/// </summary>
		/// <param name="pzn">pzn</param>
		/// <param name="name">name</param>
		/// <param name="faktor">faktor</param>
		/// <param name="takingPlan">takingPlan</param>
		/// <param name="autIdem">autIdem</param>
		public MedicineDetailInfo(string pzn, string name,string faktor,string takingPlan, string autIdem)
		{
			// The constructor assigns the arguments without checks, so null arguments leave the
			// matching properties null. The parameterless constructor leaves every field null.
			_PZN = pzn;
			_Name = name;
			_Faktor = faktor;
			_TakingPlan = takingPlan;
			_AutIdem = autIdem;
		}

		/// <summary>
		/// autIdem
		/// </summary>
		public string AutIdem
		{
			// Setters accept any value, including null, and nothing here keeps the five fields
			// consistent with each other.
			set{ _AutIdem = value;}
			get{ return _AutIdem; }
		} 
	
		/// <summary>
		/// taking plan
		/// </summary>
		public string TakingPlan
		{
			set{ _TakingPlan = value;}
			get{ return _TakingPlan; }
		} 
	
		/// <summary>
		/// faktor
		/// </summary>
		public string Faktor
		{
			set{ _Faktor = value;}
			get{ return _Faktor; }
		} 	

		/// <summary>
		/// name
		/// </summary>
		public string Name
		{
			set{ _Name = value;}
			get{ return _Name; }
		} 
	
		/// <summary>
		/// PZN
		/// </summary>
		public string PZN
		{
			set{ _PZN = value;}
			get{ return _PZN; }
		} 
	}
}
