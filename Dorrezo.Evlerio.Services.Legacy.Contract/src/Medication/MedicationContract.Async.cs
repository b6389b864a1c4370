namespace Dorrezo.Evlerio.Services.Legacy.Contract.Medication
{
    using Dorrezo.Evlerio.Beo.Forms;
    using Dorrezo.Evlerio.Beo.Medication;
    using Dorrezo.Evlerio.Beo.Phr;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;

    /// <summary>
    /// Completed event args wrapper for CheckContinuousMedicationExistsForPatient.
    /// </summary>
    [GeneratedCode("icwwsdl", "1.2.0.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class CheckContinuousMedicationExistsForPatientCompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Private Members
        /// <summary>
        /// Private array of objects.
        /// </summary>
        private object[] results;
        #endregion

        /// <summary>
        /// Initializes a new instance of the CheckContinuousMedicationExistsForPatientCompletedEventArgs class.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="cancelled">if set to <c>true</c> [cancelled].</param>
        /// <param name="userState">State of the user.</param>
        internal CheckContinuousMedicationExistsForPatientCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Gets the result and checks if the call was successful.
        /// </summary>
        /// <value>The result.</value>
        public Dorrezo.Evlerio.Beo.Medication.ContinuousMedication Result
        {
            get
            {
                base.RaiseExceptionIfNecessary();
                return ((ContinuousMedication)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completed event args wrapper for FindContinuousMedicationByID.
    /// </summary>
    [GeneratedCode("icwwsdl", "1.2.0.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class FindContinuousMedicationByIDCompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Private Members
        /// <summary>
        /// Private array of objects.
        /// </summary>
        private object[] results;
        #endregion

        /// <summary>
        /// Initializes a new instance of the FindContinuousMedicationByIDCompletedEventArgs class.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="cancelled">if set to <c>true</c> [cancelled].</param>
        /// <param name="userState">State of the user.</param>
        internal FindContinuousMedicationByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Gets the result and checks if the call was successful.
        /// </summary>
        /// <value>The result.</value>
        public Dorrezo.Evlerio.Beo.Medication.ContinuousMedication Result
        {
            get
            {
                base.RaiseExceptionIfNecessary();
                return ((ContinuousMedication)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completed event args wrapper for FindContinuousMedicationsByPatientID.
    /// </summary>
    [GeneratedCode("icwwsdl", "1.2.0.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class FindContinuousMedicationsByPatientIDCompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Private Members
        /// <summary>
        /// Private array of objects.
        /// </summary>
        private object[] results;
        #endregion

        /// <summary>
        /// Initializes a new instance of the FindContinuousMedicationsByPatientIDCompletedEventArgs class.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="cancelled">if set to <c>true</c> [cancelled].</param>
        /// <param name="userState">State of the user.</param>
        internal FindContinuousMedicationsByPatientIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Gets the result and checks if the call was successful.
        /// </summary>
        /// <value>The result.</value>
        public Dorrezo.Evlerio.Beo.Medication.ContinuousMedication[] Result
        {
            get
            {
                base.RaiseExceptionIfNecessary();
                return ((ContinuousMedication[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completed event args wrapper for FindContinuousMedicationsByPatientID1.
    /// </summary>
    [GeneratedCode("icwwsdl", "1.2.0.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class FindContinuousMedicationsByPatientID1CompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Private Members
        /// <summary>
        /// Private array of objects.
        /// </summary>
        private object[] results;
        #endregion

        /// <summary>
        /// Initializes a new instance of the FindContinuousMedicationsByPatientID1CompletedEventArgs class.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="cancelled">if set to <c>true</c> [cancelled].</param>
        /// <param name="userState">State of the user.</param>
        internal FindContinuousMedicationsByPatientID1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) 
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Gets the result and checks if the call was successful.
        /// </summary>
        /// <value>The result.</value>
        public Dorrezo.Evlerio.Beo.Medication.ContinuousMedication[] Result
        {
            get
            {
                base.RaiseExceptionIfNecessary();
                return ((ContinuousMedication[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completed event args wrapper for FindMedicationCategoriesByEvlerioUserID.
    /// </summary>
    [GeneratedCode("icwwsdl", "1.2.0.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class FindMedicationCategoriesByEvlerioUserIDCompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Private Members
        /// <summary>
        /// Private array of objects.
        /// </summary>
        private object[] results;
        #endregion

        /// <summary>
        /// Initializes a new instance of the FindMedicationCategoriesByEvlerioUserIDCompletedEventArgs class.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="cancelled">if set to <c>true</c> [cancelled].</param>
        /// <param name="userState">State of the user.</param>
        internal FindMedicationCategoriesByEvlerioUserIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Gets the result and checks if the call was successful.
        /// </summary>
        /// <value>The result.</value>
        public Dorrezo.Evlerio.Beo.Medication.MedicationCategory[] Result
        {
            get
            {
                base.RaiseExceptionIfNecessary();
                return ((MedicationCategory[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completed event args wrapper for FindMedicationCategoryEntriesByCategoryID.
    /// </summary>
    [GeneratedCode("icwwsdl", "1.2.0.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class FindMedicationCategoryEntriesByCategoryIDCompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Private Members
        /// <summary>
        /// Private array of objects.
        /// </summary>
        private object[] results;
        #endregion

        /// <summary>
        /// Initializes a new instance of the FindMedicationCategoryEntriesByCategoryIDCompletedEventArgs class.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="cancelled">if set to <c>true</c> [cancelled].</param>
        /// <param name="userState">State of the user.</param>
        internal FindMedicationCategoryEntriesByCategoryIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Gets the result and checks if the call was successful.
        /// </summary>
        /// <value>The result.</value>
        public Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntry[] Result
        {
            get
            {
                base.RaiseExceptionIfNecessary();
                return ((MedicationCategoryEntry[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completed event args wrapper for CreateMedicationCategory.
    /// </summary>
    [GeneratedCode("icwwsdl", "1.2.0.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class CreateMedicationCategoryCompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Private Members
        /// <summary>
        /// Private array of objects.
        /// </summary>
        private object[] results;
        #endregion

        /// <summary>
        /// Initializes a new instance of the CreateMedicationCategoryCompletedEventArgs class.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="cancelled">if set to <c>true</c> [cancelled].</param>
        /// <param name="userState">State of the user.</param>
        internal CreateMedicationCategoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Gets the result and checks if the call was successful.
        /// </summary>
        /// <value>The result.</value>
        public Dorrezo.Evlerio.Beo.Medication.MedicationCategory Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (MedicationCategory)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completed event args wrapper for CreateMedicationCategoryEntry.
    /// </summary>
    [GeneratedCode("icwwsdl", "1.2.0.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class CreateMedicationCategoryEntryCompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Private Members
        /// <summary>
        /// Private array of objects.
        /// </summary>
        private object[] results;
        #endregion

        /// <summary>
        /// Initializes a new instance of the CreateMedicationCategoryEntryCompletedEventArgs class.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="cancelled">if set to <c>true</c> [cancelled].</param>
        /// <param name="userState">State of the user.</param>
        internal CreateMedicationCategoryEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Gets the result and checks if the call was successful.
        /// </summary>
        /// <value>The result.</value>
        public Dorrezo.Evlerio.Beo.Medication.MedicationCategoryEntry Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (MedicationCategoryEntry)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completed event args wrapper for CreateContinuousMedicationForPatient.
    /// </summary>
    [GeneratedCode("icwwsdl", "1.2.0.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class CreateContinuousMedicationForPatientCompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Private Members
        /// <summary>
        /// Private array of objects.
        /// </summary>
        private object[] results;
        #endregion

        /// <summary>
        /// Initializes a new instance of the CreateContinuousMedicationForPatientCompletedEventArgs class.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="cancelled">if set to <c>true</c> [cancelled].</param>
        /// <param name="userState">The user state.</param>
        internal CreateContinuousMedicationForPatientCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Gets the result and checks if the call was successful.
        /// </summary>
        /// <value>The result.</value>
        public PatientRecordEntry Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (PatientRecordEntry)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completed event args wrapper for FindPrescriptionsByPatientID.
    /// </summary>
    [GeneratedCode("icwwsdl", "1.2.0.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class FindPrescriptionsByPatientIDCompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Private Members
        /// <summary>
        /// Private array of objects.
        /// </summary>
        private object[] results;
        #endregion

        /// <summary>
        /// Initializes a new instance of the FindPrescriptionsByPatientIDCompletedEventArgs class.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="cancelled">if set to <c>true</c> [cancelled].</param>
        /// <param name="userState">State of the user.</param>
        internal FindPrescriptionsByPatientIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Gets the result and checks if the call was successful.
        /// </summary>
        /// <value>The result.</value>
        public Dorrezo.Common.Collections.DictionaryWrapper<long, FormularContainer> Result
        {
            get
            {
                base.RaiseExceptionIfNecessary();
                return ((Dorrezo.Common.Collections.DictionaryWrapper<long, FormularContainer>)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completed event args wrapper for FindMedicationCategoryEntry
    /// </summary>
    [GeneratedCode("icwwsdl", "1.2.0.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class FindMedicationCategoryEntryCompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Private Members
        /// <summary>
        /// Private array of objects.
        /// </summary>
        private object[] results;
        #endregion

        /// <summary>
        /// Initializes a new instance of the FindMedicationCategoryEntryCompletedEventArgs class.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="cancelled">if set to <c>true</c> [cancelled].</param>
        /// <param name="userState">The user state.</param>
        internal FindMedicationCategoryEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Gets the result and checks if the call was successful.
        /// </summary>
        /// <value>The result.</value>
        public MedicationCategoryEntry Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (MedicationCategoryEntry)this.results[0];
            }
        }
    }

    /// <summary>
    /// Completed event args wrapper for CheckMedicationCategoryEntryExists.
    /// </summary>
    [GeneratedCode("icwwsdl", "1.2.0.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class CheckMedicationCategoryEntryExistsCompletedEventArgs : AsyncCompletedEventArgs
    {
        #region Private Members
        /// <summary>
        /// Private array of objects.
        /// </summary>
        private object[] results;
        #endregion

        /// <summary>
        /// Initializes a new instance of the CheckMedicationCategoryEntryExistsCompletedEventArgs class.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="cancelled">if set to <c>true</c> [cancelled].</param>
        /// <param name="userState">The user state.</param>
        internal CheckMedicationCategoryEntryExistsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Gets the result and checks if the call was successful.
        /// </summary>
        /// <value>The result.</value>
        public bool Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (bool)this.results[0];
            }
        }
    }
}
