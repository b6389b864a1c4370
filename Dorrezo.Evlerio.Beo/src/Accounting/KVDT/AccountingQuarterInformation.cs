/*
 * Describes quarter accounting status as an Int32 array of accounted entries and a String array of
 * entries that cannot be accounted.
 */
using System;

namespace Dorrezo.Evlerio.Beo.Accounting.KVDT
{
    public class AccountingQuarterInformation
    {
        public Int32[] AccountedQuarterInformation
        {
            get;
            set;
        }

        public String[] NotAccountableQuarterInformation
        {
            get;
            set;
        }
    }
}
