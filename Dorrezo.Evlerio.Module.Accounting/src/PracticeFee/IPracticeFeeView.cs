using System;
using Dorrezo.Evlerio.Beo.Accounting;
using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    /// <summary>
    /// This interface represents the view part of the MVP pattern for
    /// the practice fee main view. <see cref="BillingAccountingOverviewGUI"/>
    /// <see cref="IPracticeFeeEditView"/>
    /// <see cref="IPracticeFeeOverLookView"/>
    /// </summary>
    internal interface IPracticeFeeView
    {
        /// <summary>
        /// Write-only switch that locks or unlocks the whole edit control at once.
        /// </summary>
        bool PracticeFeeEditControlIsEnabled { set; }

        /// <summary>
        /// The label and the combo box are shown separately from each other.
        /// </summary>
        bool LabelAbrechnungsArtVisible { set; }

        /// <summary>
        /// Shows or hides the accounting type combo box.
        /// </summary>
        bool AbrechnungsArtVisible { set; }

        /// <summary>
        /// Locks or unlocks the accounting type combo box.
        /// </summary>
        bool AbrechnungsArtEnabled { set; }

        /// <summary>
        /// Entries of the accounting type combo box, typed as object.
        /// </summary>
        object[] AbrechnungsArtItems { get; set; }

        /// <summary>
        /// Typed as object to match the entries in AbrechnungsArtItems.
        /// </summary>
        object AbrechnungsArtSelectedItem { get; set; }


        /// <summary>
        /// Refreshes the view after the patient was changed.
        /// </summary>
        void RefreshAbrechnungsArt();

        /// <summary>
        /// Public Sub LoadAbrechnungsArt(ByVal pstrAbrechnungsArt As String)
        /// </summary>
        /// <param name="abrechnungsArt"></param>
        void LoadAbrechnungsArt(string abrechnungsArt);
    }
}
