namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    using System.Collections.Generic;
    using System.Data;
    using Dorrezo.Evlerio.Beo.HausarztPlus.Analyses;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.UI;

    /// <summary>
    /// Schnittstellenklasse zur Verarbeitung von Treffer für Multimorbidität
    /// </summary>
    public interface IMultiMorbiLogView
    {
        #region Properties

        /// <summary>
        /// Liste der Hinweise für den Hauptarzt 
        /// </summary>
        List<ClinicalPictureResponse> Response { get; set; }

        /// <summary>
        /// Gets or sets the DataSource.
        /// </summary>
        DataTable DataSource { set; }

        /// <summary>
        /// Gets or sets CreatorName.
        /// </summary>
        string CreatorName { set; }

        /// <summary>
        /// Gets or sets CreatedFor.
        /// </summary>
        string CreatedFor { set; }

        /// <summary>
        /// Gets or sets CreatorMemberId.
        /// </summary>
        string CreatorMemberId { set; }

        /// <summary>
        /// Gets or sets CreationDate.
        /// </summary>
        string CreationDate { set; }

        /// <summary>
        /// Gets or sets CreationTime.
        /// </summary>
        string CreationTime { set; }

        /// <summary>
        /// Gets or sets TimePostfixVisibility.
        /// </summary>
        bool TimePostfixVisibility { set; }

        /// <summary>
        /// Gets or sets CostCenterId.
        /// </summary>
        long CostCenterId { get; set; }

        /// <summary>
        /// Gets or sets CareProviderId.
        /// </summary>
        long CareProviderId { get; set; }

        /// <summary>
        /// Gets or sets LogDate.
        /// </summary>
        System.DateTime LogDate { get; set; }

        /// <summary>
        /// Gets or sets LoggedCareProvider
        /// </summary>
        List<long> LoggedCareProvider { get; set; }
        /// <summary>
        /// Read-only, so callers cannot replace the document through this interface.
        /// </summary>
        Document AccountingDocument { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Blendet die Menüeinträge ein oder aus.
        /// </summary>
        /// <param name="show">Einblenden = true, Ausblenden = false.</param>
        void ShowFilter(bool show); // AL49758p3 - #5615
        #endregion
    }
}
