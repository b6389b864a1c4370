/*
 * Holds the middle level of a nesting in which IcdSection lists groups and each group lists its
 * Diagnosis objects: a group id, three FK-numbered strings, a date and the id of its section. The
 * links exist both as ids and as lists, but neither the constructor nor the setters check that
 * SectionId matches the owning section or that each Diagnosis.GroupId matches GroupId.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    public class IcdGroup
    {
        private long _GroupId;
        private string _FK6113;
        private string _FK6114;
        private string _FK6115;
        private DateTime? _Date;
        private long _SectionId;
        private List<Diagnosis> _Diagnoses;

        public IcdGroup()
        {
        }

        public IcdGroup(long groupId, string fk6113, string fk6114, string fk6115, DateTime? date, long sectionId, List<Diagnosis> diagnoses)
        {
            _GroupId = groupId;
            _FK6113 = fk6113;
            _FK6114 = fk6114;
            _FK6115 = fk6115;
            _Date = date;
            _SectionId = sectionId;
            // The list is stored by reference without a null check, so Diagnoses is null after the
            // parameterless constructor or a null argument.
            _Diagnoses = diagnoses;
        }

        public long GroupId
        {
            get { return _GroupId; }
            set { _GroupId = value; }
        }

        public string FK6115
        {
            get { return _FK6115; }
            set { _FK6115 = value; }
        }

        public string FK6113
        {
            get { return _FK6113; }
            set { _FK6113 = value; }
        }

        public string FK6114
        {
            get { return _FK6114; }
            set { _FK6114 = value; }
        }

        public DateTime? Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        public long SectionId
        {
            get { return _SectionId; }
            set { _SectionId = value; }
        }

        public List<Diagnosis> Diagnoses
        {
            get { return _Diagnoses; }
            set { _Diagnoses = value; }
        }
    }
}
