using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Dorrezo.Common;
using Dorrezo.Common.Data;

using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Resources;

namespace Dorrezo.Evlerio.Services.Communications
{
    /// <summary>
    /// A class that performs CRUD operations against the database for a Communication.
    /// </summary>
    public class CommunicationRepository : ICommunicationRepository
    {
        /// <summary>
        /// Action delegate to be ran within a transaction context.
        /// </summary>
        /// <param name="context">The context.</param>
        delegate void DbActionDelegate(DbContext context);


        /// <summary>
        /// Perform the action.
        /// </summary>
        /// <param name="dbActionDelegate">The db action delegate.</param>
        private void Execute(DbActionDelegate dbActionDelegate)
        {
            DbContext context = GetDbContext();
            try
            {
                dbActionDelegate(context);
            }
            finally
            {
                if (!context.InTransaction)
                {
                    context.Dispose();
                }
            }
        }

        /// <summary>
        /// Gets the db context to use, creating a new one when none has been assigned.
        /// </summary>
        /// <returns>The assigned db context or a new one.</returns>
        private DbContext GetDbContext()
        {
            if (DbContext == null)
            {
                return new DbContext();
            }
            return DbContext;
        }

        // Private members
        /// <summary>
        /// Gets or sets a reference to the db context resposible for accessing the database.
        /// </summary>
        /// <value>The db context.</value>
        /// <devdoc>
        /// When persisting communications in batches have both sides (the cooperating service and whoever initiates the batch) share the same db context that is within a transaction.
        /// That way, the batch as a whole either gets persisted or not.
        /// When running, the updated communications must be retrieved from the database again and this property must be replaced with a new DbContext owned by this class.
        /// </devdoc>
        public DbContext DbContext { get; set; }

        /// <summary>
        /// Finds the communications that meets the criteria set out by the filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        public IEnumerable<ICommunication> FindCommunications(ICommunicationFindFilter filter)
        {
            List<ICommunication> communications = new List<ICommunication>();
            Execute(delegate(DbContext dbContext)
                    {
                        using (DBCommandWrapper cmd = dbContext.GetStoredProcCommandWrapper("dbo.Communications_FindCommunications"))
                        {
                            cmd.AddInParameter("Communicator", DbType.String, filter.Communicator);
                            cmd.AddInParameter("Operation", DbType.String, filter.Operation);
                            if (filter.CommunicationGuid != null)
                            {
                                cmd.AddInParameter("CommunicationGuid", DbType.Guid, filter.CommunicationGuid.Value);
                            }
                            else
                            {
                                if (filter.NewerAs != null)
                                {
                                    cmd.AddInParameter("NewerAs", DbType.DateTime, filter.NewerAs.Value);
                                }

                                if (filter.State != null)
                                {
                                    cmd.AddInParameter("State", DbType.String, filter.State.Value.ToString());
                                }
                                if (filter.BatchId != null)
                                {
                                    cmd.AddInParameter("BatchId", DbType.Guid, filter.BatchId.Value);
                                }
                            }
                            using (IDataReader reader = dbContext.ExecuteReader(cmd))
                            {
                                DataReaderHelper helper = new DataReaderHelper(reader);
                                while (reader.Read())
                                {
                                    communications.Add(ReadCommunication(helper));
                                }
                            }
                        }
                    }
                );
            return communications;
        }

        /// <summary>
        /// Delete the communications that meets the criteria set out by the filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        public void DeleteCommunications(ICommunicationFindFilter filter)
        {
            List<ICommunication> communications = new List<ICommunication>();
            Execute(delegate(DbContext dbContext)
            {
                string storedProcName = "dbo.Communications_DeleteCommunications";
                using (DBCommandWrapper cmd = dbContext.GetStoredProcCommandWrapper(storedProcName))
                {
                    cmd.AddInParameter("Communicator", DbType.String, filter.Communicator);
                    cmd.AddInParameter("Operation", DbType.String, filter.Operation);
                    if (filter.CommunicationGuid != null)
                    {
                        cmd.AddInParameter("CommunicationGuid", DbType.Guid, filter.CommunicationGuid.Value);
                    }
                    else
                    {
                        if (filter.NewerAs != null)
                        {
                            cmd.AddInParameter("NewerAs", DbType.DateTime, filter.NewerAs.Value);
                        }

                        if (filter.State != null)
                        {
                            cmd.AddInParameter("State", DbType.String, filter.State.Value.ToString());
                        }
                        if (filter.BatchId != null)
                        {
                            cmd.AddInParameter("BatchId", DbType.Guid, filter.BatchId.Value);
                        }
                    }

                    dbContext.ExecuteNonQuery(cmd);
                }
            }
                );
        }


        /// <summary>
        /// Gets the communications with the particular ids.
        /// </summary>
        /// <param name="ids">The ids.</param>
        public IEnumerable<ICommunication> GetCommunications(IEnumerable<Guid> ids)
        {
            List<ICommunication> communications = new List<ICommunication>();
            Execute(delegate(DbContext dbContext)
                    {
                        using (DBCommandWrapper cmd = dbContext.GetStoredProcCommandWrapper("dbo.Communications_GetCommunicationByGuids"))
                        {
                            cmd.AddInParameter("GuidsXML", DbType.Xml, GuidsToXml(ids));
                            using (IDataReader reader = dbContext.ExecuteReader(cmd))
                            {
                                DataReaderHelper helper = new DataReaderHelper(reader);
                                while (reader.Read())
                                {
                                    communications.Add(ReadCommunication(helper));
                                }
                            }
                        }
                    }
                );
            return communications;
        }

        /// <summary>
        /// Gets the last import created date time.
        /// </summary>
        /// <param name="communicator">The communicator.</param>
        public DateTime? GetLastImportCreatedDateTime(string communicator)
        {
            Guard.ArgumentNotNullOrEmptyString(communicator, "communicator");

            object createdObject = null;
            Execute(delegate(DbContext dbContext)
                    {
                        using (DBCommandWrapper cmd = dbContext.GetStoredProcCommandWrapper("dbo.Communications_GetLastImportCreatedDateTime"))
                        {
                            cmd.AddInParameter("Communicator", DbType.String, communicator);
                            createdObject = dbContext.ExecuteScalar(cmd);
                        }
                    }
                );
            DateTime? createdDatetime = (DateTime?) createdObject;
            return createdDatetime.HasValue ? createdDatetime : null;
        }

        /// <summary>
        /// Saves the communication.
        /// </summary>
        /// <param name="communications">The communication.</param>
        public void SaveCommunications(IEnumerable<ICommunication> communications)
        {
            Guard.ArgumentNotNull(communications, "communications");
            foreach (Communication communication in communications)
            {
                SaveCommunication(communication);
            }
        }

        /// <summary>
        /// Converts the specified values to an xml string.
        /// </summary>
        /// <param name="values"> integers to convert</param>
        /// <returns> xml string</returns>
        private static string GuidsToXml(IEnumerable<Guid> values)
        {
            StringBuilder elements = new StringBuilder();
            elements.Append("<items>");
            if (values != null)
            {
                foreach (Guid value in values)
                {
                    elements.AppendFormat(CultureInfo.InvariantCulture, "<item>{0}</item>", value);
                }
            }
            elements.Append("</items>");
            return elements.ToString();
        }

        /// <summary>
        /// Parses an enum.
        /// </summary>
        /// <typeparam name="TEnum">The type of the enum.</typeparam>
        /// <param name="value">The value.</param>
        private static TEnum ParseEnum<TEnum>(string value) where TEnum : struct
        {
            return (TEnum)Enum.Parse(typeof(TEnum), value, true);
        }

        /// <summary>
        /// Reads a communication from a datareader helper and creates a Communication object.
        /// </summary>
        /// <param name="helper">The helper.</param>
        /// <returns>an instance of the Communication class</returns>
        private static ICommunication ReadCommunication(DataReaderHelper helper)
        {
            ICommunication communication = new Communication(helper.GetGuid("CommunicationGuid"), helper.GetString("Communicator"), helper.GetString("Operation"), helper.GetGuid("BatchId"));

            byte[] content = (byte[])helper.GetValue("Content");
            if (content != null && content.Length > 0)
            {
                using (MemoryStream stream = new MemoryStream(content))
                {
                    BinaryFormatter format = new BinaryFormatter();
                    List<string> _Log = (List<string>)format.Deserialize(stream);
                    Dictionary<string, object> _Values = (Dictionary<string, object>)format.Deserialize(stream);
                    foreach (string message in _Log)
                    {
                        communication.LogMessage(message);
                    }
                    foreach (KeyValuePair<string, object> data in _Values)
                    {
                        communication.Properties[data.Key] = data.Value;
                    }
                }
            }

            
            communication.Created = helper.GetDateTime("Created");
            communication.Modified = helper.GetDateTime("Modified");
            communication.State = ParseEnum<CommunicationState>(helper.GetString("State"));
            
            return communication;
        }

        /// <summary>
        /// Saves the communication.
        /// </summary>
        /// <param name="communication">The communication.</param>
        private void SaveCommunication(ICommunication communication)
        {
            #region Param checks
            Guard.ArgumentNotNull(communication, "communication");
            Guard.ArgumentNotNull(communication.Id, "communication.Id");
            Guard.ArgumentNotNullOrEmptyString(communication.Communicator, "communication.Communicator");
            Guard.ArgumentNotNullOrEmptyString(communication.Operation, "communication.Operation");
            Guard.ArgumentNotNull(communication.State, "communication.State");
            Guard.ArgumentNotNull(communication.Created, "communication.CreatedDate");
            Guard.ArgumentNotNull(communication.Modified, "communication.ModifiedDate");
            #endregion

            Execute(delegate(DbContext dbContext)
                    {
                        using (DBCommandWrapper cmd = dbContext.GetStoredProcCommandWrapper("dbo.Communications_SaveCommunication"))
                        {
                            WriteCommunication(communication, cmd);
                            dbContext.ExecuteNonQuery(cmd);
                        }
                    }
                );
        }

        /// <summary>
        /// Writes the communication.
        /// </summary>
        /// <param name="communication">The communication.</param>
        /// <param name="cmd">The command to write them to.</param>
        private static void WriteCommunication(ICommunication communication, IDBCommandWrapper cmd)
        {
            cmd.AddInParameter("CommunicationGuid", DbType.Guid, communication.Id);
            cmd.AddInParameter("Communicator", DbType.String, communication.Communicator);
            byte[] content;
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter format = new BinaryFormatter();
                format.Serialize(stream, new List<string>(communication.Messages));
                format.Serialize(stream, new Dictionary<string, object>(communication.Properties));
                content = stream.ToArray();
            }
            cmd.AddInParameter("Content", DbType.Binary, content);
            cmd.AddInParameter("State", DbType.String, communication.State.ToString());
            cmd.AddInParameter("Operation", DbType.String, communication.Operation);
            cmd.AddInParameter("Created", DbType.DateTime, communication.Created);
            cmd.AddInParameter("Modified", DbType.DateTime, communication.Modified);
            cmd.AddInParameter("BatchId", DbType.Guid, communication.BatchId);
        }
    }
}
