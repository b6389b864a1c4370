using System;

namespace Dorrezo.Evlerio.Beo.Communication
{
	/// <summary>
	/// an instance of workplace keeps the set of informations needed to access a configured workplace component 
	/// </summary>
	[Serializable]
	public class WorkplaceSetting
	{
		#region ctors ***************************
		public WorkplaceSetting(){}
		#endregion

		#region properties **********************
		private string _ConnectorProtocol;
		public string ConnectorProtocol 
		{
			get { return _ConnectorProtocol; }
			set { _ConnectorProtocol = value; }
		}
		private string _ConnectorHostname;
		public string ConnectorHostname 
		{
			get { return _ConnectorHostname; }
			set { _ConnectorHostname = value; }
		}
		private string _ConnectorType;
		public string ConnectorType 
		{
			get { return _ConnectorType; }
			set { _ConnectorType = value; }
		}
		private string _WorkplaceID;
		public string WorkplaceID 
		{
			get { return _WorkplaceID; }
			set { _WorkplaceID = value; }
		}
		private string _TrustedViewerUrl;
		public string TrustedViewerUrl 
		{
			get { return _TrustedViewerUrl; }
			set { _TrustedViewerUrl = value; }
		}
		/// <summary>
		/// Synchronous by default.
		/// </summary>
		private bool _Asynchronous = false;
		public bool Asynchronous 
		{
			get { return _Asynchronous; }
			set { _Asynchronous = value; }
		}
        /// <summary>
        /// Flag indicates using the current smart card mockup service instead - only for workplace debug configuration
        /// </summary>
        private bool _UseMockupService = false;
        public bool UseMockupService
        {
            get { return _UseMockupService; }
            set { _UseMockupService = value; }
        }
        /// <summary>
        /// Physical path to current smart card mockup service - only for workplace debug configuration
        /// </summary>
        private string _MockupServicePath;
        public string MockupServicePath
        {
            get { return _MockupServicePath; }
            set { _MockupServicePath = value; }
        }
		#endregion
	}
}
