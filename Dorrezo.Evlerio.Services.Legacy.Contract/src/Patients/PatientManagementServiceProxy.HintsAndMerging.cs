/*
 * Client-side SOAP calls for patient flags, patient hints, X-ray book entries, BVBLHM
 * prescriptions and the merge operations on patients, Scheine and KVKs. Every operation follows
 * the same three-part pattern. A blocking method packs its arguments into an object array, sends
 * them through the inherited Invoke under the operation's name, and casts the first result back. A
 * pair of Async overloads lazily creates a SendOrPostCallback, caches it in a per-operation field
 * and starts InvokeAsync. A private handler then rewraps the InvokeCompletedEventArgs into the
 * operation's event args and raises its Completed event, but only when a handler is attached.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Services;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Patients {
	#region Services
	/// Der DORREZO-Webservice für das Patientenmodul.
	public partial class PatientManagementServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, System.ComponentModel.IComponent, System.IDisposable, IPatientManagementService {
		
		/// <remarks/>
		public void PatientFlagDeleteAsync(long patientFlagId, string name) {
			// Forwards a null userState, so the PatientFlagDeleteCompleted event reports a null
			// UserState and gives no way to tell overlapping calls apart.
			this.PatientFlagDeleteAsync(patientFlagId, name, null);
		}
		
		/// <remarks/>
		public void PatientFlagDeleteAsync(long patientFlagId, string name, object userState) {
			// The callback is created once per proxy instance and kept in the field, so repeated
			// calls reuse the same delegate instead of allocating a new one each time.
			if ((this.PatientFlagDeleteOperationCompleted == null)) {
				this.PatientFlagDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPatientFlagDeleteOperationCompleted);
			}
			// The operation name selects which call is made, and the values are matched to its
			// parameters by position, so patientFlagId must stay ahead of name in this array.
			this.InvokeAsync("PatientFlagDelete", new object[] {
                            patientFlagId,
                            name}, this.PatientFlagDeleteOperationCompleted, userState);
		}
		
		/// <summary>
		/// Receives the completion object that InvokeAsync passes back; it is cast to
		/// InvokeCompletedEventArgs, so any other argument type would throw InvalidCastException
		/// here.
		/// </summary>
		private void OnPatientFlagDeleteOperationCompleted(object arg) {
			// When nobody subscribes, the completion is discarded, including any Error it carries,
			// so failures of a fire-and-forget call go unnoticed.
			if ((this.PatientFlagDeleteCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The plain AsyncCompletedEventArgs is used because this delete operation returns
				// no value; Error, Cancelled and UserState are copied across unchanged.
				this.PatientFlagDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		#region PatientHint
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PatientHintToDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Dorrezo.Evlerio.Beo.PatientManagement.PatientHint PatientHintToDB(Dorrezo.Evlerio.Beo.PatientManagement.PatientHint patientHint) {
			// Blocks until the reply arrives; the hint travels as the single element of the
			// argument array, wrapped under the operation name in the shared request namespace.
			object[] results = this.Invoke("PatientHintToDB", new object[] {
						patientHint});
			// The wrapped literal response yields one value, so slot 0 holds the hint as the
			// server returned it, deserialized into a new object rather than the instance that was
			// passed in.
			return ((Dorrezo.Evlerio.Beo.PatientManagement.PatientHint)(results[0]));
		}
		
		/// <remarks/>
		public void PatientHintToDBAsync(Dorrezo.Evlerio.Beo.PatientManagement.PatientHint patientHint) {
			this.PatientHintToDBAsync(patientHint, null);
		}
		
		/// <remarks/>
		public void PatientHintToDBAsync(Dorrezo.Evlerio.Beo.PatientManagement.PatientHint patientHint, object userState) {
			// The first async call on this proxy builds the callback; each later call for
			// PatientHintToDB reuses it.
			if ((this.PatientHintToDBOperationCompleted == null)) {
				this.PatientHintToDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPatientHintToDBOperationCompleted);
			}
			// These async overloads carry no SOAP attribute and depend on the attributed
			// PatientHintToDB method through this string, so renaming that method without updating
			// the string would break the asynchronous path.
			this.InvokeAsync("PatientHintToDB", new object[] {
                            patientHint}, this.PatientHintToDBOperationCompleted, userState);
		}
		
		/// <summary>
		/// Marshals the async outcome into the typed PatientHintToDBCompletedEventArgs for
		/// subscribers.
		/// </summary>
		private void OnPatientHintToDBOperationCompleted(object arg) {
			if ((this.PatientHintToDBCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The raw Results array is handed to the typed event args, which expose the saved
				// hint; when Error is set, that array does not carry a usable hint.
				this.PatientHintToDBCompleted(this, new PatientHintToDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PatientHintFromDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Dorrezo.Evlerio.Beo.PatientManagement.PatientHint PatientHintFromDB(long id) {
			// The long id is boxed into the argument array and serialized as the single request
			// parameter.
			object[] results = this.Invoke("PatientHintFromDB", new object[] {
						id});
			// The record returned for the id is read from slot 0 of the results and cast back to
			// PatientHint.
			return ((Dorrezo.Evlerio.Beo.PatientManagement.PatientHint)(results[0]));
		}
		
		/// <remarks/>
		public void PatientHintFromDBAsync(long id) {
			// Convenience overload with a null userState; it behaves exactly like the
			// three-argument form otherwise.
			this.PatientHintFromDBAsync(id, null);
		}
		
		/// <remarks/>
		public void PatientHintFromDBAsync(long id, object userState) {
			if ((this.PatientHintFromDBOperationCompleted == null)) {
				// The lazy setup mirrors the other operations, with one cached callback per
				// operation name.
				this.PatientHintFromDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPatientHintFromDBOperationCompleted);
			}
			// The id is the only argument; its position in the array must match the single
			// parameter of PatientHintFromDB.
			this.InvokeAsync("PatientHintFromDB", new object[] {
                            id}, this.PatientHintFromDBOperationCompleted, userState);
		}
		
		private void OnPatientHintFromDBOperationCompleted(object arg) {
			if ((this.PatientHintFromDBCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Subscribers receive the fetched hint through
				// PatientHintFromDBCompletedEventArgs, built from the same Results array the
				// blocking call would cast.
				this.PatientHintFromDBCompleted(this, new PatientHintFromDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PatientHintGetList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Dorrezo.Evlerio.Beo.PatientManagement.PatientHintResponse PatientHintGetList(Dorrezo.Evlerio.Beo.PatientManagement.PatientHintRequest r) {
			// The request object r is sent whole, and its contents decide which hints the server
			// lists.
			object[] results = this.Invoke("PatientHintGetList", new object[] {
						r});
			// The list comes back wrapped in a single PatientHintResponse object rather than as a
			// bare array, so slot 0 is cast to that response type.
			return ((Dorrezo.Evlerio.Beo.PatientManagement.PatientHintResponse)(results[0]));
		}
		
		/// <remarks/>
		public void PatientHintGetListAsync(Dorrezo.Evlerio.Beo.PatientManagement.PatientHintRequest r) {
			this.PatientHintGetListAsync(r, null);
		}
		
		/// <remarks/>
		public void PatientHintGetListAsync(Dorrezo.Evlerio.Beo.PatientManagement.PatientHintRequest r, object userState) {
			// The callback field is specific to PatientHintGetList, so completions of different
			// operations never share a handler.
			if ((this.PatientHintGetListOperationCompleted == null)) {
				this.PatientHintGetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPatientHintGetListOperationCompleted);
			}
			// The request is passed by reference into the argument array, so changing r after this
			// call but before it is serialized may affect what is sent.
			this.InvokeAsync("PatientHintGetList", new object[] {
                            r}, this.PatientHintGetListOperationCompleted, userState);
		}
		
		private void OnPatientHintGetListOperationCompleted(object arg) {
			if ((this.PatientHintGetListCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The response is delivered through PatientHintGetListCompletedEventArgs built
				// from the raw results.
				this.PatientHintGetListCompleted(this, new PatientHintGetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PatientHintDelete", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void PatientHintDelete(long id) {
			// There is no return value to cast; a server fault surfaces as an exception thrown by
			// Invoke on the calling thread.
			object[] results = this.Invoke("PatientHintDelete", new object[] {
						id});
		}
		
		/// <remarks/>
		public void PatientHintDeleteAsync(long id) {
			this.PatientHintDeleteAsync(id, null);
		}
		
		/// <remarks/>
		public void PatientHintDeleteAsync(long id, object userState) {
			// Same lazy, cached callback setup as every other operation in this class.
			if ((this.PatientHintDeleteOperationCompleted == null)) {
				this.PatientHintDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPatientHintDeleteOperationCompleted);
			}
			// Starts the delete without blocking; completion is reported only through
			// PatientHintDeleteCompleted.
			this.InvokeAsync("PatientHintDelete", new object[] {
                            id}, this.PatientHintDeleteOperationCompleted, userState);
		}
		
		private void OnPatientHintDeleteOperationCompleted(object arg) {
			if ((this.PatientHintDeleteCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// No Results are forwarded because the delete returns nothing; subscribers can
				// only inspect Error and Cancelled to learn whether it succeeded.
				this.PatientHintDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		#endregion PatientHint
		#region XRayBookEntry
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/XRayBookEntryToDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Dorrezo.Evlerio.Beo.PatientManagement.XRayBookEntry XRayBookEntryToDB(Dorrezo.Evlerio.Beo.PatientManagement.XRayBookEntry v) {
			// Saves an X-ray book entry v and returns the stored entry taken from slot 0 of the
			// response.
			object[] results = this.Invoke("XRayBookEntryToDB", new object[] {
						v});
			return ((Dorrezo.Evlerio.Beo.PatientManagement.XRayBookEntry)(results[0]));
		}
		
		/// <remarks/>
		public void XRayBookEntryToDBAsync(Dorrezo.Evlerio.Beo.PatientManagement.XRayBookEntry v) {
			// Delegates with a null userState.
			this.XRayBookEntryToDBAsync(v, null);
		}
		
		/// <remarks/>
		public void XRayBookEntryToDBAsync(Dorrezo.Evlerio.Beo.PatientManagement.XRayBookEntry v, object userState) {
			if ((this.XRayBookEntryToDBOperationCompleted == null)) {
				this.XRayBookEntryToDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnXRayBookEntryToDBOperationCompleted);
			}
			// Uses the same operation name as the attributed blocking method, which provides the
			// SOAP action and namespaces for this asynchronous call.
			this.InvokeAsync("XRayBookEntryToDB", new object[] {
                            v}, this.XRayBookEntryToDBOperationCompleted, userState);
		}
		
		private void OnXRayBookEntryToDBOperationCompleted(object arg) {
			if ((this.XRayBookEntryToDBCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Passes the raw Results to XRayBookEntryToDBCompletedEventArgs, which exposes the
				// saved entry.
				this.XRayBookEntryToDBCompleted(this, new XRayBookEntryToDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/XRayBookEntryFromDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Dorrezo.Evlerio.Beo.PatientManagement.XRayBookEntry XRayBookEntryFromDB(long id) {
			// Loads one X-ray book entry by its long id through the blocking Invoke path.
			object[] results = this.Invoke("XRayBookEntryFromDB", new object[] {
						id});
			return ((Dorrezo.Evlerio.Beo.PatientManagement.XRayBookEntry)(results[0]));
		}
		
		/// <remarks/>
		public void XRayBookEntryFromDBAsync(long id) {
			this.XRayBookEntryFromDBAsync(id, null);
		}
		
		/// <remarks/>
		public void XRayBookEntryFromDBAsync(long id, object userState) {
			// Builds the callback for XRayBookEntryFromDB only on the first asynchronous request.
			if ((this.XRayBookEntryFromDBOperationCompleted == null)) {
				this.XRayBookEntryFromDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnXRayBookEntryFromDBOperationCompleted);
			}
			this.InvokeAsync("XRayBookEntryFromDB", new object[] {
                            id}, this.XRayBookEntryFromDBOperationCompleted, userState);
		}
		
		private void OnXRayBookEntryFromDBOperationCompleted(object arg) {
			if ((this.XRayBookEntryFromDBCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The fetched entry reaches subscribers through
				// XRayBookEntryFromDBCompletedEventArgs.
				this.XRayBookEntryFromDBCompleted(this, new XRayBookEntryFromDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/XRayBookEntryGetList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Dorrezo.Evlerio.Beo.PatientManagement.XRayBookEntryResponse XRayBookEntryGetList(Dorrezo.Evlerio.Beo.PatientManagement.XRayBookEntryRequest r) {
			// Sends the request object r and expects a single XRayBookEntryResponse wrapper back
			// in slot 0.
			object[] results = this.Invoke("XRayBookEntryGetList", new object[] {
						r});
			return ((Dorrezo.Evlerio.Beo.PatientManagement.XRayBookEntryResponse)(results[0]));
		}
		
		/// <remarks/>
		public void XRayBookEntryGetListAsync(Dorrezo.Evlerio.Beo.PatientManagement.XRayBookEntryRequest r) {
			this.XRayBookEntryGetListAsync(r, null);
		}
		
		/// <remarks/>
		public void XRayBookEntryGetListAsync(Dorrezo.Evlerio.Beo.PatientManagement.XRayBookEntryRequest r, object userState) {
			if ((this.XRayBookEntryGetListOperationCompleted == null)) {
				this.XRayBookEntryGetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnXRayBookEntryGetListOperationCompleted);
			}
			// Starts the list query; userState is passed through untouched and returns in the
			// event args, letting callers match replies to requests.
			this.InvokeAsync("XRayBookEntryGetList", new object[] {
                            r}, this.XRayBookEntryGetListOperationCompleted, userState);
		}
		
		private void OnXRayBookEntryGetListOperationCompleted(object arg) {
			if ((this.XRayBookEntryGetListCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Raised only if a handler is attached, with the list response carried in
				// XRayBookEntryGetListCompletedEventArgs.
				this.XRayBookEntryGetListCompleted(this, new XRayBookEntryGetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/XRayBookEntryDelete", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void XRayBookEntryDelete(long id) {
			// Deletes by id and returns nothing; any failure comes back as an exception from
			// Invoke.
			object[] results = this.Invoke("XRayBookEntryDelete", new object[] {
						id});
		}
		
		/// <remarks/>
		public void XRayBookEntryDeleteAsync(long id) {
			this.XRayBookEntryDeleteAsync(id, null);
		}
		
		/// <remarks/>
		public void XRayBookEntryDeleteAsync(long id, object userState) {
			if ((this.XRayBookEntryDeleteOperationCompleted == null)) {
				this.XRayBookEntryDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnXRayBookEntryDeleteOperationCompleted);
			}
			// Asynchronous delete; the outcome is visible only through Error and Cancelled on
			// XRayBookEntryDeleteCompleted.
			this.InvokeAsync("XRayBookEntryDelete", new object[] {
                            id}, this.XRayBookEntryDeleteOperationCompleted, userState);
		}
		
		private void OnXRayBookEntryDeleteOperationCompleted(object arg) {
			if ((this.XRayBookEntryDeleteCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Uses the plain AsyncCompletedEventArgs since there are no results to expose.
				this.XRayBookEntryDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		#endregion XRayBookEntry
		#region BVBLHMPrescription
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/BVBLHMPrescriptionToDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Dorrezo.Evlerio.Beo.PatientManagement.BVBLHMPrescription BVBLHMPrescriptionToDB(Dorrezo.Evlerio.Beo.PatientManagement.BVBLHMPrescription v) {
			// Stores the prescription v and returns the BVBLHMPrescription from slot 0 of the
			// response.
			object[] results = this.Invoke("BVBLHMPrescriptionToDB", new object[] {
						v});
			return ((Dorrezo.Evlerio.Beo.PatientManagement.BVBLHMPrescription)(results[0]));
		}
		
		/// <remarks/>
		public void BVBLHMPrescriptionToDBAsync(Dorrezo.Evlerio.Beo.PatientManagement.BVBLHMPrescription v) {
			this.BVBLHMPrescriptionToDBAsync(v, null);
		}
		
		/// <remarks/>
		public void BVBLHMPrescriptionToDBAsync(Dorrezo.Evlerio.Beo.PatientManagement.BVBLHMPrescription v, object userState) {
			if ((this.BVBLHMPrescriptionToDBOperationCompleted == null)) {
				this.BVBLHMPrescriptionToDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBVBLHMPrescriptionToDBOperationCompleted);
			}
			// The single argument v is sent under the BVBLHMPrescriptionToDB name, which must
			// match the attributed blocking method.
			this.InvokeAsync("BVBLHMPrescriptionToDB", new object[] {
                            v}, this.BVBLHMPrescriptionToDBOperationCompleted, userState);
		}
		
		private void OnBVBLHMPrescriptionToDBOperationCompleted(object arg) {
			if ((this.BVBLHMPrescriptionToDBCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The saved prescription is exposed to subscribers through
				// BVBLHMPrescriptionToDBCompletedEventArgs.
				this.BVBLHMPrescriptionToDBCompleted(this, new BVBLHMPrescriptionToDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/BVBLHMPrescriptionFromDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Dorrezo.Evlerio.Beo.PatientManagement.BVBLHMPrescription BVBLHMPrescriptionFromDB(long id) {
			// Fetches one prescription by id; the cast to BVBLHMPrescription fails with
			// InvalidCastException if the first result has another type.
			object[] results = this.Invoke("BVBLHMPrescriptionFromDB", new object[] {
						id});
			return ((Dorrezo.Evlerio.Beo.PatientManagement.BVBLHMPrescription)(results[0]));
		}
		
		/// <remarks/>
		public void BVBLHMPrescriptionFromDBAsync(long id) {
			this.BVBLHMPrescriptionFromDBAsync(id, null);
		}
		
		/// <remarks/>
		public void BVBLHMPrescriptionFromDBAsync(long id, object userState) {
			if ((this.BVBLHMPrescriptionFromDBOperationCompleted == null)) {
				this.BVBLHMPrescriptionFromDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBVBLHMPrescriptionFromDBOperationCompleted);
			}
			// Starts the asynchronous fetch with the cached callback and the caller's userState.
			this.InvokeAsync("BVBLHMPrescriptionFromDB", new object[] {
                            id}, this.BVBLHMPrescriptionFromDBOperationCompleted, userState);
		}
		
		private void OnBVBLHMPrescriptionFromDBOperationCompleted(object arg) {
			if ((this.BVBLHMPrescriptionFromDBCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Wraps the results in BVBLHMPrescriptionFromDBCompletedEventArgs for subscribers
				// of BVBLHMPrescriptionFromDBCompleted.
				this.BVBLHMPrescriptionFromDBCompleted(this, new BVBLHMPrescriptionFromDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/BVBLHMPrescriptionGetList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Dorrezo.Evlerio.Beo.PatientManagement.BVBLHMPrescriptionResponse BVBLHMPrescriptionGetList(Dorrezo.Evlerio.Beo.PatientManagement.BVBLHMPrescriptionRequest r) {
			// Sends the request object r and casts the single wrapped reply to
			// BVBLHMPrescriptionResponse.
			object[] results = this.Invoke("BVBLHMPrescriptionGetList", new object[] {
						r});
			return ((Dorrezo.Evlerio.Beo.PatientManagement.BVBLHMPrescriptionResponse)(results[0]));
		}
		
		/// <remarks/>
		public void BVBLHMPrescriptionGetListAsync(Dorrezo.Evlerio.Beo.PatientManagement.BVBLHMPrescriptionRequest r) {
			this.BVBLHMPrescriptionGetListAsync(r, null);
		}
		
		/// <remarks/>
		public void BVBLHMPrescriptionGetListAsync(Dorrezo.Evlerio.Beo.PatientManagement.BVBLHMPrescriptionRequest r, object userState) {
			if ((this.BVBLHMPrescriptionGetListOperationCompleted == null)) {
				this.BVBLHMPrescriptionGetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBVBLHMPrescriptionGetListOperationCompleted);
			}
			// Asynchronous form of the list call; the request r is the only value in the argument
			// array.
			this.InvokeAsync("BVBLHMPrescriptionGetList", new object[] {
                            r}, this.BVBLHMPrescriptionGetListOperationCompleted, userState);
		}
		
		private void OnBVBLHMPrescriptionGetListOperationCompleted(object arg) {
			if ((this.BVBLHMPrescriptionGetListCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The list reply is delivered through BVBLHMPrescriptionGetListCompletedEventArgs.
				this.BVBLHMPrescriptionGetListCompleted(this, new BVBLHMPrescriptionGetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/BVBLHMPrescriptionDelete", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void BVBLHMPrescriptionDelete(long id) {
			// Deletes the prescription with the given id; there is no result to read.
			object[] results = this.Invoke("BVBLHMPrescriptionDelete", new object[] {
						id});
		}
		
		/// <remarks/>
		public void BVBLHMPrescriptionDeleteAsync(long id) {
			this.BVBLHMPrescriptionDeleteAsync(id, null);
		}
		
		/// <remarks/>
		public void BVBLHMPrescriptionDeleteAsync(long id, object userState) {
			if ((this.BVBLHMPrescriptionDeleteOperationCompleted == null)) {
				this.BVBLHMPrescriptionDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBVBLHMPrescriptionDeleteOperationCompleted);
			}
			// Non-blocking delete whose completion arrives only through
			// BVBLHMPrescriptionDeleteCompleted.
			this.InvokeAsync("BVBLHMPrescriptionDelete", new object[] {
                            id}, this.BVBLHMPrescriptionDeleteOperationCompleted, userState);
		}
		
		private void OnBVBLHMPrescriptionDeleteOperationCompleted(object arg) {
			if ((this.BVBLHMPrescriptionDeleteCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Success or failure shows only through Error and Cancelled, since no Results are
				// passed on.
				this.BVBLHMPrescriptionDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		#endregion BVBLHMPrescription
		#region Merge
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/MergeSubtables", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Dorrezo.Evlerio.Beo.PatientManagement.Contacts.PatientMergeStatus MergeSubtables(long OldPatientId, long NewPatientId) {
			// The two ids are sent by position, old before new; swapping the arguments would swap
			// the roles the server assigns to each patient.
			object[] results = this.Invoke("MergeSubtables", new object[] {
						OldPatientId,
						NewPatientId});
			// The server reports the merge outcome as one PatientMergeStatus, read from slot 0.
			return ((Dorrezo.Evlerio.Beo.PatientManagement.Contacts.PatientMergeStatus)(results[0]));
		}
		
		/// <remarks/>
		public void MergeSubtablesAsync(long OldPatientId, long NewPatientId) {
			// Forwards both ids in the same order with a null userState.
			this.MergeSubtablesAsync(OldPatientId, NewPatientId, null);
		}
		
		/// <remarks/>
		public void MergeSubtablesAsync(long OldPatientId, long NewPatientId, object userState) {
			if ((this.MergeSubtablesOperationCompleted == null)) {
				this.MergeSubtablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMergeSubtablesOperationCompleted);
			}
			// The argument order here must match MergeSubtables, OldPatientId first and
			// NewPatientId second, or the ids would be swapped on the wire.
			this.InvokeAsync("MergeSubtables", new object[] {
                            OldPatientId,
                            NewPatientId}, this.MergeSubtablesOperationCompleted, userState);
		}
		
		private void OnMergeSubtablesOperationCompleted(object arg) {
			if ((this.MergeSubtablesCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The merge status reaches subscribers through MergeSubtablesCompletedEventArgs,
				// built from the raw results.
				this.MergeSubtablesCompleted(this, new MergeSubtablesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/MergeScheine", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Dorrezo.Evlerio.Beo.PatientManagement.Contacts.PatientMergeStatus MergeScheine(long OldScheinId, long NewScheinId) {
			// Merges two Scheine identified by their long ids, old first, and returns a
			// PatientMergeStatus in the same way as the patient merges.
			object[] results = this.Invoke("MergeScheine", new object[] {
						OldScheinId,
						NewScheinId});
			return ((Dorrezo.Evlerio.Beo.PatientManagement.Contacts.PatientMergeStatus)(results[0]));
		}
		
		/// <remarks/>
		public void MergeScheineAsync(long OldScheinId, long NewScheinId) {
			this.MergeScheineAsync(OldScheinId, NewScheinId, null);
		}
		
		/// <remarks/>
		public void MergeScheineAsync(long OldScheinId, long NewScheinId, object userState) {
			if ((this.MergeScheineOperationCompleted == null)) {
				this.MergeScheineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMergeScheineOperationCompleted);
			}
			// The argument order is again old before new and must match the blocking MergeScheine
			// signature.
			this.InvokeAsync("MergeScheine", new object[] {
                            OldScheinId,
                            NewScheinId}, this.MergeScheineOperationCompleted, userState);
		}
		
		private void OnMergeScheineOperationCompleted(object arg) {
			if ((this.MergeScheineCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Raised only with a subscriber attached; the status is carried in
				// MergeScheineCompletedEventArgs.
				this.MergeScheineCompleted(this, new MergeScheineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/MergePatientTable", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Dorrezo.Evlerio.Beo.PatientManagement.Contacts.PatientMergeStatus MergePatientTable(long OldPatientId, long NewPatientId) {
			// Same old-then-new contract as MergeSubtables, but under the MergePatientTable
			// operation name.
			object[] results = this.Invoke("MergePatientTable", new object[] {
						OldPatientId,
						NewPatientId});
			return ((Dorrezo.Evlerio.Beo.PatientManagement.Contacts.PatientMergeStatus)(results[0]));
		}
		
		/// <remarks/>
		public void MergePatientTableAsync(long OldPatientId, long NewPatientId) {
			this.MergePatientTableAsync(OldPatientId, NewPatientId, null);
		}
		
		/// <remarks/>
		public void MergePatientTableAsync(long OldPatientId, long NewPatientId, object userState) {
			if ((this.MergePatientTableOperationCompleted == null)) {
				this.MergePatientTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMergePatientTableOperationCompleted);
			}
			// Asynchronous counterpart that sends the pair in the same order with the caller's
			// userState.
			this.InvokeAsync("MergePatientTable", new object[] {
                            OldPatientId,
                            NewPatientId}, this.MergePatientTableOperationCompleted, userState);
		}
		
		private void OnMergePatientTableOperationCompleted(object arg) {
			if ((this.MergePatientTableCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Delivers the merge status through MergePatientTableCompletedEventArgs.
				this.MergePatientTableCompleted(this, new MergePatientTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/MergeKVKsSameIK", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Dorrezo.Evlerio.Beo.PatientManagement.Contacts.PatientMergeStatus MergeKVKsSameIK(long OldKVKId, long NewKVKId, System.Nullable<System.DateTime> ValidUntilDate) {
			// ValidUntilDate is a nullable DateTime; boxing it gives a null array element when it
			// has no value and a boxed DateTime otherwise. For example, passing null sends the
			// three elements OldKVKId, NewKVKId and null.
			object[] results = this.Invoke("MergeKVKsSameIK", new object[] {
						OldKVKId,
						NewKVKId,
						ValidUntilDate});
			// The merge status for the two KVKs comes back in slot 0.
			return ((Dorrezo.Evlerio.Beo.PatientManagement.Contacts.PatientMergeStatus)(results[0]));
		}
		
		/// <remarks/>
		public void MergeKVKsSameIKAsync(long OldKVKId, long NewKVKId, System.Nullable<System.DateTime> ValidUntilDate) {
			this.MergeKVKsSameIKAsync(OldKVKId, NewKVKId, ValidUntilDate, null);
		}
		
		/// <remarks/>
		public void MergeKVKsSameIKAsync(long OldKVKId, long NewKVKId, System.Nullable<System.DateTime> ValidUntilDate, object userState) {
			if ((this.MergeKVKsSameIKOperationCompleted == null)) {
				this.MergeKVKsSameIKOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMergeKVKsSameIKOperationCompleted);
			}
			// The three values keep the same positional order as the blocking MergeKVKsSameIK
			// call, with the optional date last.
			this.InvokeAsync("MergeKVKsSameIK", new object[] {
                            OldKVKId,
                            NewKVKId,
                            ValidUntilDate}, this.MergeKVKsSameIKOperationCompleted, userState);
		}
		
		private void OnMergeKVKsSameIKOperationCompleted(object arg) {
			if ((this.MergeKVKsSameIKCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Subscribers receive the status through MergeKVKsSameIKCompletedEventArgs.
				this.MergeKVKsSameIKCompleted(this, new MergeKVKsSameIKCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/MergeKVKsDifferentIKs", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Dorrezo.Evlerio.Beo.PatientManagement.Contacts.PatientMergeStatus MergeKVKsDifferentIKs(long OldKVKId, long NewKVKId, System.Nullable<System.DateTime> BlockDate) {
			// Mirrors MergeKVKsSameIK but sends BlockDate as the third value; a null BlockDate is
			// boxed to a null array element.
			object[] results = this.Invoke("MergeKVKsDifferentIKs", new object[] {
						OldKVKId,
						NewKVKId,
						BlockDate});
			return ((Dorrezo.Evlerio.Beo.PatientManagement.Contacts.PatientMergeStatus)(results[0]));
		}
		
		/// <remarks/>
		public void MergeKVKsDifferentIKsAsync(long OldKVKId, long NewKVKId, System.Nullable<System.DateTime> BlockDate) {
			this.MergeKVKsDifferentIKsAsync(OldKVKId, NewKVKId, BlockDate, null);
		}
		
		/// <remarks/>
		public void MergeKVKsDifferentIKsAsync(long OldKVKId, long NewKVKId, System.Nullable<System.DateTime> BlockDate, object userState) {
			// The callback is created on first use and cached for later MergeKVKsDifferentIKs
			// calls.
			if ((this.MergeKVKsDifferentIKsOperationCompleted == null)) {
				this.MergeKVKsDifferentIKsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMergeKVKsDifferentIKsOperationCompleted);
			}
			// Sends the old and new KVK ids followed by the optional BlockDate, in the order the
			// blocking method declares them.
			this.InvokeAsync("MergeKVKsDifferentIKs", new object[] {
                            OldKVKId,
                            NewKVKId,
                            BlockDate}, this.MergeKVKsDifferentIKsOperationCompleted, userState);
		}
		#endregion Merge
	}
	#endregion Services
}
