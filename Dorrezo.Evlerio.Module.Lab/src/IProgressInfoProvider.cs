/*
 * Declares an internal contract that only exposes the current Patient, read-only.
 */
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Module.Lab
{
    internal interface IProgressInfoProvider
    {
        Dorrezo.Evlerio.Beo.PatientManagement.Patient CurrentPatient { get; }
    }
}
