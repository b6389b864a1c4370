namespace Dorrezo.Evlerio.Services.Legacy.Contract.KT {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Services.WebServiceBindingAttribute(Name="KTServiceBinding", Namespace="http://dorrezo.de/p4m")]
    public class KTServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IKTService, System.IDisposable {
        
        private System.Threading.SendOrPostCallback KTGetCataloguesOperationCompleted;
        
        private System.Threading.SendOrPostCallback KTGetStammsaetzeByKassensuchnameOperationCompleted;
        
        private System.Threading.SendOrPostCallback KTGetStammsatzByVknrOperationCompleted;
        
        private System.Threading.SendOrPostCallback KTGetStammsaetzeByVknrOperationCompleted;
        
        private System.Threading.SendOrPostCallback KTGetStammsaetzeByIkOperationCompleted;
        
        private System.Threading.SendOrPostCallback KTGetStammsaetzeByOrtssuchnameOperationCompleted;
        
        private System.Threading.SendOrPostCallback KTGetStammsatzOperationCompleted;
        
        private System.Threading.SendOrPostCallback KTGetStammsatz1OperationCompleted;
        
        private System.Threading.SendOrPostCallback KTStammsatzValidationOperationCompleted;
        
        private System.Threading.SendOrPostCallback KTIkValidationOperationCompleted;
        
        private System.Threading.SendOrPostCallback KTIkValidation1OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetKassennameBedruckungOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertTemporaryStammsatzOperationCompleted;
        
        private System.Threading.SendOrPostCallback KTGetAllKeyTabsByQuarterDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateTemporaryStammsatzOperationCompleted;
        
        private System.Threading.SendOrPostCallback KTGetKostentraegerByStammsatzIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback KTGetStammsatzByIkOperationCompleted;
        
        private System.Threading.SendOrPostCallback KTGetPrivatStammsaetzeOperationCompleted;
        
        private System.Threading.SendOrPostCallback KTInsertPrivatStammsatzOperationCompleted;
        
        private System.Threading.SendOrPostCallback KTUpdatePrivatStammsatzOperationCompleted;
        
        private System.Threading.SendOrPostCallback KTDeletePrivatStammsatzByIDOperationCompleted;

        private System.Threading.SendOrPostCallback KTGetEKRegionalStammsatzByVKNROperationCompleted;

        private System.Threading.SendOrPostCallback KTGetIksFromStammsatzByVKNROperationCompleted;

        /// <remarks/>
        public KTServiceProxy() {
            this.ServiceName = "KTService";
        }
        
        /// <remarks/>
        public event KTGetCataloguesCompletedEventHandler KTGetCataloguesCompleted;
        
        /// <remarks/>
        public event KTGetStammsaetzeByKassensuchnameCompletedEventHandler KTGetStammsaetzeByKassensuchnameCompleted;
        
        /// <remarks/>
        public event KTGetStammsatzByVknrCompletedEventHandler KTGetStammsatzByVknrCompleted;
        
        /// <remarks/>
        public event KTGetStammsaetzeByVknrCompletedEventHandler KTGetStammsaetzeByVknrCompleted;
        
        /// <remarks/>
        public event KTGetStammsaetzeByIkCompletedEventHandler KTGetStammsaetzeByIkCompleted;
        
        /// <remarks/>
        public event KTGetStammsaetzeByOrtssuchnameCompletedEventHandler KTGetStammsaetzeByOrtssuchnameCompleted;
        
        /// <remarks/>
        public event KTGetStammsatzCompletedEventHandler KTGetStammsatzCompleted;

        /// <remarks/>
        public event KTGetStammsatz1CompletedEventHandler KTGetStammsatz1Completed;

        /// <remarks/>
        public event KTStammsatzValidationCompletedEventHandler KTStammsatzValidationCompleted;
        
        /// <remarks/>
        public event KTIkValidationCompletedEventHandler KTIkValidationCompleted;
        
        /// <remarks/>
        public event KTIkValidation1CompletedEventHandler KTIkValidation1Completed;
        
        /// <remarks/>
        public event GetKassennameBedruckungCompletedEventHandler GetKassennameBedruckungCompleted;
        
        /// <remarks/>
        public event InsertTemporaryStammsatzCompletedEventHandler InsertTemporaryStammsatzCompleted;
        
        /// <remarks/>
        public event KTGetAllKeyTabsByQuarterDateCompletedEventHandler KTGetAllKeyTabsByQuarterDateCompleted;
        
        /// <remarks/>
        public event UpdateTemporaryStammsatzCompletedEventHandler UpdateTemporaryStammsatzCompleted;
        
        /// <remarks/>
        public event KTGetKostentraegerByStammsatzIDCompletedEventHandler KTGetKostentraegerByStammsatzIDCompleted;
        
        /// <remarks/>
        public event KTGetStammsatzByIkCompletedEventHandler KTGetStammsatzByIkCompleted;
        
        /// <remarks/>
        public event KTGetPrivatStammsaetzeCompletedEventHandler KTGetPrivatStammsaetzeCompleted;
        
        /// <remarks/>
        public event KTInsertPrivatStammsatzCompletedEventHandler KTInsertPrivatStammsatzCompleted;
        
        /// <remarks/>
        public event KTUpdatePrivatStammsatzCompletedEventHandler KTUpdatePrivatStammsatzCompleted;
        
        /// <remarks/>
        public event KTDeletePrivatStammsatzByIDCompletedEventHandler KTDeletePrivatStammsatzByIDCompleted;

        /// <remarks/>
        public event KTGetEKRegionalStammsatzByVKNRCompletedEventHandler KTGetEKRegionalStammsatzByVKNRCompleted;

        /// <remarks/>
        public event KTGetIksFromStammsatzByVKNRCompletedEventHandler KTGetIksFromStammsatzByVKNRCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTGetCatalogues", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.KT.KTStammdatei[] KTGetCatalogues() {
            object[] results = this.Invoke("KTGetCatalogues", new object[0]);
            return ((Dorrezo.Evlerio.Beo.KT.KTStammdatei[])(results[0]));
        }
        
        /// <remarks/>
        public void KTGetCataloguesAsync() {
            this.KTGetCataloguesAsync(null);
        }
        
        /// <remarks/>
        public void KTGetCataloguesAsync(object userState) {
            if ((this.KTGetCataloguesOperationCompleted == null)) {
                this.KTGetCataloguesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTGetCataloguesOperationCompleted);
            }
            this.InvokeAsync("KTGetCatalogues", new object[0], this.KTGetCataloguesOperationCompleted, userState);
        }
        
        private void OnKTGetCataloguesOperationCompleted(object arg) {
            if ((this.KTGetCataloguesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTGetCataloguesCompleted(this, new KTGetCataloguesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTGetStammsaetzeByKassensuchname", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.KT.KTStammsaetzeWithEKK KTGetStammsaetzeByKassensuchname(string searchName, System.DateTime currentDate, string kvArztNr, Dorrezo.Evlerio.Beo.Common.SearchWindowFilter searchfilter) {
            object[] results = this.Invoke("KTGetStammsaetzeByKassensuchname", new object[] {
                        searchName,
                        currentDate,
                        kvArztNr,
                        searchfilter});
            return ((Dorrezo.Evlerio.Beo.KT.KTStammsaetzeWithEKK)(results[0]));
        }
        
        /// <remarks/>
        public void KTGetStammsaetzeByKassensuchnameAsync(string searchName, System.DateTime currentDate, string kvArztNr, Dorrezo.Evlerio.Beo.Common.SearchWindowFilter searchfilter) {
            this.KTGetStammsaetzeByKassensuchnameAsync(searchName, currentDate, kvArztNr, searchfilter, null);
        }
        
        /// <remarks/>
        public void KTGetStammsaetzeByKassensuchnameAsync(string searchName, System.DateTime currentDate, string kvArztNr, Dorrezo.Evlerio.Beo.Common.SearchWindowFilter searchfilter, object userState) {
            if ((this.KTGetStammsaetzeByKassensuchnameOperationCompleted == null)) {
                this.KTGetStammsaetzeByKassensuchnameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTGetStammsaetzeByKassensuchnameOperationCompleted);
            }
            this.InvokeAsync("KTGetStammsaetzeByKassensuchname", new object[] {
                        searchName,
                        currentDate,
                        kvArztNr,
                        searchfilter}, this.KTGetStammsaetzeByKassensuchnameOperationCompleted, userState);
        }
        
        private void OnKTGetStammsaetzeByKassensuchnameOperationCompleted(object arg) {
            if ((this.KTGetStammsaetzeByKassensuchnameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTGetStammsaetzeByKassensuchnameCompleted(this, new KTGetStammsaetzeByKassensuchnameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTGetStammsatzByVknr", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.KT.KTStammsatz KTGetStammsatzByVknr(string vknr, System.DateTime currentDate) {
            object[] results = this.Invoke("KTGetStammsatzByVknr", new object[] {
                        vknr,
                        currentDate});
            return ((Dorrezo.Evlerio.Beo.KT.KTStammsatz)(results[0]));
        }
        
        /// <remarks/>
        public void KTGetStammsatzByVknrAsync(string vknr, System.DateTime currentDate) {
            this.KTGetStammsatzByVknrAsync(vknr, currentDate, null);
        }
        
        /// <remarks/>
        public void KTGetStammsatzByVknrAsync(string vknr, System.DateTime currentDate, object userState) {
            if ((this.KTGetStammsatzByVknrOperationCompleted == null)) {
                this.KTGetStammsatzByVknrOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTGetStammsatzByVknrOperationCompleted);
            }
            this.InvokeAsync("KTGetStammsatzByVknr", new object[] {
                        vknr,
                        currentDate}, this.KTGetStammsatzByVknrOperationCompleted, userState);
        }
        
        private void OnKTGetStammsatzByVknrOperationCompleted(object arg) {
            if ((this.KTGetStammsatzByVknrCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTGetStammsatzByVknrCompleted(this, new KTGetStammsatzByVknrCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTGetStammsaetzeByVknr", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.KT.KTStammsatz[] KTGetStammsaetzeByVknr(string searchName, System.DateTime currentDate, Dorrezo.Evlerio.Beo.Common.SearchWindowFilter searchfilter) {
            object[] results = this.Invoke("KTGetStammsaetzeByVknr", new object[] {
                        searchName,
                        currentDate,
                        searchfilter});
            return ((Dorrezo.Evlerio.Beo.KT.KTStammsatz[])(results[0]));
        }
        
        /// <remarks/>
        public void KTGetStammsaetzeByVknrAsync(string searchName, System.DateTime currentDate, Dorrezo.Evlerio.Beo.Common.SearchWindowFilter searchfilter) {
            this.KTGetStammsaetzeByVknrAsync(searchName, currentDate, searchfilter, null);
        }
        
        /// <remarks/>
        public void KTGetStammsaetzeByVknrAsync(string searchName, System.DateTime currentDate, Dorrezo.Evlerio.Beo.Common.SearchWindowFilter searchfilter, object userState) {
            if ((this.KTGetStammsaetzeByVknrOperationCompleted == null)) {
                this.KTGetStammsaetzeByVknrOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTGetStammsaetzeByVknrOperationCompleted);
            }
            this.InvokeAsync("KTGetStammsaetzeByVknr", new object[] {
                        searchName,
                        currentDate,
                        searchfilter}, this.KTGetStammsaetzeByVknrOperationCompleted, userState);
        }
        
        private void OnKTGetStammsaetzeByVknrOperationCompleted(object arg) {
            if ((this.KTGetStammsaetzeByVknrCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTGetStammsaetzeByVknrCompleted(this, new KTGetStammsaetzeByVknrCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTGetStammsaetzeByIk", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.KT.KTStammsatzByIk[] KTGetStammsaetzeByIk(string searchName, System.DateTime currentDate, Dorrezo.Evlerio.Beo.Common.SearchWindowFilter searchfilter) {
            object[] results = this.Invoke("KTGetStammsaetzeByIk", new object[] {
                        searchName,
                        currentDate,
                        searchfilter});
            return ((Dorrezo.Evlerio.Beo.KT.KTStammsatzByIk[])(results[0]));
        }
        
        /// <remarks/>
        public void KTGetStammsaetzeByIkAsync(string searchName, System.DateTime currentDate, Dorrezo.Evlerio.Beo.Common.SearchWindowFilter searchfilter) {
            this.KTGetStammsaetzeByIkAsync(searchName, currentDate, searchfilter, null);
        }
        
        /// <remarks/>
        public void KTGetStammsaetzeByIkAsync(string searchName, System.DateTime currentDate, Dorrezo.Evlerio.Beo.Common.SearchWindowFilter searchfilter, object userState) {
            if ((this.KTGetStammsaetzeByIkOperationCompleted == null)) {
                this.KTGetStammsaetzeByIkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTGetStammsaetzeByIkOperationCompleted);
            }
            this.InvokeAsync("KTGetStammsaetzeByIk", new object[] {
                        searchName,
                        currentDate,
                        searchfilter}, this.KTGetStammsaetzeByIkOperationCompleted, userState);
        }
        
        private void OnKTGetStammsaetzeByIkOperationCompleted(object arg) {
            if ((this.KTGetStammsaetzeByIkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTGetStammsaetzeByIkCompleted(this, new KTGetStammsaetzeByIkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTGetStammsaetzeByOrtssuchname", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.KT.KTStammsatzByOrtssuchname[] KTGetStammsaetzeByOrtssuchname(string searchName, System.DateTime currentDate, Dorrezo.Evlerio.Beo.Common.SearchWindowFilter searchfilter) {
            object[] results = this.Invoke("KTGetStammsaetzeByOrtssuchname", new object[] {
                        searchName,
                        currentDate,
                        searchfilter});
            return ((Dorrezo.Evlerio.Beo.KT.KTStammsatzByOrtssuchname[])(results[0]));
        }
        
        /// <remarks/>
        public void KTGetStammsaetzeByOrtssuchnameAsync(string searchName, System.DateTime currentDate, Dorrezo.Evlerio.Beo.Common.SearchWindowFilter searchfilter) {
            this.KTGetStammsaetzeByOrtssuchnameAsync(searchName, currentDate, searchfilter, null);
        }
        
        /// <remarks/>
        public void KTGetStammsaetzeByOrtssuchnameAsync(string searchName, System.DateTime currentDate, Dorrezo.Evlerio.Beo.Common.SearchWindowFilter searchfilter, object userState) {
            if ((this.KTGetStammsaetzeByOrtssuchnameOperationCompleted == null)) {
                this.KTGetStammsaetzeByOrtssuchnameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTGetStammsaetzeByOrtssuchnameOperationCompleted);
            }
            this.InvokeAsync("KTGetStammsaetzeByOrtssuchname", new object[] {
                        searchName,
                        currentDate,
                        searchfilter}, this.KTGetStammsaetzeByOrtssuchnameOperationCompleted, userState);
        }
        
        private void OnKTGetStammsaetzeByOrtssuchnameOperationCompleted(object arg) {
            if ((this.KTGetStammsaetzeByOrtssuchnameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTGetStammsaetzeByOrtssuchnameCompleted(this, new KTGetStammsaetzeByOrtssuchnameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTGetStammsatzByStammsatzId", RequestElementName="KTGetStammsatzByStammsatzId", RequestNamespace="http://dorrezo.de/p4m", ResponseElementName="KTGetStammsatzByStammsatzIdResponse", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("KTGetStammsatzByStammsatzIdResult")]
        public Dorrezo.Evlerio.Beo.KT.KTStammsatz KTGetStammsatz(System.Guid stammsatzId) {
            object[] results = this.Invoke("KTGetStammsatz", new object[] {
                        stammsatzId});
            return ((Dorrezo.Evlerio.Beo.KT.KTStammsatz)(results[0]));
        }
        
        /// <remarks/>
        public void KTGetStammsatzAsync(System.Guid stammsatzId) {
            this.KTGetStammsatzAsync(stammsatzId, null);
        }
        
        /// <remarks/>
        public void KTGetStammsatzAsync(System.Guid stammsatzId, object userState) {
            if ((this.KTGetStammsatzOperationCompleted == null)) {
                this.KTGetStammsatzOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTGetStammsatzOperationCompleted);
            }
            this.InvokeAsync("KTGetStammsatz", new object[] {
                        stammsatzId}, this.KTGetStammsatzOperationCompleted, userState);
        }
        
        private void OnKTGetStammsatzOperationCompleted(object arg) {
            if ((this.KTGetStammsatzCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTGetStammsatzCompleted(this, new KTGetStammsatzCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="KTGetStammsatz1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTGetStammsatzByKTStammsatz", RequestElementName="KTGetStammsatzByKTStammsatz", RequestNamespace="http://dorrezo.de/p4m", ResponseElementName="KTGetStammsatzByKTStammsatzResponse", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("KTGetStammsatzByKTStammsatzResult")]
        public Dorrezo.Evlerio.Beo.KT.KTStammsatz KTGetStammsatz(Dorrezo.Evlerio.Beo.KT.KTStammsatz stammsatz) {
            object[] results = this.Invoke("KTGetStammsatz1", new object[] {
                        stammsatz});
            return ((Dorrezo.Evlerio.Beo.KT.KTStammsatz)(results[0]));
        }
        
        /// <remarks/>
        public void KTGetStammsatz1Async(Dorrezo.Evlerio.Beo.KT.KTStammsatz stammsatz) {
            this.KTGetStammsatz1Async(stammsatz, null);
        }
        
        /// <remarks/>
        public void KTGetStammsatz1Async(Dorrezo.Evlerio.Beo.KT.KTStammsatz stammsatz, object userState) {
            if ((this.KTGetStammsatz1OperationCompleted == null)) {
                this.KTGetStammsatz1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTGetStammsatz1OperationCompleted);
            }
            this.InvokeAsync("KTGetStammsatz1", new object[] {
                        stammsatz}, this.KTGetStammsatz1OperationCompleted, userState);
        }
        
        private void OnKTGetStammsatz1OperationCompleted(object arg) {
            if ((this.KTGetStammsatz1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTGetStammsatz1Completed(this, new KTGetStammsatz1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTStammsatzValidation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.KT.KTValidationResult KTStammsatzValidation(System.Guid stammsatzId, string kvAbrechnungsnummer, System.DateTime currentDate) {
            object[] results = this.Invoke("KTStammsatzValidation", new object[] {
                        stammsatzId,
                        kvAbrechnungsnummer,
                        currentDate});
            return ((Dorrezo.Evlerio.Beo.KT.KTValidationResult)(results[0]));
        }
        
        /// <remarks/>
        public void KTStammsatzValidationAsync(System.Guid stammsatzId, string kvAbrechnungsnummer, System.DateTime currentDate) {
            this.KTStammsatzValidationAsync(stammsatzId, kvAbrechnungsnummer, currentDate, null);
        }
        
        /// <remarks/>
        public void KTStammsatzValidationAsync(System.Guid stammsatzId, string kvAbrechnungsnummer, System.DateTime currentDate, object userState) {
            if ((this.KTStammsatzValidationOperationCompleted == null)) {
                this.KTStammsatzValidationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTStammsatzValidationOperationCompleted);
            }
            this.InvokeAsync("KTStammsatzValidation", new object[] {
                        stammsatzId,
                        kvAbrechnungsnummer,
                        currentDate}, this.KTStammsatzValidationOperationCompleted, userState);
        }
        
        private void OnKTStammsatzValidationOperationCompleted(object arg) {
            if ((this.KTStammsatzValidationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTStammsatzValidationCompleted(this, new KTStammsatzValidationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTIkValidation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.KT.KTValidationResult KTIkValidation(string ik_Fk2003, string kvAbrechnungsnummer, System.DateTime currentDate) {
            object[] results = this.Invoke("KTIkValidation", new object[] {
                        ik_Fk2003,
                        kvAbrechnungsnummer,
                        currentDate});
            return ((Dorrezo.Evlerio.Beo.KT.KTValidationResult)(results[0]));
        }
        
        /// <remarks/>
        public void KTIkValidationAsync(string ik_Fk2003, string kvAbrechnungsnummer, System.DateTime currentDate) {
            this.KTIkValidationAsync(ik_Fk2003, kvAbrechnungsnummer, currentDate, null);
        }
        
        /// <remarks/>
        public void KTIkValidationAsync(string ik_Fk2003, string kvAbrechnungsnummer, System.DateTime currentDate, object userState) {
            if ((this.KTIkValidationOperationCompleted == null)) {
                this.KTIkValidationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTIkValidationOperationCompleted);
            }
            this.InvokeAsync("KTIkValidation", new object[] {
                        ik_Fk2003,
                        kvAbrechnungsnummer,
                        currentDate}, this.KTIkValidationOperationCompleted, userState);
        }
        
        private void OnKTIkValidationOperationCompleted(object arg) {
            if ((this.KTIkValidationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTIkValidationCompleted(this, new KTIkValidationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="KTIkValidation1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTIkValidationByKtab", RequestElementName="KTIkValidationByKtab", RequestNamespace="http://dorrezo.de/p4m", ResponseElementName="KTIkValidationByKtabResponse", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("KTIkValidationByKtabResult")]
        public Dorrezo.Evlerio.Beo.KT.KTValidationResult KTIkValidation(string ik_Fk2003, string kvAbrechnungsnummer, string ktab, System.DateTime currentDate) {
            object[] results = this.Invoke("KTIkValidation1", new object[] {
                        ik_Fk2003,
                        kvAbrechnungsnummer,
                        ktab,
                        currentDate});
            return ((Dorrezo.Evlerio.Beo.KT.KTValidationResult)(results[0]));
        }
        
        /// <remarks/>
        public void KTIkValidation1Async(string ik_Fk2003, string kvAbrechnungsnummer, string ktab, System.DateTime currentDate) {
            this.KTIkValidation1Async(ik_Fk2003, kvAbrechnungsnummer, ktab, currentDate, null);
        }
        
        /// <remarks/>
        public void KTIkValidation1Async(string ik_Fk2003, string kvAbrechnungsnummer, string ktab, System.DateTime currentDate, object userState) {
            if ((this.KTIkValidation1OperationCompleted == null)) {
                this.KTIkValidation1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTIkValidation1OperationCompleted);
            }
            this.InvokeAsync("KTIkValidation1", new object[] {
                        ik_Fk2003,
                        kvAbrechnungsnummer,
                        ktab,
                        currentDate}, this.KTIkValidation1OperationCompleted, userState);
        }
        
        private void OnKTIkValidation1OperationCompleted(object arg) {
            if ((this.KTIkValidation1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTIkValidation1Completed(this, new KTIkValidation1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetKassennameBedruckung", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetKassennameBedruckung(string vknr, string ktab, System.DateTime date) {
            object[] results = this.Invoke("GetKassennameBedruckung", new object[] {
                        vknr,
                        ktab,
                        date});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetKassennameBedruckungAsync(string vknr, string ktab, System.DateTime date) {
            this.GetKassennameBedruckungAsync(vknr, ktab, date, null);
        }
        
        /// <remarks/>
        public void GetKassennameBedruckungAsync(string vknr, string ktab, System.DateTime date, object userState) {
            if ((this.GetKassennameBedruckungOperationCompleted == null)) {
                this.GetKassennameBedruckungOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKassennameBedruckungOperationCompleted);
            }
            this.InvokeAsync("GetKassennameBedruckung", new object[] {
                        vknr,
                        ktab,
                        date}, this.GetKassennameBedruckungOperationCompleted, userState);
        }
        
        private void OnGetKassennameBedruckungOperationCompleted(object arg) {
            if ((this.GetKassennameBedruckungCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetKassennameBedruckungCompleted(this, new GetKassennameBedruckungCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/InsertTemporaryStammsatz", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertTemporaryStammsatz(string Kassensuchname, string Ortssuchname, string KassenNameBedruckung, string IKfk2003, string VkNr, string KTAbrechnung, string Gebuehrenordnung, bool Temporar) {
            this.Invoke("InsertTemporaryStammsatz", new object[] {
                        Kassensuchname,
                        Ortssuchname,
                        KassenNameBedruckung,
                        IKfk2003,
                        VkNr,
                        KTAbrechnung,
                        Gebuehrenordnung,
                        Temporar});
        }
        
        /// <remarks/>
        public void InsertTemporaryStammsatzAsync(string Kassensuchname, string Ortssuchname, string KassenNameBedruckung, string IKfk2003, string VkNr, string KTAbrechnung, string Gebuehrenordnung, bool Temporar) {
            this.InsertTemporaryStammsatzAsync(Kassensuchname, Ortssuchname, KassenNameBedruckung, IKfk2003, VkNr, KTAbrechnung, Gebuehrenordnung, Temporar, null);
        }
        
        /// <remarks/>
        public void InsertTemporaryStammsatzAsync(string Kassensuchname, string Ortssuchname, string KassenNameBedruckung, string IKfk2003, string VkNr, string KTAbrechnung, string Gebuehrenordnung, bool Temporar, object userState) {
            if ((this.InsertTemporaryStammsatzOperationCompleted == null)) {
                this.InsertTemporaryStammsatzOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertTemporaryStammsatzOperationCompleted);
            }
            this.InvokeAsync("InsertTemporaryStammsatz", new object[] {
                        Kassensuchname,
                        Ortssuchname,
                        KassenNameBedruckung,
                        IKfk2003,
                        VkNr,
                        KTAbrechnung,
                        Gebuehrenordnung,
                        Temporar}, this.InsertTemporaryStammsatzOperationCompleted, userState);
        }
        
        private void OnInsertTemporaryStammsatzOperationCompleted(object arg) {
            if ((this.InsertTemporaryStammsatzCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertTemporaryStammsatzCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTGetAllKeyTabsByQuarterDate", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.KT.KTKeytab[] KTGetAllKeyTabsByQuarterDate(System.DateTime quarterDate) {
            object[] results = this.Invoke("KTGetAllKeyTabsByQuarterDate", new object[] {
                        quarterDate});
            return ((Dorrezo.Evlerio.Beo.KT.KTKeytab[])(results[0]));
        }
        
        /// <remarks/>
        public void KTGetAllKeyTabsByQuarterDateAsync(System.DateTime quarterDate) {
            this.KTGetAllKeyTabsByQuarterDateAsync(quarterDate, null);
        }
        
        /// <remarks/>
        public void KTGetAllKeyTabsByQuarterDateAsync(System.DateTime quarterDate, object userState) {
            if ((this.KTGetAllKeyTabsByQuarterDateOperationCompleted == null)) {
                this.KTGetAllKeyTabsByQuarterDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTGetAllKeyTabsByQuarterDateOperationCompleted);
            }
            this.InvokeAsync("KTGetAllKeyTabsByQuarterDate", new object[] {
                        quarterDate}, this.KTGetAllKeyTabsByQuarterDateOperationCompleted, userState);
        }
        
        private void OnKTGetAllKeyTabsByQuarterDateOperationCompleted(object arg) {
            if ((this.KTGetAllKeyTabsByQuarterDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTGetAllKeyTabsByQuarterDateCompleted(this, new KTGetAllKeyTabsByQuarterDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateTemporaryStammsatz", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateTemporaryStammsatz(System.Guid StammsatzID, string Kassensuchname, string Ortssuchname, string KassenNameBedruckung, string IKfk2003, string VkNr, string KTAbrechnung, string Gebuehrenordnung, bool Temporar) {
            this.Invoke("UpdateTemporaryStammsatz", new object[] {
                        StammsatzID,
                        Kassensuchname,
                        Ortssuchname,
                        KassenNameBedruckung,
                        IKfk2003,
                        VkNr,
                        KTAbrechnung,
                        Gebuehrenordnung,
                        Temporar});
        }
        
        /// <remarks/>
        public void UpdateTemporaryStammsatzAsync(System.Guid StammsatzID, string Kassensuchname, string Ortssuchname, string KassenNameBedruckung, string IKfk2003, string VkNr, string KTAbrechnung, string Gebuehrenordnung, bool Temporar) {
            this.UpdateTemporaryStammsatzAsync(StammsatzID, Kassensuchname, Ortssuchname, KassenNameBedruckung, IKfk2003, VkNr, KTAbrechnung, Gebuehrenordnung, Temporar, null);
        }
        
        /// <remarks/>
        public void UpdateTemporaryStammsatzAsync(System.Guid StammsatzID, string Kassensuchname, string Ortssuchname, string KassenNameBedruckung, string IKfk2003, string VkNr, string KTAbrechnung, string Gebuehrenordnung, bool Temporar, object userState) {
            if ((this.UpdateTemporaryStammsatzOperationCompleted == null)) {
                this.UpdateTemporaryStammsatzOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateTemporaryStammsatzOperationCompleted);
            }
            this.InvokeAsync("UpdateTemporaryStammsatz", new object[] {
                        StammsatzID,
                        Kassensuchname,
                        Ortssuchname,
                        KassenNameBedruckung,
                        IKfk2003,
                        VkNr,
                        KTAbrechnung,
                        Gebuehrenordnung,
                        Temporar}, this.UpdateTemporaryStammsatzOperationCompleted, userState);
        }
        
        private void OnUpdateTemporaryStammsatzOperationCompleted(object arg) {
            if ((this.UpdateTemporaryStammsatzCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateTemporaryStammsatzCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTGetKostentraegerByStammsatzID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.KT.Kostentraeger KTGetKostentraegerByStammsatzID(System.Guid StammsatzID) {
            object[] results = this.Invoke("KTGetKostentraegerByStammsatzID", new object[] {
                        StammsatzID});
            return ((Dorrezo.Evlerio.Beo.KT.Kostentraeger)(results[0]));
        }
        
        /// <remarks/>
        public void KTGetKostentraegerByStammsatzIDAsync(System.Guid StammsatzID) {
            this.KTGetKostentraegerByStammsatzIDAsync(StammsatzID, null);
        }
        
        /// <remarks/>
        public void KTGetKostentraegerByStammsatzIDAsync(System.Guid StammsatzID, object userState) {
            if ((this.KTGetKostentraegerByStammsatzIDOperationCompleted == null)) {
                this.KTGetKostentraegerByStammsatzIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTGetKostentraegerByStammsatzIDOperationCompleted);
            }
            this.InvokeAsync("KTGetKostentraegerByStammsatzID", new object[] {
                        StammsatzID}, this.KTGetKostentraegerByStammsatzIDOperationCompleted, userState);
        }
        
        private void OnKTGetKostentraegerByStammsatzIDOperationCompleted(object arg) {
            if ((this.KTGetKostentraegerByStammsatzIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTGetKostentraegerByStammsatzIDCompleted(this, new KTGetKostentraegerByStammsatzIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTGetStammsatzByIk", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.KT.KTStammsatz KTGetStammsatzByIk(string ik, System.DateTime QuarterDate) {
            object[] results = this.Invoke("KTGetStammsatzByIk", new object[] {
                        ik,
                        QuarterDate});
            return ((Dorrezo.Evlerio.Beo.KT.KTStammsatz)(results[0]));
        }
        
        /// <remarks/>
        public void KTGetStammsatzByIkAsync(string ik, System.DateTime QuarterDate) {
            this.KTGetStammsatzByIkAsync(ik, QuarterDate, null);
        }
        
        /// <remarks/>
        public void KTGetStammsatzByIkAsync(string ik, System.DateTime QuarterDate, object userState) {
            if ((this.KTGetStammsatzByIkOperationCompleted == null)) {
                this.KTGetStammsatzByIkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTGetStammsatzByIkOperationCompleted);
            }
            this.InvokeAsync("KTGetStammsatzByIk", new object[] {
                        ik,
                        QuarterDate}, this.KTGetStammsatzByIkOperationCompleted, userState);
        }
        
        private void OnKTGetStammsatzByIkOperationCompleted(object arg) {
            if ((this.KTGetStammsatzByIkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTGetStammsatzByIkCompleted(this, new KTGetStammsatzByIkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTGetPrivatStammsaetze", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.KT.KTStammsatzPrivat[] KTGetPrivatStammsaetze(int searchType, string searchText) {
            object[] results = this.Invoke("KTGetPrivatStammsaetze", new object[] {
                        searchType,
                        searchText});
            return ((Dorrezo.Evlerio.Beo.KT.KTStammsatzPrivat[])(results[0]));
        }
        
        /// <remarks/>
        public void KTGetPrivatStammsaetzeAsync(int searchType, string searchText) {
            this.KTGetPrivatStammsaetzeAsync(searchType, searchText, null);
        }
        
        /// <remarks/>
        public void KTGetPrivatStammsaetzeAsync(int searchType, string searchText, object userState) {
            if ((this.KTGetPrivatStammsaetzeOperationCompleted == null)) {
                this.KTGetPrivatStammsaetzeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTGetPrivatStammsaetzeOperationCompleted);
            }
            this.InvokeAsync("KTGetPrivatStammsaetze", new object[] {
                        searchType,
                        searchText}, this.KTGetPrivatStammsaetzeOperationCompleted, userState);
        }
        
        private void OnKTGetPrivatStammsaetzeOperationCompleted(object arg) {
            if ((this.KTGetPrivatStammsaetzeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTGetPrivatStammsaetzeCompleted(this, new KTGetPrivatStammsaetzeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTInsertPrivatStammsatz", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid KTInsertPrivatStammsatz(Dorrezo.Evlerio.Beo.KT.KTStammsatzPrivat stammsatz) {
            object[] results = this.Invoke("KTInsertPrivatStammsatz", new object[] {
                        stammsatz});
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        public void KTInsertPrivatStammsatzAsync(Dorrezo.Evlerio.Beo.KT.KTStammsatzPrivat stammsatz) {
            this.KTInsertPrivatStammsatzAsync(stammsatz, null);
        }
        
        /// <remarks/>
        public void KTInsertPrivatStammsatzAsync(Dorrezo.Evlerio.Beo.KT.KTStammsatzPrivat stammsatz, object userState) {
            if ((this.KTInsertPrivatStammsatzOperationCompleted == null)) {
                this.KTInsertPrivatStammsatzOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTInsertPrivatStammsatzOperationCompleted);
            }
            this.InvokeAsync("KTInsertPrivatStammsatz", new object[] {
                        stammsatz}, this.KTInsertPrivatStammsatzOperationCompleted, userState);
        }
        
        private void OnKTInsertPrivatStammsatzOperationCompleted(object arg) {
            if ((this.KTInsertPrivatStammsatzCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTInsertPrivatStammsatzCompleted(this, new KTInsertPrivatStammsatzCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTUpdatePrivatStammsatz", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void KTUpdatePrivatStammsatz(Dorrezo.Evlerio.Beo.KT.KTStammsatzPrivat stammsatz) {
            this.Invoke("KTUpdatePrivatStammsatz", new object[] {
                        stammsatz});
        }
        
        /// <remarks/>
        public void KTUpdatePrivatStammsatzAsync(Dorrezo.Evlerio.Beo.KT.KTStammsatzPrivat stammsatz) {
            this.KTUpdatePrivatStammsatzAsync(stammsatz, null);
        }
        
        /// <remarks/>
        public void KTUpdatePrivatStammsatzAsync(Dorrezo.Evlerio.Beo.KT.KTStammsatzPrivat stammsatz, object userState) {
            if ((this.KTUpdatePrivatStammsatzOperationCompleted == null)) {
                this.KTUpdatePrivatStammsatzOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTUpdatePrivatStammsatzOperationCompleted);
            }
            this.InvokeAsync("KTUpdatePrivatStammsatz", new object[] {
                        stammsatz}, this.KTUpdatePrivatStammsatzOperationCompleted, userState);
        }
        
        private void OnKTUpdatePrivatStammsatzOperationCompleted(object arg) {
            if ((this.KTUpdatePrivatStammsatzCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTUpdatePrivatStammsatzCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTDeletePrivatStammsatzByID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void KTDeletePrivatStammsatzByID(System.Guid id) {
            this.Invoke("KTDeletePrivatStammsatzByID", new object[] {
                        id});
        }
        
        /// <remarks/>
        public void KTDeletePrivatStammsatzByIDAsync(System.Guid id) {
            this.KTDeletePrivatStammsatzByIDAsync(id, null);
        }
        
        /// <remarks/>
        public void KTDeletePrivatStammsatzByIDAsync(System.Guid id, object userState) {
            if ((this.KTDeletePrivatStammsatzByIDOperationCompleted == null)) {
                this.KTDeletePrivatStammsatzByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTDeletePrivatStammsatzByIDOperationCompleted);
            }
            this.InvokeAsync("KTDeletePrivatStammsatzByID", new object[] {
                        id}, this.KTDeletePrivatStammsatzByIDOperationCompleted, userState);
        }
        
        private void OnKTDeletePrivatStammsatzByIDOperationCompleted(object arg) {
            if ((this.KTDeletePrivatStammsatzByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTDeletePrivatStammsatzByIDCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTGetEKRegionalStammsatzByVKNR", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.KT.KTStammsatz KTGetEKRegionalStammsatzByVKNR(string vknr, System.DateTime currentDate, string patient_wlc, string patient_plz, string praxis_plz) {
            object[] results = this.Invoke("KTGetEKRegionalStammsatzByVKNR", new object[] {
                        vknr,
                        currentDate,
                        patient_wlc,
                        patient_plz,
                        praxis_plz});
            return ((Dorrezo.Evlerio.Beo.KT.KTStammsatz)(results[0]));
        }
        
        /// <remarks/>
        public void KTGetEKRegionalStammsatzByVKNRAsync(string vknr, System.DateTime currentDate, string patient_wlc, string patient_plz, string praxis_plz) {
            this.KTGetEKRegionalStammsatzByVKNRAsync(vknr, currentDate, patient_wlc, patient_plz, praxis_plz, null);
        }
        
        /// <remarks/>
        public void KTGetEKRegionalStammsatzByVKNRAsync(string vknr, System.DateTime currentDate, string patient_wlc, string patient_plz, string praxis_plz, object userState) {
            if ((this.KTGetEKRegionalStammsatzByVKNROperationCompleted == null)) {
                this.KTGetEKRegionalStammsatzByVKNROperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTGetEKRegionalStammsatzByVKNROperationCompleted);
            }
            this.InvokeAsync("KTGetEKRegionalStammsatzByVKNR", new object[] {
                        vknr,
                        currentDate,
                        patient_wlc,
                        patient_plz,
                        praxis_plz}, this.KTGetEKRegionalStammsatzByVKNROperationCompleted, userState);
        }
        
        private void OnKTGetEKRegionalStammsatzByVKNROperationCompleted(object arg) {
            if ((this.KTGetEKRegionalStammsatzByVKNRCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTGetEKRegionalStammsatzByVKNRCompleted(this, new KTGetEKRegionalStammsatzByVKNRCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/KTGetIksFromStammsatzByVKNR", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.KT.KTIk[] KTGetIksFromStammsatzByVKNR(string vknr, System.DateTime currentDate, bool abrechnungsIksOnly) {
            object[] results = this.Invoke("KTGetIksFromStammsatzByVKNR", new object[] {
                        vknr,
                        currentDate,
                        abrechnungsIksOnly});
            return ((Dorrezo.Evlerio.Beo.KT.KTIk[])(results[0]));
        }
        
        /// <remarks/>
        public void KTGetIksFromStammsatzByVKNRAsync(string vknr, System.DateTime currentDate, bool abrechnungsIksOnly) {
            this.KTGetIksFromStammsatzByVKNRAsync(vknr, currentDate, abrechnungsIksOnly, null);
        }
        
        /// <remarks/>
        public void KTGetIksFromStammsatzByVKNRAsync(string vknr, System.DateTime currentDate, bool abrechnungsIksOnly, object userState) {
            if ((this.KTGetIksFromStammsatzByVKNROperationCompleted == null)) {
                this.KTGetIksFromStammsatzByVKNROperationCompleted = new System.Threading.SendOrPostCallback(this.OnKTGetIksFromStammsatzByVKNROperationCompleted);
            }
            this.InvokeAsync("KTGetIksFromStammsatzByVKNR", new object[] {
                        vknr,
                        currentDate,
                        abrechnungsIksOnly}, this.KTGetIksFromStammsatzByVKNROperationCompleted, userState);
        }
        
        private void OnKTGetIksFromStammsatzByVKNROperationCompleted(object arg) {
            if ((this.KTGetIksFromStammsatzByVKNRCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KTGetIksFromStammsatzByVKNRCompleted(this, new KTGetIksFromStammsatzByVKNRCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
