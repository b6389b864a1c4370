namespace Dorrezo.Communication.LifeSensor.Mex.Impl
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Web.Services;
	using System.Web.Services.Protocols;
	using System.Xml.Serialization;

	/// <summary>
	/// Client of the MedicalExchange web service (MxService.asmx), in the form the web-reference
	/// generator gives: the synchronous calls the record uses, the completed-event arguments of the
	/// asynchronous pattern. The address comes from the settings and can be replaced by
	/// MexConfiguration.WebServiceUrl.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[WebServiceBinding(Name = "MxServiceSoap", Namespace = "http://tempuri.org/")]
	public partial class MxService : SoapHttpClientProtocol
	{
		public MxService()
		{
			this.Url = global::Dorrezo.Communication.Properties.Settings.Default.Dorrezo_Communication_LifeSensor_Mex_Impl_MxService;
		}

		/// <remarks/>
		[SoapDocumentMethod("http://tempuri.org/GetFileFromLifeSensorRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public void GetFileFromLifeSensorRecord(string entryId, string userName, string password, string certificate, string recordId, [XmlElement(DataType = "base64Binary")] out byte[] data, out string responseDetails)
		{
			object[] results = this.Invoke("GetFileFromLifeSensorRecord", new object[] {
						entryId,
						userName,
						password,
						certificate,
						recordId});
			data = ((byte[])(results[0]));
			responseDetails = ((string)(results[1]));
		}

		/// <remarks/>
		[SoapDocumentMethod("http://tempuri.org/GetHealthRecordDocumentInfosFromLifeSensor", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public void GetHealthRecordDocumentInfosFromLifeSensor(string userName, string password, string certificate, string recordId, out DocumentInfo[] documentInfos, out string responseDetails)
		{
			object[] results = this.Invoke("GetHealthRecordDocumentInfosFromLifeSensor", new object[] {
						userName,
						password,
						certificate,
						recordId});
			documentInfos = ((DocumentInfo[])(results[0]));
			responseDetails = ((string)(results[1]));
		}

		/// <remarks/>
		[SoapDocumentMethod("http://tempuri.org/UpLoadFileToLifeSensorRecord", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public void UpLoadFileToLifeSensorRecord(string userName, string password, string certificate, [XmlElement(DataType = "base64Binary")] byte[] data, string type, string description, DateTime creationDate, string fileName, string note, string recordId, out string entryId, out string responseDetails)
		{
			object[] results = this.Invoke("UpLoadFileToLifeSensorRecord", new object[] {
						userName,
						password,
						certificate,
						data,
						type,
						description,
						creationDate,
						fileName,
						note,
						recordId});
			entryId = ((string)(results[0]));
			responseDetails = ((string)(results[1]));
		}
	}

	/// <summary>
	/// Document metadata as the MedicalExchange service returns it.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://tempuri.org/")]
	public partial class DocumentInfo
	{
		public string EntryId { get; set; }
		public string VersionId { get; set; }
		public DateTime CreationDate { get; set; }
		public string Description { get; set; }
		public string FileName { get; set; }
		public string Note { get; set; }
		public string Type { get; set; }
		public string TypeVersion { get; set; }
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class GetFileFromLifeSensorRecordCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal GetFileFromLifeSensorRecordCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public byte[] data
		{
			get
			{
				this.RaiseExceptionIfNecessary();
				return ((byte[])(this.results[0]));
			}
		}

		public string responseDetails
		{
			get
			{
				this.RaiseExceptionIfNecessary();
				return ((string)(this.results[1]));
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class GetHealthRecordDocumentInfosFromLifeSensorCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal GetHealthRecordDocumentInfosFromLifeSensorCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public DocumentInfo[] documentInfos
		{
			get
			{
				this.RaiseExceptionIfNecessary();
				return ((DocumentInfo[])(this.results[0]));
			}
		}

		public string responseDetails
		{
			get
			{
				this.RaiseExceptionIfNecessary();
				return ((string)(this.results[1]));
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class GetHealthRecordEntriesFromLifeSensorCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal GetHealthRecordEntriesFromLifeSensorCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public string responseDetails
		{
			get
			{
				this.RaiseExceptionIfNecessary();
				return ((string)(this.results[this.results.Length - 1]));
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class UpLoadFileToLifeSensorRecordCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal UpLoadFileToLifeSensorRecordCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public string entryId
		{
			get
			{
				this.RaiseExceptionIfNecessary();
				return ((string)(this.results[0]));
			}
		}

		public string responseDetails
		{
			get
			{
				this.RaiseExceptionIfNecessary();
				return ((string)(this.results[1]));
			}
		}
	}
}
