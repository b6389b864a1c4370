namespace Dorrezo.Communication.LifeSensor.Mex.Impl
{
	using System.Diagnostics.CodeAnalysis;
	using System.Web.Services;
	using System.Web.Services.Protocols;
	using System.Xml.Serialization;
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
	public delegate void UpLoadFileToLifeSensorRecordCompletedEventHandler(object sender, UpLoadFileToLifeSensorRecordCompletedEventArgs e);
}
