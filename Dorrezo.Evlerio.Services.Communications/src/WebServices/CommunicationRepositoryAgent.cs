using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Records.WebServices;

namespace Dorrezo.Evlerio.Services.Communications.WebServices
{
    /// <summary>
    /// A proxy where calls are made via a CommunicationRepository web service.
    /// </summary>
    public class CommunicationRepositoryAgent : ICommunicationRepository
    {
        #region Private fields

        private readonly CommunicationRepositoryProxy _Proxy;
        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the CommunicationRepositoryAgent class.
        /// </summary>
        /// <param name="proxy"> the proxy calling the web service</param>
        public CommunicationRepositoryAgent(CommunicationRepositoryProxy proxy)
        {
            Guard.ArgumentNotNull(proxy, "proxy");
            _Proxy = proxy;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Delete Communications in the repository that match the specified filter.
        /// </summary>
        /// <remarks>
        /// No Additional Remarks.
        /// </remarks>
        public void DeleteCommunications(ICommunicationFindFilter filter)
        {
            try
            {
                List<ICommunication> communications = new List<ICommunication>();
                if (filter !=null)
                {
                    _Proxy.DeleteCommunications((CommunicationFindFilter)filter);
                }
            }
            catch (SoapException exception)
            {
                throw ExceptionHelper.FromSoapException(exception);
            }
        }


        /// <summary>
        /// Finds the communications.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>IEnumerable collection of ICommunication</returns>
        public IEnumerable<ICommunication> FindCommunications(ICommunicationFindFilter filter)
        {
            try
            {
                List<ICommunication> communications = new List<ICommunication>();
                if (filter != null)
                {
                    communications = ConvertToICommunicationList(DeserializeCommunicationsArray(_Proxy.FindCommunications((CommunicationFindFilter)filter)));
                }
                return communications;
            }
            catch (SoapException exception)
            {
                throw ExceptionHelper.FromSoapException(exception);
            }
        }

        /// <summary>
        /// Deserialize a byte array to a Communication array.
        /// </summary>
        /// <param name="communications">a byte array of serialized communications</param>
        /// <returns>an IEnumerable collection of Communications</returns>
        private IEnumerable<Communication> DeserializeCommunicationsArray(byte[] communications)
        {
            using (MemoryStream stream = new MemoryStream(communications))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new CommunicationsBinder();
                return (Communication[])formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// Gets the communication.
        /// </summary>
        /// <param name="ids">The ids.</param>
        /// <returns>IEnumerable collection of ICommunication</returns>
        public IEnumerable<ICommunication> GetCommunications(IEnumerable<Guid> ids)
        {
            try
            {
                List<ICommunication> communications = new List<ICommunication>();
                if (ids != null)
                {
                    List<Guid> idsList = new List<Guid>(ids);
                    
                    communications = ConvertToICommunicationList(_Proxy.GetCommunications(idsList.ToArray()));
                }
                return communications;
            }
            catch (SoapException exception)
            {
                throw ExceptionHelper.FromSoapException(exception);
            }
        }

        /// <summary>
        /// Gets the last import created date time.
        /// </summary>
        /// <param name="communicator">The communicator.</param>
        /// <returns>
        /// A DateTime object, null if there is no communications for the communicator in the database.
        /// </returns>
        /// <remarks>
        /// No additional remarks.
        /// </remarks>
        /// <example>
        /// No example.
        /// </example>
        /// <seealso>
        /// None
        /// </seealso>
        public DateTime? GetLastImportCreatedDateTime(string communicator)
        {
            try
            {
                return _Proxy.GetLastImportCreatedDateTime(communicator);
            }
            catch (SoapException exception)
            {
                throw ExceptionHelper.FromSoapException(exception);
            }
        }

        /// <summary>
        /// Saves the communications.
        /// </summary>
        /// <param name="communications">The communications.</param>
        public void SaveCommunications(IEnumerable<ICommunication> communications)
        {
            try
            {
                if (communications != null)
                {
                    List<Communication> comms = new List<Communication>();
                    foreach (ICommunication communication in communications)
                    {
						comms.Add((Communication)communication);
                    }
                    _Proxy.SaveCommunications(comms.ToArray());
                }
            }
            catch (SoapException exception)
            {
                throw ExceptionHelper.FromSoapException(exception);
                
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Converts from a collection of Communications to a collection of ICommunications.
        /// </summary>
        /// <param name="communications">Communications to convert</param>
        /// <returns>a list of ICommunications</returns>
        private static List<ICommunication> ConvertToICommunicationList(IEnumerable<Communication> communications)
        {
            List<ICommunication> result = new List<ICommunication>();
            if (communications != null)
            {
                foreach (Communication communication in communications)
                {
                    result.Add((ICommunication)communication);
                }
            }
            return result;
        }
        #endregion
    }
}
