/*
 * Carries one insurance card record, serialized as KVKSmartObject, and DebuggerDisplay shows its
 * id, IK, KVName, MemberShipId and VKNR in the debugger. ApprovalDate is nullable, and no code
 * here ties it to IsApproved.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
    [XmlType("KVKSmartObject")]
    [DebuggerDisplay("KVK-> KVKID: {KVKID}, IK: {IK}, KVName: {KVName}, MemberShipId: {MemberShipId}, VKNR: {VKNR}")]
    public class KVK
    {
        public long KVKID { get; set; }
        public DateTime? ApprovalDate { get; set; }
        public string IK { get; set; }
        public bool IsApproved { get; set; }
        public string KVName { get; set; }
        public string MemberShipId { get; set; }
        public string VKNR { get; set; }
        public InsurantTypes InsurantType { get; set; }
    }
}
