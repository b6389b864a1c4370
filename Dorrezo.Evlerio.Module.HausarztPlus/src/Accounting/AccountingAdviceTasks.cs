using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Analyses;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using AccountingPatientFlagAdvice = Dorrezo.Evlerio.Beo.Accounting.AccountingPatientFlagAdvice;
using AccountingPatientFlagAdviceRequest = Dorrezo.Evlerio.Beo.Accounting.AccountingPatientFlagAdviceRequest;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    /// <summary>Result of the multimorbidity information request.</summary>
    public class GetMultiMorbiInformationCompletedEventArgs : EventArgs
    {
        public GetMultiMorbiInformationCompletedEventArgs(List<ClinicalPictureResponse> response) { Response = response; }
        public List<ClinicalPictureResponse> Response { get; private set; }
    }

    /// <summary>Result of the doctor-patient contact advice request.</summary>
    public class GetAccountingDoctorPatientContactAdviceCompletedEventArgs : EventArgs
    {
        public GetAccountingDoctorPatientContactAdviceCompletedEventArgs(List<AccountingDoctorPatientContactAdvice> advices) { Advices = advices; }
        public List<AccountingDoctorPatientContactAdvice> Advices { get; private set; }
    }

    /// <summary>Result of the HIB diagnosis P3 advice request.</summary>
    public class GetAccountingHIBDiagnosisP3AdviceCompletedEventArgs : EventArgs
    {
        public GetAccountingHIBDiagnosisP3AdviceCompletedEventArgs(List<AccountingHIBDiagnosisP3Advice> advices) { Advices = advices; }
        public List<AccountingHIBDiagnosisP3Advice> Advices { get; private set; }
    }

    /// <summary>Result of the patient flag advice request.</summary>
    public class GetAccountingPatientFlagAdviceCompletedEventArgs : EventArgs
    {
        public GetAccountingPatientFlagAdviceCompletedEventArgs(List<AccountingPatientFlagAdvice> advices) { Advices = advices; }
        public List<AccountingPatientFlagAdvice> Advices { get; private set; }
    }

    /// <summary>
    /// Base of the accounting hint requests: calls the service and hands the result to the
    /// completion handler. A failed call hands on an empty result, so a caller waiting for it ends.
    /// </summary>
    public abstract class AccountingAdviceTask<TArgs> where TArgs : EventArgs
    {
        private readonly IWin32Window _Owner;
        private readonly EventHandler<TArgs> _Completed;

        protected AccountingAdviceTask(IWin32Window owner, EventHandler<TArgs> completed)
        {
            _Owner = owner;
            _Completed = completed;
        }

        protected void Run(Func<TArgs> call, Func<TArgs> empty)
        {
            TArgs args;
            try
            {
                args = call();
            }
            catch (Exception ex)
            {
                Dorrezo.Common.Diagnostics.Log.Warn("accounting hint request failed", ex);
                args = empty();
            }
            _Completed?.Invoke(_Owner, args);
        }
    }

    public class MultiMorbiInformationTask : AccountingAdviceTask<GetMultiMorbiInformationCompletedEventArgs>
    {
        public MultiMorbiInformationTask(IWin32Window owner, EventHandler<GetMultiMorbiInformationCompletedEventArgs> completed) : base(owner, completed) { }

        public void GetMultiMorbiInformation(HausarztPlusServiceProxy service, MultiMorbiInformationRequest r)
        {
            Run(() => new GetMultiMorbiInformationCompletedEventArgs(service.GetMultiMorbiInformation(r) ?? new List<ClinicalPictureResponse>()),
                () => new GetMultiMorbiInformationCompletedEventArgs(new List<ClinicalPictureResponse>()));
        }
    }

    public class AccountingDoctorPatientContactAdviceTask : AccountingAdviceTask<GetAccountingDoctorPatientContactAdviceCompletedEventArgs>
    {
        public AccountingDoctorPatientContactAdviceTask(IWin32Window owner, EventHandler<GetAccountingDoctorPatientContactAdviceCompletedEventArgs> completed) : base(owner, completed) { }

        public void GetAccountingDoctorPatientContactAdvices(HausarztPlusServiceProxy service, AccountingDoctorPatientContactAdviceRequest r)
        {
            Run(() => new GetAccountingDoctorPatientContactAdviceCompletedEventArgs(new List<AccountingDoctorPatientContactAdvice>(service.GetAccountingDoctorPatientContactAdvices(r) ?? new AccountingDoctorPatientContactAdvice[0])),
                () => new GetAccountingDoctorPatientContactAdviceCompletedEventArgs(new List<AccountingDoctorPatientContactAdvice>()));
        }
    }

    public class AccountingHIBDiagnosisP3AdviceTask : AccountingAdviceTask<GetAccountingHIBDiagnosisP3AdviceCompletedEventArgs>
    {
        public AccountingHIBDiagnosisP3AdviceTask(IWin32Window owner, EventHandler<GetAccountingHIBDiagnosisP3AdviceCompletedEventArgs> completed) : base(owner, completed) { }

        public void GetAccountingHIBDiagnosisP3Advices(HausarztPlusServiceProxy service, AccountingHIBDiagnosisP3AdviceRequest r)
        {
            Run(() => new GetAccountingHIBDiagnosisP3AdviceCompletedEventArgs(new List<AccountingHIBDiagnosisP3Advice>(service.GetAccountingHIBDiagnosisP3Advices(r) ?? new AccountingHIBDiagnosisP3Advice[0])),
                () => new GetAccountingHIBDiagnosisP3AdviceCompletedEventArgs(new List<AccountingHIBDiagnosisP3Advice>()));
        }
    }

    public class AccountingPatientFlagAdviceTask : AccountingAdviceTask<GetAccountingPatientFlagAdviceCompletedEventArgs>
    {
        public AccountingPatientFlagAdviceTask(IWin32Window owner, EventHandler<GetAccountingPatientFlagAdviceCompletedEventArgs> completed) : base(owner, completed) { }

        public void GetAccountingPatientFlagAdvices(HausarztPlusServiceProxy service, AccountingPatientFlagAdviceRequest r)
        {
            Run(() => new GetAccountingPatientFlagAdviceCompletedEventArgs(new List<AccountingPatientFlagAdvice>(service.GetAccountingPatientFlagAdvices(r) ?? new AccountingPatientFlagAdvice[0])),
                () => new GetAccountingPatientFlagAdviceCompletedEventArgs(new List<AccountingPatientFlagAdvice>()));
        }
    }
}
