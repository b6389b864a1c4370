#pragma warning disable 1591

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Statistic {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Data;
    using System.Diagnostics;
    using Dorrezo.Evlerio.Client;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="StatisticServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItem(false)]
    public class StatisticServiceProxy : WebServiceAccessBase, IStatisticService {
        
        private System.Threading.SendOrPostCallback GetStatistic4ColumnsAndSqlQueryOperationCompleted;

        public StatisticServiceProxy() {
            this.ServiceName = "StatisticService";
        }

        public event GetStatistic4ColumnsAndSqlQueryCompletedEventHandler GetStatistic4ColumnsAndSqlQueryCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetStatistic4ColumnsAndSqlQuery", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStatistic4ColumnsAndSqlQuery(string query) {
            object[] results = this.Invoke("GetStatistic4ColumnsAndSqlQuery", new object[] {
                        query});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetStatistic4ColumnsAndSqlQueryAsync(string query) {
            this.GetStatistic4ColumnsAndSqlQueryAsync(query, null);
        }
        
        public void GetStatistic4ColumnsAndSqlQueryAsync(string query, object userState) {
            if ((this.GetStatistic4ColumnsAndSqlQueryOperationCompleted == null)) {
                this.GetStatistic4ColumnsAndSqlQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatistic4ColumnsAndSqlQueryOperationCompleted);
            }
            this.InvokeAsync("GetStatistic4ColumnsAndSqlQuery", new object[] {
                        query}, this.GetStatistic4ColumnsAndSqlQueryOperationCompleted, userState);
        }
        
        private void OnGetStatistic4ColumnsAndSqlQueryOperationCompleted(object arg) {
            if ((this.GetStatistic4ColumnsAndSqlQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatistic4ColumnsAndSqlQueryCompleted(this, new GetStatistic4ColumnsAndSqlQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
#pragma warning restore 1591
