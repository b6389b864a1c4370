namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
    using System.Collections.Generic;
    using System.Data;

    using Dorrezo.Evlerio.Beo.Common;
    using Dorrezo.Evlerio.Beo.HausarztPlus;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Security;

    /// <summary>
    /// Schnittstellenklasse zur Verarbeitung von Versendungslog.
    /// </summary>
    public interface IPatientParticipationSendInfoView
    {
        #region Properties

        /// <summary>
        /// Gets or sets List of PatientParticipationSendInfos.
        /// </summary>
        List<PatientParticipationSendInfo> SendInfos { get; set; }

        /// <summary>
        /// Gets or sets the DataSource.
        /// </summary>
        DataTable DataSource { set; }

        /// <summary>
        /// Gets or sets Quarters.
        /// </summary>
        List<Quarter> Quarters { set; }

        /// <summary>
        /// Gets or sets Contracts.
        /// </summary>
        SortedList<string, string> Contracts { set; }

        /// <summary>
        /// Gets or sets CareProviders.
        /// </summary>
        List<KeyValuePair<long, CareProvider>> CareProviders { set; }

        /// <summary>
        /// Gets or sets SendStates.
        /// </summary>
        List<KeyValuePair<PatientParticipationSendState, string>> SendStates { set; }
        #endregion

        #region Methods

        /// <summary>
        /// Takes the send infos as an argument, separately from the SendInfos property.
        /// </summary>
        void RefreshView(List<PatientParticipationSendInfo> sendInfos);
        #endregion
    }
}
