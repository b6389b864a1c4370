namespace Dorrezo.Evlerio.Beo.Communication
{
	/// <summary>
	/// the card handle helps to map the card to the patient when terminals are used.
	/// It can not be used to build a unique instance of a card since a card could be used in multiple card terminals at a time.
	/// </summary>
	public class CardHandle
	{
		public CardHandle()
		{
		}
		/// <summary>
		/// The terminal workplace through which the card was read.
		/// </summary>
		private WorkplaceSetting _Workplace;
		public WorkplaceSetting Workplace 
		{
			get { return _Workplace; }
			set { _Workplace = value; }
		}
		private string _PatientInsurantId;
		/// <summary>
		/// "versichertenid" of the patient at the time the card was read
		/// </summary>
		public string PatientInsurantId 
		{
			get { return _PatientInsurantId; }
			set { _PatientInsurantId = value; }
		}
		private string _PatientInsurerId;
		/// <summary>
		/// vkknr of the patient at the time the card was read
		/// </summary>
		public string PatientInsurerId 
		{
			get { return _PatientInsurerId; }
			set { _PatientInsurerId = value; }
		}
		private string _CardInsurantId;
		/// <summary>
		/// "versichertenid" of the card held
		/// </summary>
		public string CardInsurantId 
		{
			get { return _CardInsurantId; }
			set { _CardInsurantId = value; }
		}
		private string _CardInsurerId;
		/// <summary>
		/// vkknr of the card held
		/// </summary>
		public string CardInsurerId 
		{
			get { return _CardInsurerId; }
			set { _CardInsurerId = value; }
		}

		
	}
}
