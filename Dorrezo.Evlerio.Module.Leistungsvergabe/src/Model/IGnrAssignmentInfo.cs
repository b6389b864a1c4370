/*
 * Read-only data for one Ziffer assignment: date, quantity, an optional Steigerungsfaktor and a
 * Begruendung.
 */
using System;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Information about a gnr.
    /// </summary>
    internal interface IGnrAssignmentInfo
    {
        DateTime Date
        {
            get;
        }

        int Quantity
        {
            get;
        }

        double? Steigerungsfaktor
        {
            get;
        }

        string Begruendung
        {
            get;
        }
    }
}
