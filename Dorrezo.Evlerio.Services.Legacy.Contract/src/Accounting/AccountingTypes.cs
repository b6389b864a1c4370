namespace Dorrezo.Evlerio.Services.Legacy.Contract.Accounting {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InvoiceToDBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal InvoiceToDBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceExtended Result {
            get {
                RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceExtended)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InvoiceFromDBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal InvoiceFromDBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceExtended Result {
            get {
                RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceExtended)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PaymentToDBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal PaymentToDBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentExtended Result {
            get {
                RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentExtended)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PaymentFromDBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal PaymentFromDBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentExtended Result {
            get {
                RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentExtended)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPaymentListCompletedEventHandler(object sender, GetPaymentListCompletedEventArgs e);
}
