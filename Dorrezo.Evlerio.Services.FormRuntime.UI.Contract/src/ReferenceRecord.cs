/*
 * Identifies a form record by its Id and RegistryType, and also carries a DetailId and a creation
 * time. Only code inside this assembly can set values, through CreateRecordIdentifier or the
 * internal setters, so callers elsewhere can only read them. Equality and hashing use Id and
 * RegistryType alone, so two records that differ only in DetailId or DateCreated compare equal and
 * hash alike.
 */
using System;
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract {
        public class ReferenceRecord : IEquatable<ReferenceRecord> {

                /// <summary>
                /// -1 marks an id that has not been assigned; a record built with the parameterless
                /// constructor keeps it until Id is set.
                /// </summary>
                private long _Id = -1;
                private Dorrezo.Evlerio.Services.FormRuntime.UI.Common.RegistryType _RegistryType;
                /// <summary>
                /// Also starts at -1, and CreateRecordIdentifier never sets it, so identifiers made
                /// there keep -1 here.
                /// </summary>
                private long _DetailId = -1;
                private DateTime _DateCreated;

                /// <summary>
                /// Sets only Id and RegistryType, so DetailId stays -1 and DateCreated stays
                /// DateTime.MinValue.
                /// </summary>
                internal static ReferenceRecord CreateRecordIdentifier(long id, Dorrezo.Evlerio.Services.FormRuntime.UI.Common.RegistryType registryType) {
                        return new ReferenceRecord {
                                Id = id,
                                RegistryType = registryType
                        };
                }

                /// <summary>
                /// The client form record identifier.
                /// </summary>
                public long Id {
                        get {
                                return _Id;
                        }
                        // Id feeds GetHashCode, so changing it while the record sits in a
                        // hash-based collection leaves it filed under its old hash.
                        internal set {
                                _Id = value;
                        }
                }

                /// <summary>
                /// The client form record type.
                /// </summary>
                public Dorrezo.Evlerio.Services.FormRuntime.UI.Common.RegistryType RegistryType {
                        get {
                                return _RegistryType;
                        }
                        internal set {
                                _RegistryType = value;
                        }
                }
                
                /// <summary>
                /// The record identifier, which relates to the formId of any filterable string.
                /// </summary>
                public long DetailId {
                        get {
                                return _DetailId;
                        }
                        internal set {
                                _DetailId = value;
                        }
                }

                /// <summary>
                /// The form record creation time.
                /// </summary>
                public DateTime DateCreated {
                        get {
                                return _DateCreated;
                        }
                        internal set {
                                _DateCreated = value;
                        }
                }

                /// <summary>
                /// Null gives false and the same reference gives true; otherwise both Id and
                /// RegistryType must match. For example, two records with Id 5 and the same type
                /// are equal even if their DetailIds differ.
                /// </summary>
                public bool Equals(ReferenceRecord other) {
                        bool equals = false;
                        if (other != null) {
                                if (ReferenceEquals(other, this)) {
                                        equals = true;
                                }
                                else {
                                        bool compareId = Id == other.Id;
                                        bool compareType = RegistryType == other.RegistryType;
                                        equals = compareId && compareType;
                                }
                        }
                        return equals;
                }

                /// <summary>
                /// Null or any object that is not a ReferenceRecord gives false; otherwise the
                /// typed Equals decides, so both overloads agree.
                /// </summary>
                public override bool Equals(object obj) {
                        bool equals = false;
                        if (obj != null) {
                                ReferenceRecord other = obj as ReferenceRecord;
                                if (other != null) {
                                        equals = Equals(other);
                                }
                        }
                        return equals;
                }

                /// <summary>
                /// Adds the hashes of the same two fields that Equals compares, so equal records
                /// always hash alike. Different pairs can still collide whenever their sums match.
                /// </summary>
                public override int GetHashCode() {
                        int hash = _Id.GetHashCode();
                        int type = _RegistryType.GetHashCode();
                        return hash + type;
                }
        }
}
