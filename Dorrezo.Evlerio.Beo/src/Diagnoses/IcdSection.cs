/*
 * Top level of the section, group and diagnosis nesting: it keeps a section id, three FK-numbered
 * strings, a date and its IcdGroup list. Each group carries the SectionId of its section, but
 * nothing here sets or compares those ids.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    public class IcdSection
    {
        private long _SectionId;
        private string _FK6110;
        private string _FK6111;
        private string _FK6112;
        private DateTime? _Date;
        private List<IcdGroup> _Groups;

        public IcdSection()
        {
        }

        public IcdSection(long sectionId, string fk6110, string fk6111, string fk6112, DateTime? date, List<IcdGroup> groups)
        {
            _SectionId = sectionId;
            _FK6110 = fk6110;
            _FK6111 = fk6111;
            _FK6112 = fk6112;
            _Date = date;
            // Stored by reference without a null check, so Groups is null after the parameterless
            // constructor or a null argument.
            _Groups = groups;
        }

        public long SectionId
        {
            get { return _SectionId; }
            set { _SectionId = value; }
        }

        public string FK6112
        {
            get { return _FK6112; }
            set { _FK6112 = value; }
        }

        public string FK6110
        {
            get { return _FK6110; }
            set { _FK6110 = value; }
        }

        public string FK6111
        {
            get { return _FK6111; }
            set { _FK6111 = value; }
        }

        public DateTime? Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        public List<IcdGroup> Groups
        {
            get { return _Groups; }
            set { _Groups = value; }
        }
    }
}
