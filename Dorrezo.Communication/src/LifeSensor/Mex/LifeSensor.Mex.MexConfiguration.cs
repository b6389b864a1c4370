/*
 * Holds the settings read by the MedicalExchange HealthRecord constructor: the web service URL and
 * an optional WebProxy. Each setting is marked with a parameter attribute that names its
 * description resource.
 */
using System;
using System.Net;

namespace Dorrezo.Communication.LifeSensor.Mex {

	public class MexConfiguration : IConfiguration {

        private string _WebServiceUrl;
		[XmlStringParameter("WebServiceUrl_Description")]
		public String WebServiceUrl {
            get { return _WebServiceUrl; }
            set { _WebServiceUrl = value; }
		}


        private WebProxy _Proxy;
        [XmlElementParameter("Proxy_Description")]
        public WebProxy Proxy
        {
            get { return _Proxy; }
            set { _Proxy = value; }
        }

    }
}
