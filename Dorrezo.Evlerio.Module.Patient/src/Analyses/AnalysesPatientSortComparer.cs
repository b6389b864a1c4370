/*
 * Orders grid cells by the patient sort name of the object held in the "container" cell of each
 * cell's row, for use as a non-generic IComparer. Compare picks a branch from the type of the
 * first row's container, casts the second row's container to that same type, reads a name from
 * each and hands the pair to string.Compare. Missing cells, empty values, containers of a type
 * with no branch and empty names all count as equal and return 0.
 */
using System.Collections;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Remedy;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    public class AnalysesPatientSortComparer : IComparer
    {
        public AnalysesPatientSortComparer() { }

        /// <summary>
        /// Returns a negative number, zero or a positive number as x's patient name sorts before,
        /// with or after y's. Both rows are expected to hold containers of the same type, because
        /// only x's container is type-tested and y's is cast directly.
        /// </summary>
        public int Compare(object x, object y)
        {
            UltraGridCell cellX = (UltraGridCell)x;
            UltraGridCell cellY = (UltraGridCell)y;

            // A null cell, or a cell without a value, counts as equal to anything, so such rows
            // get no defined place in the order.
            if (cellX == null || cellX.Value == null || cellY == null || cellY.Value == null)
                return 0;

            string nameX = string.Empty;
            string nameY = string.Empty;
            // Both rows must have a cell keyed "container". Its value, not the sorted cell's own
            // value, decides the order.
            object containerX = cellX.Row.Cells["container"].Value;
            object containerY = cellY.Row.Cells["container"].Value;

            if (containerX is DailyListPatientContainer)
            {
                nameX = ((DailyListPatientContainer)containerX).Patient.SortPatientName;
                DailyListPatientContainer patientY = (DailyListPatientContainer)containerY;
                // Casting a null container yields null, so this check leaves nameY empty when y's
                // row holds no container.
                if (patientY != null)
                    nameY = patientY.Patient.SortPatientName;
            }
            else if (containerX is DiagnosesStatisticRow)
            {
                nameX = ((DiagnosesStatisticRow)containerX).Patient.SortPatientName;
                DiagnosesStatisticRow rowY = (DiagnosesStatisticRow)containerY;
                if (rowY != null)
                    nameY = rowY.Patient.SortPatientName;
            }
            else if (containerX is NewEntryFilesPatientContainer)
            {
                nameX = ((NewEntryFilesPatientContainer)containerX).Patient.SortPatientName;
                NewEntryFilesPatientContainer patientY = (NewEntryFilesPatientContainer)containerY;
                if (patientY != null)
                    nameY = patientY.Patient.SortPatientName;
            }
            else if (containerX is PatientContainer)
            {
                nameX = ((PatientContainer)containerX).Patient.SortPatientName;
                PatientContainer patientY = (PatientContainer)containerY;
                if (patientY != null)
                    nameY = patientY.Patient.SortPatientName;
            }
            else if (containerX is PrescriptionStatisticPatient)
            {
                nameX = ((PrescriptionStatisticPatient)containerX).SortPatientName;
                PrescriptionStatisticPatient patientY = (PrescriptionStatisticPatient)containerY;
                if (patientY != null)
                    nameY = patientY.SortPatientName;
            }
            else if (containerX is Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Patient)
            {
                nameX = ((Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Patient)containerX).SortPatientName;
                Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Patient patientY = (Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Patient)containerY;
                if (patientY != null)
                    nameY = patientY.SortPatientName;
            }
            else if (containerX is RemedyPatientInfo)
            {
                // In this branch the name is the string held in Patient itself, not a
                // SortPatientName property.
                nameX = ((RemedyPatientInfo)containerX).Patient;
                RemedyPatientInfo patientY = (RemedyPatientInfo)containerY;
                if (patientY != null)
                    nameY = patientY.Patient;
            }
            else if (containerX is PatientCombinedSearchContainer)
            {
                nameX = ((PatientCombinedSearchContainer)containerX).Patient.SortPatientName;
                PatientCombinedSearchContainer patientY = (PatientCombinedSearchContainer)containerY;
                if (patientY != null)
                    nameY = patientY.Patient.SortPatientName;
            }
            else if (containerX is ScheinSearchStatisticRow)
            {
                nameX = ((ScheinSearchStatisticRow)containerX).Patient.SortPatientName;
                ScheinSearchStatisticRow rowY = (ScheinSearchStatisticRow)containerY;
                if (rowY != null)
                    nameY = rowY.Patient.SortPatientName;
            }

            // An empty name on either side makes the pair equal. This includes the case where x's
            // container matched no branch.
            if (string.IsNullOrEmpty(nameX) || string.IsNullOrEmpty(nameY))
                return 0;

            // Culture-sensitive, case-sensitive comparison of the two names. For example, "Adam"
            // against "Becker" gives a negative result, so Adam's row sorts first.
            return string.Compare(nameX, nameY);
        }
    }
}
