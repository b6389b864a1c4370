using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Ops;
using static Dorrezo.Evlerio.Beo.Diagnoses.CustomBase;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses
{
	///<remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name = "OpsServiceBinding", Namespace="http://dorrezo.de/p4m")]
	[ToolboxItem(false)]
	public class OpsServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IOpsService, System.IDisposable
	{
		private System.Threading.SendOrPostCallback GetCustomOpsByCategoryIdOperationCompleted;

		private System.Threading.SendOrPostCallback GetTop10CustomOpsByUserOperationCompleted;

		private System.Threading.SendOrPostCallback GetOpsByKeyOperationCompleted;

		private System.Threading.SendOrPostCallback GetOpsByParentOpsOperationCompleted;

		private System.Threading.SendOrPostCallback SearchOpsByKeyOperationCompleted;

		private System.Threading.SendOrPostCallback SearchOpsByNameOperationCompleted;

		private System.Threading.SendOrPostCallback GetTop10OpsByUserOperationCompleted;

		private System.Threading.SendOrPostCallback LoadOpsCatalogOperationCompleted;

		private System.Threading.SendOrPostCallback GetAllOpsOfPatientOperationCompleted;

		private System.Threading.SendOrPostCallback SavePatientOpsAndPhrEntryOperationCompleted;

		private System.Threading.SendOrPostCallback EditPatientOpsAndPhrEntryOperationCompleted;

		private System.Threading.SendOrPostCallback DeletePatientOpsAndPhrEntryOperationCompleted;

		private System.Threading.SendOrPostCallback GetAllEmergencyOpsOfPatientOperationCompleted;

		private System.Threading.SendOrPostCallback ValidateOpsStringOperationCompleted;

		private System.Threading.SendOrPostCallback PatientOpsAlreadyExistsOperationCompleted;

		///<remarks/>
		public event GetCustomOpsByCategoryIdCompletedEventHandler GetCustomOpsByCategoryIdCompleted;

		///<remarks/>
		public event GetTop10CustomOpsByUserCompletedEventHandler GetTop10CustomOpsByUserCompleted;

		///<remarks/>
		public event GetOpsByKeyCompletedEventHandler GetOpsByKeyCompleted;

		///<remarks/>
		public event GetOpsByParentOpsCompletedEventHandler GetOpsByParentOpsCompleted;

		///<remarks/>
		public event SearchOpsByKeyCompletedEventHandler SearchOpsByKeyCompleted;

		///<remarks/>
		public event SearchOpsByNameCompletedEventHandler SearchOpsByNameCompleted;

		///<remarks/>
		public event GetTop10OpsByUserCompletedEventHandler GetTop10OpsByUserCompleted;

		///<remarks/>
		public event LoadOpsCatalogCompletedEventHandler LoadOpsCatalogCompleted;

		///<remarks/>
		public event GetAllOpsOfPatientCompletedEventHandler GetAllOpsOfPatientCompleted;

		///<remarks/>
		public event SavePatientOpsAndPhrEntryCompletedEventHandler SavePatientOpsAndPhrEntryCompleted;

		///<remarks/>
		public event EditPatientOpsAndPhrEntryCompletedEventHandler EditPatientOpsAndPhrEntryCompleted;

		///<remarks/>
		public event DeletePatientOpsAndPhrEntryCompletedEventHandler DeletePatientOpsAndPhrEntryCompleted;

		///<remarks/>
		public event GetAllEmergencyOpsOfPatientCompletedEventHandler GetAllEmergencyOpsOfPatientCompleted;

		///<remarks/>
		public event ValidateOpsStringCompletedEventHandler ValidateOpsStringCompleted;

		///<remarks/>
		public event PatientOpsAlreadyExistsCompletedEventHandler PatientOpsAlreadyExistsCompleted;

		///<remarks/>
		public OpsServiceProxy()
		{
			base.ServiceName = "Ops";
		}

		///<remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetCustomOpsByCategoryId", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public CustomOps[] GetCustomOpsByCategoryId(long categoryId) {
			object[] results = this.Invoke("GetCustomOpsByCategoryId", new object[] {
						categoryId});
			return ((CustomOps[])(results[0]));
		}

		///<remarks/>
		public void GetCustomOpsByCategoryIdAsync(long categoryId) {
			this.GetCustomOpsByCategoryIdAsync(categoryId, null);
		}

		///<remarks/>
		public void GetCustomOpsByCategoryIdAsync(long categoryId, object userState) {
			if ((this.GetCustomOpsByCategoryIdOperationCompleted == null)) {
					this.GetCustomOpsByCategoryIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCustomOpsByCategoryIdOperationCompleted);
			}
			this.InvokeAsync("GetCustomOpsByCategoryId", new object[] {
						categoryId}, this.GetCustomOpsByCategoryIdOperationCompleted, userState);
		}

		private void OnGetCustomOpsByCategoryIdOperationCompleted(object arg) {
			if ((this.GetCustomOpsByCategoryIdCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.GetCustomOpsByCategoryIdCompleted(this, new GetCustomOpsByCategoryIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		///<remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetTop10CustomOpsByUser", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public CustomOps[] GetTop10CustomOpsByUser(Users users) {
			object[] results = this.Invoke("GetTop10CustomOpsByUser", new object[] {
						users});
			return ((CustomOps[])(results[0]));
		}

		///<remarks/>
		public void GetTop10CustomOpsByUserAsync(Users users) {
			this.GetTop10CustomOpsByUserAsync(users, null);
		}

		///<remarks/>
		public void GetTop10CustomOpsByUserAsync(Users users, object userState) {
			if ((this.GetTop10CustomOpsByUserOperationCompleted == null)) {
					this.GetTop10CustomOpsByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTop10CustomOpsByUserOperationCompleted);
			}
			this.InvokeAsync("GetTop10CustomOpsByUser", new object[] {
						users}, this.GetTop10CustomOpsByUserOperationCompleted, userState);
		}

		private void OnGetTop10CustomOpsByUserOperationCompleted(object arg) {
			if ((this.GetTop10CustomOpsByUserCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.GetTop10CustomOpsByUserCompleted(this, new GetTop10CustomOpsByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		///<remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetOpsByKey", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Ops GetOpsByKey(string key) {
			object[] results = this.Invoke("GetOpsByKey", new object[] {
						key});
			return ((Ops)(results[0]));
		}

		///<remarks/>
		public void GetOpsByKeyAsync(string key) {
			this.GetOpsByKeyAsync(key, null);
		}

		///<remarks/>
		public void GetOpsByKeyAsync(string key, object userState) {
			if ((this.GetOpsByKeyOperationCompleted == null)) {
					this.GetOpsByKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOpsByKeyOperationCompleted);
			}
			this.InvokeAsync("GetOpsByKey", new object[] {
						key}, this.GetOpsByKeyOperationCompleted, userState);
		}

		private void OnGetOpsByKeyOperationCompleted(object arg) {
			if ((this.GetOpsByKeyCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.GetOpsByKeyCompleted(this, new GetOpsByKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		///<remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetOpsByParentOps", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Ops[] GetOpsByParentOps(Ops ops) {
			object[] results = this.Invoke("GetOpsByParentOps", new object[] {
						ops});
			return ((Ops[])(results[0]));
		}

		///<remarks/>
		public void GetOpsByParentOpsAsync(Ops ops) {
			this.GetOpsByParentOpsAsync(ops, null);
		}

		///<remarks/>
		public void GetOpsByParentOpsAsync(Ops ops, object userState) {
			if ((this.GetOpsByParentOpsOperationCompleted == null)) {
					this.GetOpsByParentOpsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOpsByParentOpsOperationCompleted);
			}
			this.InvokeAsync("GetOpsByParentOps", new object[] {
						ops}, this.GetOpsByParentOpsOperationCompleted, userState);
		}

		private void OnGetOpsByParentOpsOperationCompleted(object arg) {
			if ((this.GetOpsByParentOpsCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.GetOpsByParentOpsCompleted(this, new GetOpsByParentOpsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		///<remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SearchOpsByKey", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Ops[] SearchOpsByKey(string searchKey) {
			object[] results = this.Invoke("SearchOpsByKey", new object[] {
						searchKey});
			return ((Ops[])(results[0]));
		}

		///<remarks/>
		public void SearchOpsByKeyAsync(string searchKey) {
			this.SearchOpsByKeyAsync(searchKey, null);
		}

		///<remarks/>
		public void SearchOpsByKeyAsync(string searchKey, object userState) {
			if ((this.SearchOpsByKeyOperationCompleted == null)) {
					this.SearchOpsByKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchOpsByKeyOperationCompleted);
			}
			this.InvokeAsync("SearchOpsByKey", new object[] {
						searchKey}, this.SearchOpsByKeyOperationCompleted, userState);
		}

		private void OnSearchOpsByKeyOperationCompleted(object arg) {
			if ((this.SearchOpsByKeyCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.SearchOpsByKeyCompleted(this, new SearchOpsByKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		///<remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SearchOpsByName", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Ops[] SearchOpsByName(string searchName) {
			object[] results = this.Invoke("SearchOpsByName", new object[] {
						searchName});
			return ((Ops[])(results[0]));
		}

		///<remarks/>
		public void SearchOpsByNameAsync(string searchName) {
			this.SearchOpsByNameAsync(searchName, null);
		}

		///<remarks/>
		public void SearchOpsByNameAsync(string searchName, object userState) {
			if ((this.SearchOpsByNameOperationCompleted == null)) {
					this.SearchOpsByNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchOpsByNameOperationCompleted);
			}
			this.InvokeAsync("SearchOpsByName", new object[] {
						searchName}, this.SearchOpsByNameOperationCompleted, userState);
		}

		private void OnSearchOpsByNameOperationCompleted(object arg) {
			if ((this.SearchOpsByNameCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.SearchOpsByNameCompleted(this, new SearchOpsByNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		///<remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetTop10OpsByUser", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Ops[] GetTop10OpsByUser(long userId) {
			object[] results = this.Invoke("GetTop10OpsByUser", new object[] {
						userId});
			return ((Ops[])(results[0]));
		}

		///<remarks/>
		public void GetTop10OpsByUserAsync(long userId) {
			this.GetTop10OpsByUserAsync(userId, null);
		}

		///<remarks/>
		public void GetTop10OpsByUserAsync(long userId, object userState) {
			if ((this.GetTop10OpsByUserOperationCompleted == null)) {
					this.GetTop10OpsByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTop10OpsByUserOperationCompleted);
			}
			this.InvokeAsync("GetTop10OpsByUser", new object[] {
						userId}, this.GetTop10OpsByUserOperationCompleted, userState);
		}

		private void OnGetTop10OpsByUserOperationCompleted(object arg) {
			if ((this.GetTop10OpsByUserCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.GetTop10OpsByUserCompleted(this, new GetTop10OpsByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		///<remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/LoadOpsCatalog", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public OpsChapter[] LoadOpsCatalog() {
			object[] results = this.Invoke("LoadOpsCatalog", new object[0]);
			return ((OpsChapter[])(results[0]));
		}

		///<remarks/>
		public void LoadOpsCatalogAsync() {
			this.LoadOpsCatalogAsync(null);
		}

		///<remarks/>
		public void LoadOpsCatalogAsync(object userState) {
			if ((this.LoadOpsCatalogOperationCompleted == null)) {
					this.LoadOpsCatalogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadOpsCatalogOperationCompleted);
			}
			this.InvokeAsync("LoadOpsCatalog", new object[0], this.LoadOpsCatalogOperationCompleted, userState);
		}

		private void OnLoadOpsCatalogOperationCompleted(object arg) {
			if ((this.LoadOpsCatalogCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.LoadOpsCatalogCompleted(this, new LoadOpsCatalogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		///<remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllOpsOfPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public PatientOps[] GetAllOpsOfPatient(long patientId) {
			object[] results = this.Invoke("GetAllOpsOfPatient", new object[] {
						patientId});
			return ((PatientOps[])(results[0]));
		}

		///<remarks/>
		public void GetAllOpsOfPatientAsync(long patientId) {
			this.GetAllOpsOfPatientAsync(patientId, null);
		}

		///<remarks/>
		public void GetAllOpsOfPatientAsync(long patientId, object userState) {
			if ((this.GetAllOpsOfPatientOperationCompleted == null)) {
					this.GetAllOpsOfPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllOpsOfPatientOperationCompleted);
			}
			this.InvokeAsync("GetAllOpsOfPatient", new object[] {
						patientId}, this.GetAllOpsOfPatientOperationCompleted, userState);
		}

		private void OnGetAllOpsOfPatientOperationCompleted(object arg) {
			if ((this.GetAllOpsOfPatientCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.GetAllOpsOfPatientCompleted(this, new GetAllOpsOfPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		///<remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SavePatientOpsAndPhrEntry", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public PatientRecordEntry SavePatientOpsAndPhrEntry(PatientRecordEntry entry) {
			object[] results = this.Invoke("SavePatientOpsAndPhrEntry", new object[] {
						entry});
			return ((PatientRecordEntry)(results[0]));
		}

		///<remarks/>
		public void SavePatientOpsAndPhrEntryAsync(PatientRecordEntry entry) {
			this.SavePatientOpsAndPhrEntryAsync(entry, null);
		}

		///<remarks/>
		public void SavePatientOpsAndPhrEntryAsync(PatientRecordEntry entry, object userState) {
			if ((this.SavePatientOpsAndPhrEntryOperationCompleted == null)) {
					this.SavePatientOpsAndPhrEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavePatientOpsAndPhrEntryOperationCompleted);
			}
			this.InvokeAsync("SavePatientOpsAndPhrEntry", new object[] {
						entry}, this.SavePatientOpsAndPhrEntryOperationCompleted, userState);
		}

		private void OnSavePatientOpsAndPhrEntryOperationCompleted(object arg) {
			if ((this.SavePatientOpsAndPhrEntryCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.SavePatientOpsAndPhrEntryCompleted(this, new SavePatientOpsAndPhrEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		///<remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/EditPatientOpsAndPhrEntry", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public PatientRecordEntry EditPatientOpsAndPhrEntry(PatientRecordEntry entry) {
			object[] results = this.Invoke("EditPatientOpsAndPhrEntry", new object[] {
						entry});
			return ((PatientRecordEntry)(results[0]));
		}

		///<remarks/>
		public void EditPatientOpsAndPhrEntryAsync(PatientRecordEntry entry) {
			this.EditPatientOpsAndPhrEntryAsync(entry, null);
		}

		///<remarks/>
		public void EditPatientOpsAndPhrEntryAsync(PatientRecordEntry entry, object userState) {
			if ((this.EditPatientOpsAndPhrEntryOperationCompleted == null)) {
					this.EditPatientOpsAndPhrEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditPatientOpsAndPhrEntryOperationCompleted);
			}
			this.InvokeAsync("EditPatientOpsAndPhrEntry", new object[] {
						entry}, this.EditPatientOpsAndPhrEntryOperationCompleted, userState);
		}

		private void OnEditPatientOpsAndPhrEntryOperationCompleted(object arg) {
			if ((this.EditPatientOpsAndPhrEntryCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.EditPatientOpsAndPhrEntryCompleted(this, new EditPatientOpsAndPhrEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		///<remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeletePatientOpsAndPhrEntry", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public PatientRecordEntry[] DeletePatientOpsAndPhrEntry(long[] patientOpsIds) {
			object[] results = this.Invoke("DeletePatientOpsAndPhrEntry", new object[] {
						patientOpsIds});
			return ((PatientRecordEntry[])(results[0]));
		}

		///<remarks/>
		public void DeletePatientOpsAndPhrEntryAsync(long[] patientOpsIds) {
			this.DeletePatientOpsAndPhrEntryAsync(patientOpsIds, null);
		}

		///<remarks/>
		public void DeletePatientOpsAndPhrEntryAsync(long[] patientOpsIds, object userState) {
			if ((this.DeletePatientOpsAndPhrEntryOperationCompleted == null)) {
					this.DeletePatientOpsAndPhrEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePatientOpsAndPhrEntryOperationCompleted);
			}
			this.InvokeAsync("DeletePatientOpsAndPhrEntry", new object[] {
						patientOpsIds}, this.DeletePatientOpsAndPhrEntryOperationCompleted, userState);
		}

		private void OnDeletePatientOpsAndPhrEntryOperationCompleted(object arg) {
			if ((this.DeletePatientOpsAndPhrEntryCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.DeletePatientOpsAndPhrEntryCompleted(this, new DeletePatientOpsAndPhrEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		///<remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllEmergencyOpsOfPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps[] GetAllEmergencyOpsOfPatient(long patientId) {
			object[] results = this.Invoke("GetAllEmergencyOpsOfPatient", new object[] {
						patientId});
			return ((Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps[])(results[0]));
		}

		///<remarks/>
		public void GetAllEmergencyOpsOfPatientAsync(long patientId) {
			this.GetAllEmergencyOpsOfPatientAsync(patientId, null);
		}

		///<remarks/>
		public void GetAllEmergencyOpsOfPatientAsync(long patientId, object userState) {
			if ((this.GetAllEmergencyOpsOfPatientOperationCompleted == null)) {
					this.GetAllEmergencyOpsOfPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllEmergencyOpsOfPatientOperationCompleted);
			}
			this.InvokeAsync("GetAllEmergencyOpsOfPatient", new object[] {
						patientId}, this.GetAllEmergencyOpsOfPatientOperationCompleted, userState);
		}

		private void OnGetAllEmergencyOpsOfPatientOperationCompleted(object arg) {
			if ((this.GetAllEmergencyOpsOfPatientCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.GetAllEmergencyOpsOfPatientCompleted(this, new GetAllEmergencyOpsOfPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		///<remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ValidateOpsString", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public Dorrezo.Evlerio.Beo.Ops.PatientOps ValidateOpsString(string opsText, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long userId, System.DateTime date) {
			object[] results = this.Invoke("ValidateOpsString", new object[] {
						opsText,
						patient,
						userId,
						date});
			return ((Dorrezo.Evlerio.Beo.Ops.PatientOps)(results[0]));
		}

		///<remarks/>
		public void ValidateOpsStringAsync(string opsText, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long userId, System.DateTime date) {
			this.ValidateOpsStringAsync(opsText, patient, userId, date, null);
		}

		///<remarks/>
		public void ValidateOpsStringAsync(string opsText, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long userId, System.DateTime date, object userState) {
			if ((this.ValidateOpsStringOperationCompleted == null)) {
					this.ValidateOpsStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateOpsStringOperationCompleted);
			}
			this.InvokeAsync("ValidateOpsString", new object[] {
						opsText,
						patient,
						userId,
						date}, this.ValidateOpsStringOperationCompleted, userState);
		}

		private void OnValidateOpsStringOperationCompleted(object arg) {
			if ((this.ValidateOpsStringCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.ValidateOpsStringCompleted(this, new ValidateOpsStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		///<remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PatientOpsAlreadyExists", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public bool PatientOpsAlreadyExists(Dorrezo.Evlerio.Beo.Ops.PatientOps patientOps) {
			object[] results = this.Invoke("PatientOpsAlreadyExists", new object[] {
						patientOps});
			return ((bool)(results[0]));
		}

		///<remarks/>
		public void PatientOpsAlreadyExistsAsync(Dorrezo.Evlerio.Beo.Ops.PatientOps patientOps) {
			this.PatientOpsAlreadyExistsAsync(patientOps, null);
		}

		///<remarks/>
		public void PatientOpsAlreadyExistsAsync(Dorrezo.Evlerio.Beo.Ops.PatientOps patientOps, object userState) {
			if ((this.PatientOpsAlreadyExistsOperationCompleted == null)) {
					this.PatientOpsAlreadyExistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPatientOpsAlreadyExistsOperationCompleted);
			}
			this.InvokeAsync("PatientOpsAlreadyExists", new object[] {
						patientOps}, this.PatientOpsAlreadyExistsOperationCompleted, userState);
		}

		private void OnPatientOpsAlreadyExistsOperationCompleted(object arg) {
			if ((this.PatientOpsAlreadyExistsCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.PatientOpsAlreadyExistsCompleted(this, new PatientOpsAlreadyExistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		public new void CancelAsync(object userState) {
			base.CancelAsync(userState);
		}
	}

	///<remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GetCustomOpsByCategoryIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
		private object[] results;

		internal GetCustomOpsByCategoryIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
				base(exception, cancelled, userState) {
			this.results = results;
		}

		///<remarks/>
		public CustomOps[] Result {
			get {
				this.RaiseExceptionIfNecessary();
				return ((CustomOps[])(this.results[0]));
			}
		}
	}
}
