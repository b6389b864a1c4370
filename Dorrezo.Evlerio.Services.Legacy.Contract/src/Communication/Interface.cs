using System;
using System.Security.Cryptography.X509Certificates;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Communication
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IsConnectorPresentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal IsConnectorPresentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Communication.Data.OperationContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IsCardPresentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal IsCardPresentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Communication.Data.OperationContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ReadContractDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ReadContractDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Communication.Data.OperationContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }

        public Dorrezo.Communication.Data.ContractData cd
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.ContractData)(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ReadInsurantDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ReadInsurantDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Communication.Data.OperationContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }

        public Dorrezo.Communication.Data.InsurantStatus stat
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.InsurantStatus)(this.results[1]));
            }
        }

        public bool uptodate
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VerifyCardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal VerifyCardCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Communication.Data.OperationContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InitCardOperationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal InitCardOperationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Communication.Data.OperationContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }

        public Dorrezo.Evlerio.Beo.Communication.CardPresentCheck state
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Communication.CardPresentCheck)(this.results[1]));
            }
        }

        public Dorrezo.Evlerio.Beo.Communication.CardHandle ch
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Communication.CardHandle)(this.results[2]));
            }
        }

        public Dorrezo.Communication.Data.ContractData cd
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.ContractData)(this.results[3]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ReadCertificateListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ReadCertificateListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Communication.Data.OperationContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }

        public X509Certificate[] certs
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((X509Certificate[])(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ReadPrescriptionListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ReadPrescriptionListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Communication.Data.OperationContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }

        public Dorrezo.Communication.Data.PrescriptionInfo[] prescriptionlist
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.PrescriptionInfo[])(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ReadPrescriptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ReadPrescriptionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Communication.Data.OperationContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }

        public Dorrezo.Communication.Data.Prescription prescription
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.Prescription)(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DeleteOrphansCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal DeleteOrphansCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Communication.Data.OperationContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }

        public int prescriptionsDeleted
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ReadPrescriptionAsHtmlCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ReadPrescriptionAsHtmlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Communication.Data.OperationContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }

        public string html
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DeletePrescriptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal DeletePrescriptionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Communication.Data.OperationContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IsValidSignedPrescriptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal IsValidSignedPrescriptionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Communication.Data.OperationContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WritePrescriptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal WritePrescriptionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Communication.Data.OperationContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }

        public string tan
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }

        public string prescriptionXml
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ReadEmergencyDatasetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ReadEmergencyDatasetCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Communication.Data.OperationContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }

        public Dorrezo.Communication.Data.EmergencyDataSet eds
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.EmergencyDataSet)(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WriteEmergencyDatasetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal WriteEmergencyDatasetCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Communication.Data.OperationContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SignEmergencyDatasetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal SignEmergencyDatasetCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dorrezo.Communication.Data.OperationContainer Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }

        public Dorrezo.Communication.Data.EmergencyDataSet signedEds
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.EmergencyDataSet)(this.results[1]));
            }
        }
    }
}
