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
        PRIVATE_HOME_PHONE,
        PrivatePhone,
        WORK_BUSINESS_PHONE,
        WorkPhone,

        // The patient view's names of the kinds the data layer reads a patient's phones as.
        PhoneMobile = MobilePhone,
        PhonePrivate = PrivatePhone,
        PhoneWork = WorkPhone,
    }
}
