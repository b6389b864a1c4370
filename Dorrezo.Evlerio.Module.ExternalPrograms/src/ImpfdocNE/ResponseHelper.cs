/*
 * Turns an ImpfdocResponse into an ImpfdocNEImpfstatus. A missing response becomes NoConnection
 * and a failed or empty one becomes ResponseWithoutSuccess. Otherwise the XML in Data is searched
 * for the first ImpfAmpel and NaechsterTermin elements.
 */
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using System;
using System.Runtime.Serialization.Json;
using System.Xml;

namespace Dorrezo.Evlerio.Module.ExternalPrograms.ImpfdocNE
{
    public class ResponseHelper
    {
        public static ImpfdocNEImpfstatus GetAmpelstatusFromResponse(ImpfdocResponse response)
        {
            var impfdocNEImpfstatus = new ImpfdocNEImpfstatus();

            if (response == null)
            {
                impfdocNEImpfstatus.AmpelstatusIndex = (int)ImpfdocNEAmpelStatus.NoConnection;
                return impfdocNEImpfstatus;
            }

            impfdocNEImpfstatus.ErrMsg = response.ErrorMsg;
            // The error message is copied before this check, so it is also kept for unsuccessful
            // replies.
            if (response.Success != 1 || string.IsNullOrEmpty(response.Data))
            {
                impfdocNEImpfstatus.AmpelstatusIndex = (int)ImpfdocNEAmpelStatus.ResponseWithoutSuccess;
                return impfdocNEImpfstatus;
            }

            var impfPassXml = new XmlDocument();
            // Without a resolver, external entities or DTDs referenced by the data are not
            // fetched.
            impfPassXml.XmlResolver = null;
            try
            {
                impfPassXml.LoadXml(response.Data);
                var impfAmpelNodeList = impfPassXml.GetElementsByTagName("ImpfAmpel");
                var naechsterTerminNodeList = impfPassXml.GetElementsByTagName("NaechsterTermin");

                if (impfAmpelNodeList != null && impfAmpelNodeList.Count > 0
                    && naechsterTerminNodeList != null && naechsterTerminNodeList.Count > 0)
                {
                    var ampelStatus = impfAmpelNodeList[0].InnerText;
                    var naechsterTermin = naechsterTerminNodeList[0].InnerText;
                    int ampel;
                    // Only values up to 3 are accepted, and they are shifted by 2, so 0 becomes 2
                    // (Unknown_Blue) and 3 becomes 5 (NoActionNeeded_Green). Missing elements,
                    // unparsable values or larger values leave the index as the new object set it.
                    if (int.TryParse(ampelStatus, out ampel) && ampel <= 3)
                    {
                        impfdocNEImpfstatus.AmpelstatusIndex = ampel + 2;
                        impfdocNEImpfstatus.NextAppointment = naechsterTermin;
                    }
                }
            }
            catch (Exception e)
            {
                // Malformed XML ends up here: the exception message replaces the error text and
                // the index is set to Unknown_Blue.
                impfdocNEImpfstatus.ErrMsg = e.Message;
                impfdocNEImpfstatus.AmpelstatusIndex = (int)ImpfdocNEAmpelStatus.Unknown_Blue;
            }

            return impfdocNEImpfstatus;
        }

    }
}
