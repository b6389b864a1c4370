/*
 * Exposes the display names of the known form templates, each read from SR on every access.
 * AllNames is built once in the static constructor from six of these names. It therefore holds the
 * strings SR returned at that moment and omits Referral, Hospitalisation, RawPatientHeader and
 * PracticeFeeReceiptEmergency.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Forms
{
    [Serializable]
    public static class FormularTemplateName
    {
        public static string KvPrescription => SR.KvPrescription;
        public static string BtmPrescription => SR.BtmPrescription;
        public static string PrivatePrescription => SR.PrivatePrescription;
        public static string Referral => SR.Referral;
        public static string Hospitalisation => SR.Hospitalisation;
        public static string RawPatientHeader => SR.RawPatientHeader;
        public static string GreenPrescription => SR.GreenPrescription;
        public static string SSBPrescription => SR.SSBPrescription;

        private static List<string> _AllNames;

        public static List<string> AllNames
        {
            // Returns the shared list itself, so any change a caller makes to it is seen by every
            // other caller.
            get { return _AllNames; }
        }

        public static string PracticeFeeReceipt => SR.PracticeFeeReceipt;

        public static string PracticeFeeReceiptEmergency => SR.PracticeFeeReceiptEmergency;

        static FormularTemplateName()
        {
            _AllNames = new List<string>(
                new string[] {
                    FormularTemplateName.BtmPrescription,
                    FormularTemplateName.KvPrescription,
                    FormularTemplateName.PrivatePrescription,
                    FormularTemplateName.GreenPrescription,
                    FormularTemplateName.SSBPrescription,
                    FormularTemplateName.PracticeFeeReceipt
                });
        }
    }
}
