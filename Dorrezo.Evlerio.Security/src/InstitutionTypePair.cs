/*
 * Pairs an InstitutionType with its display text and builds a lookup from parallel arrays of types
 * and texts; ToString yields the display text.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{
    [Serializable]
    public class InstitutionTypePair
    {
        private InstitutionType _OrgType;
        private string _DisplayString;

        public InstitutionTypePair(InstitutionType orgType, string displayString)
        {
            _OrgType = orgType;
            _DisplayString = displayString;
        }

        public InstitutionType OrgType
        {
            get { return _OrgType; }
        }

        public string DisplayString
        {
            get { return _DisplayString; }
        }

        public static Dictionary<InstitutionType, InstitutionTypePair> CreateOrganisationTypePairDictionary(InstitutionType[] organisationTypes, string[] displayStrings)
        {
            // The arrays are read by the same index, so displayStrings must be at least as long as
            // organisationTypes; a type listed twice makes Add throw ArgumentException.
            Dictionary<InstitutionType, InstitutionTypePair> list = new Dictionary<InstitutionType, InstitutionTypePair>(organisationTypes.Length);
            for (int i = 0; i < organisationTypes.Length; i++)
            {
                list.Add(organisationTypes[i], new InstitutionTypePair(organisationTypes[i], displayStrings[i]));
            }
            return list;
        }

        public override string ToString()
        {
            return _DisplayString;
        }
    }
}
