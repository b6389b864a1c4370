using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public enum ContactItemType
    {
        MOBILE1_PHONE,
        MOBILE2_PHONE,
        MobilePhone,
        MobilePhoneMultiple,
        MobilePhoneWork,
        Phone1,
        Phone2,
        PhoneMobile,
        PhonePrivate,
        PhoneWork,
        PRIVATE_HOME_PHONE,
        PrivatePhone,
        WORK_BUSINESS_PHONE,
        WorkPhone,
    }
}
