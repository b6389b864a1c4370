using System;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Summary description for CostCenterAnnexData
    /// </summary>
    [Serializable]
    public struct CostCenterAnnexData
    {
        #region Data-Elemente für die Datenbankstruktur

        /// <summary>
        /// Name der Annexabrechnung. Dieser kann von dem ursprünglichen Namen der CostCenter Annex Abrechnung abweichen.
        /// </summary>
        [Constraint(NonNull=true, MaxChars=60)]
        public string Name;
        /// <summary>
        /// Stempelzeilen in einem Array. Einige Stempelzeilen können auch leere Zeilen darstellen.
        /// </summary>
        public string[] StampLines;
        /// <summary>
        /// Kostenstellennummer der Annex Abrechnung (NBSNR)
        /// </summary>
        public string NBSNR;
        /// <summary>
        /// Gibt an, ob die Annexabrechnung aktiv ist. Abrechnungen aus inaktiven Annexabrechnungen können nicht durchgeführt werden.
        /// </summary>
        public bool Enabled;
        /// <summary>
        /// Verlinkung zum ursprünglichen Kostenträger. Annexe werden immer von einem Kostenträger abgeleitet und speichern nur zusätzliches Informationen.
        /// </summary>
        [Constraint(NonNull = true)]
        public long CostCenterid;

        #endregion


        /// <summary>
        /// Telefonnummer der Annexabrechnung, falls sie von der Telefonnummer des CostCenter abweicht.
        /// </summary>
        [Constraint(NonNull = true, MaxChars = 60)]
        public string Phone;

        /// <summary>
        /// Faxnummer der Annexabrechnung, falls sie von der Faxnummer des CostCenter abweicht.
        /// </summary>
        [Constraint(MaxChars = 60)]
        public string Fax;

        /// <summary>
        /// EMailAdresse der Annexabrechnung, falls sie von der EmailAdresse des CostCenter abweicht.
        /// </summary>
        [Constraint(MaxChars = 60)]
        public string Email;

        /// <summary>
        /// Straße der Annexabrechnung, falls sie von der Straße des CostCenter abweicht.
        /// </summary>
        [Constraint(MaxChars = 60)]
        public string Street;

        /// <summary>
        /// Postleitzahl der Annexabrechnung, falls sie von der Postleitzahl des CostCenter abweicht.
        /// </summary>
        [Constraint(MaxChars = 60)]
        public string PostCode;

        /// <summary>
        /// Stadt/Ort der Annexabrechnung, falls sie von der Stadt des CostCenter abweicht.
        /// </summary>
        [Constraint(MaxChars = 60)]
        public string City;

        /// <summary>
        /// Postfach der Annexabrechnung, falls sie vom Postfach des CostCenter abweicht.
        /// </summary>
        [Constraint(MaxChars = 60)]
        public string PostOfficeBox;

        /// <summary>
        /// Hausnummer der Annexabrechnung, falls sie von der Hausnummer des CostCenter abweicht.
        /// </summary>
        [Constraint(MaxChars = 60)]
        public string HouseNumber;
        

        /// <summary>
        /// Default sets up nine stamp lines, the number of StampLine columns the loader reads; all
        /// other fields stay null or zero.
        /// </summary>
        public static CostCenterAnnexData Default
        {
            get
            {
                CostCenterAnnexData data = new CostCenterAnnexData();
                data.StampLines = new string[9];

                return data;
            }
        }

        public override string ToString()
        {
            return this.Name;
        }

        #region Validierung
        /// <summary>
        /// Validiert die Struktur auf fehlende oder fehlerhafte Daten
        /// </summary>
        /// <param name="costCenterAnnexID">ID der CostCenterAnnex</param>
        /// <param name="data">Daten der CostCenterAnnex</param>
        /// <param name="org">Organisation</param>
        /// <exception cref="ValidationException"></exception>
        internal void Validate(long costCenterAnnexID, CostCenterAnnexData data, Organisation org)
        {
            foreach (CostCenterAnnex item in org.CostCenterAnnexes)
            {
                if (item.ID != costCenterAnnexID && item.Name == data.Name)
                {
                    throw new ValidationException
                        (string.Format(SR.Message_AlreadyExists, SR.DB_MessagePart_CostCenterAnnex), this.GetType().GetField("Name"));
                }

                // Compares against the BSNR of the other annexes, which is their NBSNR.
                if (item.ID != costCenterAnnexID && item.BSNR == data.NBSNR)
                {
                    throw new ValidationException
                        (string.Format(SR.Message_AlreadyExists, SR.DB_MessagePart_CostCenterAnnex), this.GetType().GetField("NBSNR"));
                }


                
            }
        }

        /// <summary>
        /// Überprüft alle, auch von .NET vorgegebenen Einschränkungen (NonNull, usw.) auf fehlende Daten
        /// </summary>
        /// <param name="costCenterAnnex"> umzuschreibende CostCenterAnnex </param>
        /// <param name="org">Organisation</param>
        internal void Validate(CostCenterAnnex costCenterAnnex, Organisation org)
        {
            ConstraintAttribute.Validate(this);
        }


        #endregion  
    }
}
