using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    [Serializable]
    public enum ConnectorServiceTypes
    {
        AuthSignatureService,
        CardService,
        CertificateService,
        DPEService,
        EventService,
        KVKService,
        NFDService,
        PHRManagementService,
        PHRService,
        SignatureService,
        VSDService,
    }
}
