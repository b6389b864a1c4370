/*
 * Stores and loads KIM mail records and mailbox account settings through named stored procedures
 * on one shared DbContext, and builds display metadata from the stored MIME bytes. Each public
 * method creates one DBCommandWrapper, binds parameters by name, executes it and disposes it;
 * result readers are turned into DTOs by three private mapping helpers. When a mail row carries
 * MIME content, GetMailsFromReader loads it with MimeKit, chooses a service type and an XPath, and
 * passes the message to ParseMetaDataFromMailContents. That method may open the first .xml
 * attachment through parseXmlForInfos, which first unwraps signed data with
 * GetPCKS7UnsignedContent when needed. Account rows for care providers and cost centers are mapped
 * the same way: the password becomes a NetworkCredential, and the connector context is rebuilt
 * from columns in the same row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Security.Cryptography.Pkcs;
using MimeKit;
using System.IO;
using System.Xml;
using System.Text;
using System.Linq;
using Dorrezo.Common.Data;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using SOLVORO.Evlerio.Services.Communication.Contract;

namespace Dorrezo.Evlerio.Dal.KIM
{
  /// <summary>
  /// Holds no state besides the context, so calls can be made in any order. Each public method
  /// opens and disposes its own command, and no method here starts a transaction.
  /// </summary>
  public class DataAccessKIM
  {
    /// <summary>
    /// Context on which every command is created and executed. It is set only in the constructor,
    /// and no code here reassigns it.
    /// </summary>
    private DbContext _Context;

       
    /// <summary>
    /// Rejects a null context at construction, so no later method can reach a query with a null
    /// _Context.
    /// </summary>
    public DataAccessKIM(DbContext context)
    { 
      if (context == null) { throw new ArgumentNullException("context"); }

      _Context = context; 
    }

    /// <summary>
    /// Setzt den Status in der Datenbank, ob die E-Mail bereits gelesen wurde/oder nicht.
    /// </summary>
    public void SetMailReadStatus(long[] MailIds, bool MailIsRead)
    {
      // A null array returns at once. An empty array passes this check but runs the loop zero
      // times, so in neither case is the procedure called.
      if( MailIds == null)
      { return; }

      using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("kim_SetMailReadStatus"))
      {
        // @KIMMailID is registered once with a placeholder 0 and overwritten before each
        // execution. One command and one parameter set are therefore reused for all ids.
        dbCommand.AddInParameter("@KIMMailID", DbType.Int64, 0);
        dbCommand.AddInParameter("@mailIsReadStatus", DbType.Boolean, MailIsRead);
          
        // Each id is a separate ExecuteNonQuery call with the same read flag. For example, ids [4,
        // 9] give two calls, and a duplicate id is simply sent twice. An exception partway through
        // leaves the ids before it already updated.
        foreach (long singleMail in MailIds)
        {
          dbCommand.SetParameterValue("@KIMMailID", singleMail);
          _Context.ExecuteNonQuery(dbCommand);
        }  
      }
      
    }
       

    /// <summary>
    /// Erstellt den Archiveintrag für eine KIM-Nachricht.
    /// </summary>
    /// <param name="MailIds">Ids der Nachrichten in der Tabelle kim_Mail</param>
    /// <param name="MoveToArchive">True, wenn die Nachricht archiviert werden soll.</param>
    public void SetArchiveFlag(long[] MailIds, bool MoveToArchive, string archivingComment)
    {
      // Returns for a null or empty array. This also keeps the MailIds[0] access below from
      // indexing into an empty array.
      if (MailIds.IsNullOrEmpty())
      { return; }

      using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("kimkvc_SetArchiveFlag"))
      {
        // The first id only gives the parameter its initial value. The loop overwrites it before
        // every execution, including the first one.
        dbCommand.AddInParameter("@MailID", DbType.Int64, MailIds[0]);
        dbCommand.AddInParameter("@ArchiveFlag", DbType.Boolean, MoveToArchive);
        // @TransportProtocol is always 0 from this method. The same archivingComment is sent for
        // every id in the batch.
        dbCommand.AddInParameter("@TransportProtocol", DbType.Int32, 0);
        dbCommand.AddInParameter("@ArchivingComment", DbType.String, archivingComment);

        // One execution per id, in array order. For example, ids [7, 8, 9] run
        // kimkvc_SetArchiveFlag three times with the same flag and comment.
        foreach (long singleMailId in MailIds)
        {
          dbCommand.SetParameterValue("@MailID", singleMailId);
          _Context.ExecuteNonQuery(dbCommand);
        } 
      }

    }




    /// <summary>
    /// Gibt den gespeicherten Kommunikationseintrag anhand der ID zurück.
    /// Wird für die Gegenprüfung beim manuellen Senden aus dem Postfach verwendet
    /// um sicherzustellen das der gespeicherte Eintrag mit den Empfängerinformationen des user Objekts übereinstimmt.
    /// </summary>
    public List<CommonMailDTO> GetMailByMessageID(string MessageID, long CareProviderID)
    {

      List<CommonMailDTO> retval;
      // Looks up by message id within one care provider and returns every row the procedure
      // yields, possibly none.
      using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("kim_GetMailByMessage-ID"))
      {
        
        dbCommand.AddInParameter("@MessageID", DbType.String, MessageID);
        dbCommand.AddInParameter("@CareProviderID", DbType.Int64, CareProviderID);        
        using (IDataReader reader = _Context.ExecuteReader(dbCommand))
        {
          // Passing true keeps the raw MIME bytes and the signed document contents on each DTO.
          // The list queries further down leave these out.
          retval = GetMailsFromReader(reader,true);
        }
      }
      return retval;
    }

    /// <summary>
    /// Returns the first mapped row for the id, or null when the procedure returns no row. MIME
    /// bytes and document contents are included.
    /// </summary>
    public CommonMailDTO GetMailByID(long MailID)
    {
      List<CommonMailDTO> retval;
      using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("kim_GetMailByID"))
      {

        dbCommand.AddInParameter("@KIMMailID", DbType.String, MailID);
        using (IDataReader reader = _Context.ExecuteReader(dbCommand))
        {
          retval = GetMailsFromReader(reader, true);
        }
      }
      // GetMailsFromReader always returns a list, so in practice only Count decides between the
      // first row and null.
      if (retval != null && retval.Count > 0)
      {
        return retval[0];
      }

      return null;
    }


    /// <summary>
    /// Lists one care provider's mails for a direction and archive state within a date window,
    /// without binary content. inOrOut is passed through unchanged.
    /// </summary>
    public List<CommonMailDTO> GetMailsFromDB(long CareProviderID, int inOrOut , bool fetchArchivedMails , DateTime fromDate, DateTime? toDate = null)
    {     
      List<CommonMailDTO> retval;
      using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("kim_GetMailsForCareProvider"))
      {
        dbCommand.AddInParameter("@CareProviderID", DbType.Int64, CareProviderID);
        dbCommand.AddInParameter("@MailDirection", DbType.Int32, inOrOut);          
        dbCommand.AddInParameter("@ArchiveFlag", DbType.Boolean, fetchArchivedMails);
        // fromDate is sent exactly as given. Unlike the cost-center variant, DateTime.MinValue is
        // not replaced here.
        dbCommand.AddInParameter("@DateFrom", DbType.DateTime, fromDate);
        // Without toDate, @DateUntil is sent as 2999-01-01.
        dbCommand.AddInParameter("@DateUntil", DbType.DateTime, toDate.HasValue ? toDate.Value : new DateTime(2999, 1, 1));

        using (IDataReader reader = _Context.ExecuteReader(dbCommand))
        {
          // Passing false leaves MailMimeContent and document contents unset. Metadata is still
          // parsed from the MIME bytes, because the mapper parses whenever the column is non-NULL.
          retval = GetMailsFromReader(reader,false);
        }
      }
      return retval;
    }


    /// <param name="fromDate">Wenn DateTime.MinValue dann wird die Auswertung ab Datum 01.01.2000 ausgeführt.</param>
    /// <param name="toDate">Bei null wird die Auswertung bis 01.01.2999 ausgeführt.</param>
    public List<CommonMailDTO> GetMailsForCostCenterFromDB(long CostCenterId, int inOrOut, bool fetchArchivedMails, DateTime fromDate, DateTime? toDate = null)
    {
      List<CommonMailDTO> retval;
      using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("kim_GetMailsForCostCenter"))
      {
        dbCommand.AddInParameter("@CostCenterId", DbType.Int64, CostCenterId);
        dbCommand.AddInParameter("@MailDirection", DbType.Int32, (int)inOrOut);
        dbCommand.AddInParameter("@ArchiveFlag", DbType.Boolean, fetchArchivedMails);
        // Only the exact DateTime.MinValue is replaced, so a default(DateTime) argument means
        // "from the fixed early start". Every other value, even a very old one, passes through
        // unchanged.
        dbCommand.AddInParameter("@DateFrom", DbType.DateTime, fromDate == DateTime.MinValue ? new DateTime(2000, 1, 1) : fromDate);
        dbCommand.AddInParameter("@DateUntil", DbType.DateTime, toDate.HasValue ? toDate.Value : new DateTime(2999, 1, 1));

        using (IDataReader reader = _Context.ExecuteReader(dbCommand))
        {
          retval = GetMailsFromReader(reader, false);
        }
      }
      return retval;
    }

    /// <summary>
    /// Sends one mail to kim_SaveMail and returns the id the procedure gives back as its scalar. It
    /// returns -1 when there is no scalar or the scalar does not parse as a long.
    /// </summary>
    public long SaveMailsToDB(CommonMailDTO mailToSave)
    {
      using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("kim_SaveMail"))
      {     
        dbCommand.AddInParameter("@KIMMailID", DbType.Int64, mailToSave.MailId);
        dbCommand.AddInParameter("@CareProviderID", DbType.Int64, mailToSave.CareProviderId);
        // A mail without a timestamp is stored with the local clock time of this call
        // (DateTime.Now), not UTC.
        dbCommand.AddInParameter("@MailTimeStamp", DbType.DateTime, mailToSave.Timestamp.HasValue ? mailToSave.Timestamp.Value : DateTime.Now );
        dbCommand.AddInParameter("@MailMimeContent", DbType.Binary, mailToSave.MailMimeContent);
        // Enums are sent as ints. When read back, GetMailsFromReader maps a stored 0 to OutBound
        // and any other number to InBound.
        dbCommand.AddInParameter("@MailDirection", DbType.Int32, (int)mailToSave.MedicalMailDirection);
        dbCommand.AddInParameter("@MailIsRead", DbType.Boolean, mailToSave.MailIsRead);
        dbCommand.AddInParameter("@MailType", DbType.Int32, (int)mailToSave.MailType);
        dbCommand.AddInParameter("@MIMEMsgID", DbType.String, mailToSave.MimeMsgId);
        // PatientID and CostCenterId are added only when they have a value. A null leaves the
        // parameter out of the call entirely instead of sending DBNull.
        if (mailToSave.PatientId.HasValue)
        {
          dbCommand.AddInParameter("@PatientID", DbType.Int64, mailToSave.PatientId.Value);
        }
        if( mailToSave.CostCenterId.HasValue)
        {
          dbCommand.AddInParameter("@CostCenterId", DbType.Int64, mailToSave.CostCenterId.Value);
        }

        dbCommand.AddInParameter("@SentViaPraxisAccount", DbType.Boolean, mailToSave.SentViaPraxisAccount);
          
        long newMailId = -1;

        // The scalar goes through ToString and then TryParse, so any numeric type the procedure
        // returns works. For example, a boxed decimal 42 gives 42. DBNull, whose ToString is
        // empty, or a non-numeric text gives -1.
        var scalar = _Context.ExecuteScalar(dbCommand);

        if (scalar != null)
        {
          string scalarosString = scalar.ToString();

          if (!long.TryParse(scalarosString, out newMailId))
          {
            newMailId = -1;
          }
        }

        return newMailId;
      }
        
    }

    /// <summary>
    /// Runs kim_DeleteMailsForCareProvider once for the provider and direction. Nothing is returned
    /// to the caller.
    /// </summary>
    public void DeleteMailsForCareProvider(long CareProviderID, int inOrOut)
    {
      using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("kim_DeleteMailsForCareProvider"))
      {
        dbCommand.AddInParameter("@CareProviderID", DbType.Int64, CareProviderID);
        dbCommand.AddInParameter("@MailDirection", DbType.Int32, inOrOut);

        int results = _Context.ExecuteNonQuery(dbCommand);
      }
        
    }

    /// <summary>
    /// Cost-center counterpart of DeleteMailsForCareProvider: one call keyed by cost center and
    /// direction, with no result returned.
    /// </summary>
    public void DeleteMailsForCostCenter(long CostCenterID, int inOrOut)
    {
      using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("kim_DeleteMailsForCostCenter"))
      {
        dbCommand.AddInParameter("@CostCenterID", DbType.Int64, CostCenterID);
        dbCommand.AddInParameter("@MailDirection", DbType.Int32, inOrOut);

        int results = _Context.ExecuteNonQuery(dbCommand);
      }
    }

    /// <summary>
    /// Deletes by the DTO's MailId. A null Mail throws NullReferenceException here, before any
    /// database call.
    /// </summary>
    public void DeleteMail(CommonMailDTO Mail)
    {
      DeleteMail(Mail.MailId);
    }

    /// <summary>
    /// Deletes one mail row by its id through kim_DeleteMail.
    /// </summary>
    public void DeleteMail(long MailID)
    {
      using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("kim_DeleteMail"))
      {
        dbCommand.AddInParameter("@KIMMailID", DbType.Int64, MailID);

        int results = _Context.ExecuteNonQuery(dbCommand);
      }
    }

    /// <summary>
    /// Loads every row kim_GetAccountInfos returns as a KIMAccountInfo with credentials and
    /// connector context. The empty list created first is replaced by the mapper's list.
    /// </summary>
    public List<KIMAccountInfo> GetKIMAccountInfos()
    {
      List<KIMAccountInfo> retval = new List<KIMAccountInfo>();

      using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("kim_GetAccountInfos"))
      {
        using (IDataReader reader = _Context.ExecuteReader(dbCommand))
        {
          retval = GetKIMAccountsFromReader(reader);
        }
      }

      return retval;

    }

    /// <summary>
    /// Returns the first account row for the care provider, or null when there is none. Any further
    /// rows are ignored.
    /// </summary>
    public KIMAccountInfo GetKIMAccountInfoForCareProvider(long CareProviderID)
    {
      List<KIMAccountInfo> retval = new List<KIMAccountInfo>();

      using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("kim_GetAccountInfosForCareProvider"))
      {
        dbCommand.AddInParameter("@CareProviderID", DbType.Int64, CareProviderID);
        using (IDataReader reader = _Context.ExecuteReader(dbCommand))
        {
          retval = GetKIMAccountsFromReader(reader);
        }
      }
      if (retval.Count > 0)
      {
        return retval[0];
      }

      return null;

    }

    /// <summary>
    /// Writes one care-provider account. It returns true only when ExecuteNonQuery reports at least
    /// one affected row; exceptions propagate rather than turning into false.
    /// </summary>
    public bool SaveAccoutInfoToDB(KIMAccountInfo accountInfoToSave)
    {
      bool success = false;
      using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("kim_SaveAccountInfos"))
      {
        dbCommand.AddInParameter("@CareProviderID", DbType.Int64, accountInfoToSave.CareProviderId);

        // Without a connector context the parameter is left out rather than sent as null. Accounts
        // loaded by GetKIMAccountsFromReader always have a context, so they always send it.
        if( accountInfoToSave.KonnektorKontext != null)
        {
          dbCommand.AddInParameter("@ConnectorContextID", DbType.Int64, accountInfoToSave.KonnektorKontext.ContextID);
        }
        // Credentials must be set. A null Credentials throws here, before the command executes.
        dbCommand.AddInParameter("@KIMMailBoxAddress", DbType.String, accountInfoToSave.Credentials.UserName);
        string passwort = string.Empty;
        // The SecureString is copied into an unmanaged BSTR and read into a managed string. The
        // BSTR is zeroed and freed in finally, so the unmanaged copy is released even if reading
        // it throws. A null or empty SecurePassword leaves the password as an empty string.
        if (accountInfoToSave.Credentials.SecurePassword != null && accountInfoToSave.Credentials.SecurePassword.Length > 0)
        {
          IntPtr valuePtr = Marshal.SecureStringToBSTR(accountInfoToSave.Credentials.SecurePassword);
          try
          {
            passwort = Marshal.PtrToStringBSTR(valuePtr);
          }
          finally
          {
            Marshal.ZeroFreeBSTR(valuePtr);
          }
        }
        dbCommand.AddInParameter("@Passwort", DbType.String, passwort);
        dbCommand.AddInParameter("@KIM_CM_DomainAddress", DbType.String, accountInfoToSave.KIM_CM_DomainAddress);
        dbCommand.AddInParameter("@KIM_CM_HostnameOrIP", DbType.String, accountInfoToSave.KIM_CM_HostnameOrIP);
        dbCommand.AddInParameter("@KIM_CM_PortPOP3", DbType.Int32, accountInfoToSave.KIM_CM_PortPOP3);
        dbCommand.AddInParameter("@KIM_CM_PortSMTP", DbType.Int32, accountInfoToSave.KIM_CM_PortSMTP);
        dbCommand.AddInParameter("@RelaxServerCertificateValidation", DbType.Boolean, accountInfoToSave.RelaxServerCertificateValidation);
        
        int results = _Context.ExecuteNonQuery(dbCommand);
        // The affected-row count is the only success signal this method returns.
        success = results > 0;
      }
      return success;
    }

    /// <summary>
    /// Removes the care provider's account settings through one procedure call. No result is
    /// returned.
    /// </summary>
    public void DeleteKIMAccoutInfosForCareProvider(long CareProviderID)
    {
      using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("kim_DeleteKIMAccountInfosForCareProvider"))
      {
        dbCommand.AddInParameter("@CareProviderID", DbType.Int64, CareProviderID);

        int results = _Context.ExecuteNonQuery(dbCommand);
      }
    }

    /// <summary>
    /// Same shape as GetKIMAccountInfos, but for cost-center accounts, mapped by
    /// GetKIMPraxisAccountsFromReader.
    /// </summary>
    public List<KIMPraxisAccountInfo> GetKIMPraxisAccountInfos()
    {
      List<KIMPraxisAccountInfo> retval = new List<KIMPraxisAccountInfo>();

      using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("kim_GetPraxisAccountInfos"))
      {
        using (IDataReader reader = _Context.ExecuteReader(dbCommand))
        {
          retval = GetKIMPraxisAccountsFromReader(reader);
        }
      }

      return retval;

    }

    /// <summary>
    /// Returns the first cost-center account row, or null when the procedure returns none.
    /// </summary>
    public KIMPraxisAccountInfo GetKIMPraxisAccountInfoForCostCenter(long CostCenterID)
    {
      List<KIMPraxisAccountInfo> retval = new List<KIMPraxisAccountInfo>();

      using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("kim_GetPraxisAccountInfosForCostCenter"))
      {
        dbCommand.AddInParameter("@CostCenterId", DbType.Int64, CostCenterID);
        using (IDataReader reader = _Context.ExecuteReader(dbCommand))
        {
          retval = GetKIMPraxisAccountsFromReader(reader);
        }
      }
      if (retval.Count > 0)
      {
        return retval[0];
      }

      return null;

    }

    public bool SavePraxisAccoutInfoToDB(KIMPraxisAccountInfo accountInfoToSave)
    {
      bool success = false;
      using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("kim_SavePraxisAccountInfos"))
      {
        dbCommand.AddInParameter("@CostCenterId", DbType.Int64, accountInfoToSave.CostCenterId);

        if (accountInfoToSave.KonnektorKontext != null)
        {
          dbCommand.AddInParameter("@ConnectorContextID", DbType.Int64, accountInfoToSave.KonnektorKontext.ContextID);
        }
        dbCommand.AddInParameter("@KIMMailBoxAddress", DbType.String, accountInfoToSave.Credentials.UserName);
        string passwort = string.Empty;
        if (accountInfoToSave.Credentials.SecurePassword != null && accountInfoToSave.Credentials.SecurePassword.Length > 0)
        {
          IntPtr valuePtr = Marshal.SecureStringToBSTR(accountInfoToSave.Credentials.SecurePassword);
          try
          {
            passwort = Marshal.PtrToStringBSTR(valuePtr);
          }
          finally
          {
            Marshal.ZeroFreeBSTR(valuePtr);
          }
        }
        dbCommand.AddInParameter("@Passwort", DbType.String, passwort);
        dbCommand.AddInParameter("@KIM_CM_DomainAddress", DbType.String, accountInfoToSave.KIM_CM_DomainAddress);
        dbCommand.AddInParameter("@KIM_CM_HostnameOrIP", DbType.String, accountInfoToSave.KIM_CM_HostnameOrIP);
        dbCommand.AddInParameter("@KIM_CM_PortPOP3", DbType.Int32, accountInfoToSave.KIM_CM_PortPOP3);
        dbCommand.AddInParameter("@KIM_CM_PortSMTP", DbType.Int32, accountInfoToSave.KIM_CM_PortSMTP);
        dbCommand.AddInParameter("@RelaxServerCertificateValidation", DbType.Boolean, accountInfoToSave.RelaxServerCertificateValidation);

        int results = _Context.ExecuteNonQuery(dbCommand);
        success = results > 0;
      }
      return success;
    }

    /// <summary>
    /// Removes the account settings of one cost center through one procedure call.
    /// </summary>
    public void DeleteKIMPraxisAccoutInfosForCostCenter(long CostCenterId)
    {
      using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("kim_DeleteKIMPraxisAccountInfosForCostCenter"))
      {
        dbCommand.AddInParameter("@CostCenterId", DbType.Int64, CostCenterId);

        int results = _Context.ExecuteNonQuery(dbCommand);
      }
    }


    /// <summary>
    /// Reads rows until the reader is exhausted and maps each to a CommonMailDTO, reading columns
    /// by name. retrieveAllIncludingBinaryData only decides whether MIME bytes and document
    /// contents stay on the DTO. Metadata parsing happens either way.
    /// </summary>
    private List<CommonMailDTO> GetMailsFromReader(IDataReader reader, bool retrieveAllIncludingBinaryData = false)
    {
      DataReaderHelper dataReaderHlp = new DataReaderHelper(reader);
      List<CommonMailDTO> retval = new List<CommonMailDTO>();

      while (reader.Read())
      {
        CommonMailDTO mailEntry = new CommonMailDTO();
        mailEntry.MailId = dataReaderHlp.GetInt64("KIMMailID", 0);
        mailEntry.CareProviderId = dataReaderHlp.GetInt64("CareProviderID", 0);
        mailEntry.Timestamp = dataReaderHlp.GetDateTime("MailTimeStamp", null);
        // The stored int is cast straight to the enum. NULL falls back to Undefined, which is the
        // only case in which the header below can supply the type.
        mailEntry.MailType = (MedicalMessageServiceType)dataReaderHlp.GetInt32("MailType", (int)MedicalMessageServiceType.Undefined);

        // Only rows with MIME content get metadata and, when requested, the bytes. Rows without it
        // keep MetaData and MailMimeContent unset.
        if (!dataReaderHlp.IsDBNull("MailMimeContent", 0))
        {
           byte[] byteArray = dataReaderHlp.GetValue("MailMimeContent", 0) as byte[];
           using (MemoryStream memStr = new MemoryStream(byteArray))
           {
             try
             {
               // A failure anywhere in this try, including an unparsable MIME message, is traced
               // and swallowed. The row is still added, without metadata and without a
               // header-derived type.
               MimeMessage outerMessage =  MimeMessage.Load(memStr);
               
               // The header is only a fallback. A MailType stored in the database takes
               // precedence, and the header is consulted only when the column gave Undefined.
               if (mailEntry.MailType == MedicalMessageServiceType.Undefined 
                 && outerMessage.Headers["X-KIM-Dienstkennung"] != null)
               {
                 mailEntry.MailType = outerMessage.Headers["X-KIM-Dienstkennung"].ParseDienstkennung();
               }          


               // The OneClick types also need this flag, because ParseMetaDataFromMailContents
               // opens the XML attachment only when it is set. parseXmlForInfos then takes its
               // OneClick branch for them.
               bool shouldParseXmlContentsForDocumentId = mailEntry.MailType == MedicalMessageServiceType.KOM_LE
                                         || mailEntry.MailType == MedicalMessageServiceType.KIM_KONNEKTORSTATUSREPORT
                                         || mailEntry.MailType == MedicalMessageServiceType.OneClick
                                         || mailEntry.MailType == MedicalMessageServiceType.OneClick_UD;

               bool shouldParseXMLContentsForErrorDetails = mailEntry.MailType == MedicalMessageServiceType.KIM_KONNEKTORSTATUSREPORT;

               // Status reports and KOM_LE get different XPaths. OneClick gets null, which is
               // never used because parseXmlForInfos returns from its OneClick branch before the
               // XPath lookup.
               string xPathForDocumentId = mailEntry.MailType == MedicalMessageServiceType.KIM_KONNEKTORSTATUSREPORT
                                               ? @"//hl7:issue/hl7:extension/hl7:extension/hl7:valueIdentifier/hl7:value"
                                               : mailEntry.MailType == MedicalMessageServiceType.KOM_LE
                                                    ? @"//hl7:entry/hl7:resource/hl7:List/hl7:entry/hl7:item/hl7:identifier/hl7:value"
                                                    : null;

               // Metadata is read from the loaded top-level message. A null result means no item
               // could be produced, and MetaData then stays null.
               mailEntry.MetaData = ParseMetaDataFromMailContents(outerMessage, shouldParseXmlContentsForDocumentId, shouldParseXMLContentsForErrorDetails, xPathForDocumentId,
                                                                  mailEntry.MailType);

             }
             catch (Exception ex)
             {
               System.Diagnostics.Trace.TraceError("Fehler beim Parsen der Metadaten: {0}", ex.Message);
             }
           }

           // The bytes are attached after the MemoryStream has been disposed. Disposing the stream
           // does not affect the array it was built on.
           if (retrieveAllIncludingBinaryData)
           {
             mailEntry.MailMimeContent = byteArray;
           }
        }

        // A NULL direction column falls back to OutBound's int value before the test below. Only
        // exactly 0 becomes OutBound; any other number, such as 1 or 7, becomes InBound.
        int medMailDir = dataReaderHlp.GetInt32("MailDirection", (int)MailDirection.OutBound);

        if ( medMailDir == 0)
        {
          mailEntry.MedicalMailDirection = MailDirection.OutBound;
        }
        else
        {
          mailEntry.MedicalMailDirection = MailDirection.InBound;
        }
            
        mailEntry.MailIsRead = dataReaderHlp.GetBoolean("MailIsRead", false);
        mailEntry.MimeMsgId = dataReaderHlp.GetString("MIMEMsgID", string.Empty);
        // The helper gets 0 as the fallback here. CostCenterId below, by contrast, is assigned
        // only when its column is not NULL.
        mailEntry.PatientId = dataReaderHlp.GetInt64("PatientID", 0);

        // A signed document is attached only when SignedDocumentId is non-NULL. Its dates use null
        // fallbacks, so unset dates stay null on the document.
        if (!dataReaderHlp.IsDBNull("SignedDocumentId", 0))
        {
          SignedDocumentDTO document = new SignedDocumentDTO();
          document.DocumentId = dataReaderHlp.GetInt64("SignedDocumentId", 0);
          // The document's CareProviderId and CostCenterId come from the same row columns that
          // also fill the mail's own fields.
          document.CareProviderId = dataReaderHlp.GetInt64("CareProviderId",0);
          document.CostCenterId = dataReaderHlp.GetInt64("CostCenterId",0);
          document.PatientId = dataReaderHlp.GetInt64("PatientID", 0);
          document.Created = dataReaderHlp.GetDateTime("CreatedDate", null);
          document.Deleted = dataReaderHlp.GetDateTime("DeletedDate", null);
          document.Printed = dataReaderHlp.GetDateTime("PrintedDate", null);
          document.Updated = dataReaderHlp.GetDateTime("UpdatedDate", null);
          document.Signed= dataReaderHlp.GetDateTime("SignedDate", null);
          document.Sent = dataReaderHlp.GetDateTime("SentDate", null);
          document.ErrorOnSend = dataReaderHlp.GetDateTime("ErrorOnSendDate", null);
          document.DocumentIdentifier = dataReaderHlp.GetStringSafe("DocumentIdentifier", 0);
          int docType =  dataReaderHlp.GetInt32("DocumentType", 0);
          // The stored int is cast directly to SignedDocumentType. A NULL column gives 0.
          document.DocumentType = (Dorrezo.Evlerio.Beo.PatientManagement.SignedDocumentType) docType;
          document.DynFormRowId = dataReaderHlp.GetInt64("DynFormsRowId", null);
          document.KIMMailId = dataReaderHlp.GetInt64("KIMMailID", null);
          document.NoNeedToSendegSKT = dataReaderHlp.GetBoolean("NoNeedToSendegSKT",false);
          // Document bytes follow the same rule as the MIME bytes: they are kept only when the
          // caller asked for binary data.
          if (!dataReaderHlp.IsDBNull("DocumentContents", 0) && retrieveAllIncludingBinaryData)
          {
            document.DocumentContents = dataReaderHlp.GetValue("DocumentContents", 0) as byte[];
          }
          mailEntry.SignedDocument = document;
        }

        mailEntry.PatientDisplayName = dataReaderHlp.GetString("PatientDisplayName", string.Empty);
        mailEntry.PatientBirthday = dataReaderHlp.GetString("PatientBirthDate", string.Empty);

        // A NULL column leaves CostCenterId null instead of 0. Saving the DTO with SaveMailsToDB
        // then omits the parameter.
        if (!dataReaderHlp.IsDBNull("CostCenterId", 0))
        {
          mailEntry.CostCenterId = dataReaderHlp.GetInt64("CostCenterId", null);          
        }

        mailEntry.SentViaPraxisAccount = dataReaderHlp.GetBoolean("SentViaPraxisAccount", false);

        mailEntry.IsInArchive = dataReaderHlp.GetBoolean("IsInArchive", false);
        mailEntry.ArchivingComment = dataReaderHlp.GetString("ArchivingComment", string.Empty);

        retval.Add(mailEntry);
      }


      return retval;
    }

    /// <summary>
    /// Collects header items in a fixed order: subject, recipients, Message-ID, content type,
    /// service header, attachment count and senders. When asked, it then adds items from the first
    /// .xml attachment. Any exception ends collection silently and keeps what was gathered so far.
    /// </summary>
    private List<CommonMailMetadata> ParseMetaDataFromMailContents(MimeMessage innerMessage, bool parseXMLForDocumentId, bool parseXmlForErrorDetails, string xPathForDocumentId, MedicalMessageServiceType hintForParsing)
    {
      if (innerMessage == null) return null;

      List<CommonMailMetadata> currentMetadata = new List<CommonMailMetadata>();

      try
      {
        if (!string.IsNullOrEmpty(innerMessage.Subject))
        {
          CommonMailMetadata subject = new CommonMailMetadata();
          subject.MetadataType = CommonMailMetadataType.Subject;
          subject.MetadataValue = innerMessage.Subject;
          currentMetadata.Add(subject);
        }

        if (!innerMessage.To.IsNullOrEmpty())
        {
          foreach (var toAddress in innerMessage.To)
          {
            var mailBox = toAddress as MailboxAddress;
            CommonMailMetadata receiverInfo = new CommonMailMetadata();
            receiverInfo.MetadataType = CommonMailMetadataType.To;
            receiverInfo.MetadataValue = mailBox.Address;
            // Whether this check catches repeated addresses depends on CommonMailMetadata's
            // Equals, since a fresh instance is compared each time.
            if (!currentMetadata.Contains(receiverInfo))
            {
              currentMetadata.Add(receiverInfo);
            }

          }
        }

        if (!string.IsNullOrEmpty(innerMessage.Headers[HeaderId.MessageId]))
        {
          CommonMailMetadata messageID = new CommonMailMetadata();
          messageID.MetadataType = CommonMailMetadataType.OuterMessageId;
          // Angle brackets are removed, so a header value of <abc@host> is stored as abc@host.
          messageID.MetadataValue = innerMessage.Headers[HeaderId.MessageId].Replace("<", string.Empty).Replace(">", string.Empty);
          currentMetadata.Add(messageID);
        }

        if  (innerMessage.Body != null && innerMessage.Body.ContentType != null)
        {
          CommonMailMetadata contentType = new CommonMailMetadata();
          contentType.MetadataType = CommonMailMetadataType.ContentType;
          contentType.MetadataValue = innerMessage.Body.ContentType.ToString();
          currentMetadata.Add(contentType);          
        }

        if (!string.IsNullOrEmpty(innerMessage.Headers["X-KIM-Dienstkennung"]))
        {
          CommonMailMetadata kimMessageType = new CommonMailMetadata();
          kimMessageType.MetadataType = CommonMailMetadataType.KimMessageType;
          kimMessageType.MetadataValue = innerMessage.Headers["X-KIM-Dienstkennung"];
          currentMetadata.Add(kimMessageType);
        }

        // Attachments is enumerated twice, once for the test and once for the value. With zero
        // attachments no item is added, rather than one holding 0.
        if (innerMessage.Attachments != null && innerMessage.Attachments.Count() > 0)
        {
          CommonMailMetadata attachmentCount = new CommonMailMetadata();
          attachmentCount.MetadataType = CommonMailMetadataType.AttachmentCount;
          attachmentCount.MetadataValue = innerMessage.Attachments.Count().ToString();
          currentMetadata.Add(attachmentCount);
        }

        // All sender entries are joined with "; " under PraxisName. For example, two senders A and
        // B give "A; B".
        if (!innerMessage.From.IsNullOrEmpty())
        {
          CommonMailMetadata fromInfo = new CommonMailMetadata();
          fromInfo.MetadataType = CommonMailMetadataType.PraxisName;
          StringBuilder sb = new StringBuilder();
          foreach (var fromEntry in innerMessage.From)
          {
            if (sb.Length > 0)
            {
              sb.Append("; ");
            }
            sb.Append(fromEntry.ToString());
          }
          fromInfo.MetadataValue = sb.ToString();
          currentMetadata.Add(fromInfo);
        }



        if (parseXMLForDocumentId)
        {
          // Matches any file name that contains .xml anywhere, so data.xml.p7s also qualifies.
          // Only the first match in BodyParts order is parsed.
          var attachedXmlFileParts = innerMessage.BodyParts.OfType<MimePart>().Where(part => !string.IsNullOrEmpty(part.FileName) && 
                                                                                              part.FileName.Contains(".xml"));
          if (!attachedXmlFileParts.IsNullOrEmpty())
          {
            MimePart firstXMLPart = attachedXmlFileParts.First();
            var parsedInfos = parseXmlForInfos(firstXMLPart, xPathForDocumentId, parseXmlForErrorDetails, hintForParsing);
            if( parsedInfos != null)
            {
              if (parsedInfos.ContainsKey(CommonMailMetadataType.InnerMessageId)) //Prio auf Inner Message Id!
              {
                CommonMailMetadata innerMessageId = new CommonMailMetadata();
                innerMessageId.MetadataType = CommonMailMetadataType.InnerMessageId;
                innerMessageId.MetadataValue = parsedInfos[CommonMailMetadataType.InnerMessageId];
                currentMetadata.Add(innerMessageId);
              }
              else if(parsedInfos.ContainsKey(CommonMailMetadataType.OuterMessageId)) //Falls keine Innere Message gefunden werden konnte.
              {
                // An outer id found in the XML replaces the one taken from the Message-ID header,
                // so only one OuterMessageId item remains.
                var outerMessageId = currentMetadata.Find(item => item.MetadataType == CommonMailMetadataType.OuterMessageId);
                if (outerMessageId != null)
                {
                  currentMetadata.Remove(outerMessageId);
                }

                CommonMailMetadata outerMessageIdNew = new CommonMailMetadata();
                outerMessageIdNew.MetadataType = CommonMailMetadataType.OuterMessageId;
                outerMessageIdNew.MetadataValue = parsedInfos[CommonMailMetadataType.OuterMessageId];
                currentMetadata.Add(outerMessageIdNew);
              }

              if(parsedInfos.ContainsKey(CommonMailMetadataType.StatusCode)) //Im Falle eines Konnektorfehler.
              {
                CommonMailMetadata statuscode = new CommonMailMetadata();
                statuscode.MetadataType = CommonMailMetadataType.StatusCode;
                statuscode.MetadataValue = parsedInfos[CommonMailMetadataType.StatusCode];
                currentMetadata.Add(statuscode);
              }

              if (parsedInfos.ContainsKey(CommonMailMetadataType.StatusDescription)) //Im Falle eines Konnektorfehler.
              {
                CommonMailMetadata statusDescription = new CommonMailMetadata();
                statusDescription.MetadataType = CommonMailMetadataType.StatusDescription;
                statusDescription.MetadataValue = parsedInfos[CommonMailMetadataType.StatusDescription];
                currentMetadata.Add(statusDescription);
              }
              // The OneClick fields are copied under their own types. Each appears at most once
              // because they come from dictionary keys.
              if (parsedInfos.ContainsKey(CommonMailMetadataType.OneClickFilename))
              {
                CommonMailMetadata statusDescription = new CommonMailMetadata();
                statusDescription.MetadataType = CommonMailMetadataType.OneClickFilename;
                statusDescription.MetadataValue = parsedInfos[CommonMailMetadataType.OneClickFilename];
                currentMetadata.Add(statusDescription);
              }
              if (parsedInfos.ContainsKey(CommonMailMetadataType.OneClickLieferungGUID))
              {
                CommonMailMetadata statusDescription = new CommonMailMetadata();
                statusDescription.MetadataType = CommonMailMetadataType.OneClickLieferungGUID;
                statusDescription.MetadataValue = parsedInfos[CommonMailMetadataType.OneClickLieferungGUID];
                currentMetadata.Add(statusDescription);
              }
              if (parsedInfos.ContainsKey(CommonMailMetadataType.OneClickLieferungVersionNumber))
              {
                CommonMailMetadata statusDescription = new CommonMailMetadata();
                statusDescription.MetadataType = CommonMailMetadataType.OneClickLieferungVersionNumber;
                statusDescription.MetadataValue = parsedInfos[CommonMailMetadataType.OneClickLieferungVersionNumber];
                currentMetadata.Add(statusDescription);
              }
            }
          }
        }
      }
      catch
      { 
      }

      // Returns null instead of an empty list when nothing was collected, including when an
      // exception hit before the first item was added.
      return currentMetadata.Count > 0 ? currentMetadata : null;
    }

    /// <summary>
    /// Returns null for a missing or non-attachment part, or when the payload left to parse is
    /// empty. OneClick hints return the companion-file fields straight after reading. Other types
    /// load the XML, unwrapped from PKCS#7 first unless error details are wanted, and look up the
    /// id node and the optional error fields.
    /// </summary>
    private Dictionary<CommonMailMetadataType, string> parseXmlForInfos(MimePart xmlMsg, string xPathForDocumentId, bool parseXmlForErrorDetails, MedicalMessageServiceType hintForParsing)
    {
      if( xmlMsg == null) return null;

      var metaDataDictionary = new Dictionary<CommonMailMetadataType, string>();
           
      // The null case already returned above. IsAttachment is the real test, so an inline .xml
      // part yields null.
      if (xmlMsg != null && xmlMsg.IsAttachment)
      {          
        var partStream = xmlMsg.Content.Open();

        byte[] xmlData = null;
        string innerMailID = null;
        using (MemoryStream memStr = new MemoryStream())
        {                      
          // The part's content stream is disposed once it has been copied. Only the copy in memStr
          // is used afterwards.
          using (partStream)
          {
            partStream.CopyTo(memStr);
          }

          if (hintForParsing == MedicalMessageServiceType.OneClick || hintForParsing == MedicalMessageServiceType.OneClick_UD)
          {
            //Den Inhalt der xml datei parsen und in das Dictionary eintragen.

            OneClickBegleitdatei oneClickBegleitDataUndXkm = new OneClickBegleitdatei();

            // The whole attachment is decoded as UTF-8 and handed to FromXml. Any exception from
            // parsing reaches the catch in ParseMetaDataFromMailContents.
            oneClickBegleitDataUndXkm.FromXml(new UTF8Encoding(false).GetString(memStr.ToArray()));

            if (!string.IsNullOrEmpty(oneClickBegleitDataUndXkm.XKMFilename))
            {
              // Removes ".con.xkm" wherever it occurs, so "lieferung.con.xkm" becomes "lieferung".
              metaDataDictionary.Add(CommonMailMetadataType.OneClickFilename, oneClickBegleitDataUndXkm.XKMFilename.Replace(".con.xkm", ""));
            }

            if (!string.IsNullOrEmpty(oneClickBegleitDataUndXkm.Guid))
            {
              metaDataDictionary.Add(CommonMailMetadataType.OneClickLieferungGUID, oneClickBegleitDataUndXkm.Guid);
            }

            // The version is stored only when it is positive, so 0 or less leaves the item out.
            if (oneClickBegleitDataUndXkm.Version > 0)
            {
              metaDataDictionary.Add(CommonMailMetadataType.OneClickLieferungVersionNumber, oneClickBegleitDataUndXkm.Version.ToString());
            }

            // Returns before the XPath lookup, so xPathForDocumentId is never read for OneClick
            // messages.
            return metaDataDictionary;
          }


          // Outside status reports, the attachment is treated as CMS signed data and only its
          // embedded content is parsed. Status reports are parsed as plain XML. A failed unwrap
          // gives null, which makes this method return null below.
          if (!parseXmlForErrorDetails)
          {
            xmlData = GetPCKS7UnsignedContent(memStr.ToArray());
          }
          else
          {
            xmlData = memStr.ToArray();
          }
        }

        if (!xmlData.IsNullOrEmpty())
        {

          using (MemoryStream xmlMemoryStream = new MemoryStream(xmlData))
          {
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, Load does not fetch external entities or DTDs referenced by the
            // document.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(xmlMemoryStream);

            XmlNamespaceManager namespaceMan = new XmlNamespaceManager(xmlDocument.NameTable);

            // Binds the prefix hl7 to the FHIR namespace used by every XPath here.
            namespaceMan.AddNamespace("hl7", @"http://hl7.org/fhir");
            // From GetMailsFromReader only KOM_LE and status reports reach this point, and both
            // receive a non-null XPath. SelectSingleNode returns the first match in document
            // order.
            XmlNode dokIdNode = xmlDocument.SelectSingleNode(xPathForDocumentId, namespaceMan);
            if (dokIdNode != null)
            {
              // FHIR keeps the value in a value attribute. The urn:uuid: prefix is removed, so
              // "urn:uuid:1234-ab" becomes "1234-ab".
              innerMailID = dokIdNode.Attributes["value"].Value;
              innerMailID = innerMailID.Replace("urn:uuid:", "");

              // The grandparent's first attribute decides which kind of id this is. A url
              // attribute equal to Message-ID (case-insensitive) marks an outer id. Any other
              // attribute, or no attribute at all, marks an inner id.
              if (dokIdNode.ParentNode != null && dokIdNode.ParentNode.ParentNode != null && dokIdNode.ParentNode.ParentNode.Attributes.Count > 0)
              {
                if (string.Compare(dokIdNode.ParentNode.ParentNode.Attributes[0].Name, @"url", true) == 0 &&
                    string.Compare(dokIdNode.ParentNode.ParentNode.Attributes[0].Value, @"Message-ID", true) == 0)
                {
                  metaDataDictionary.Add(CommonMailMetadataType.OuterMessageId, innerMailID);
                }
                else
                {
                  metaDataDictionary.Add(CommonMailMetadataType.InnerMessageId, innerMailID);
                }
              }
              else
              {
                metaDataDictionary.Add(CommonMailMetadataType.InnerMessageId, innerMailID);
              }
            }

            // Status code and description come from fixed paths under issue/details/coding. Each
            // is added only when its node exists.
            if (parseXmlForErrorDetails)
            {
              XmlNode errorInfoNode = xmlDocument.SelectSingleNode(@"//hl7:issue/hl7:details/hl7:coding/hl7:code", namespaceMan);
              string errorCode = null;
              if (errorInfoNode != null)
              {
                errorCode = errorInfoNode.Attributes["value"].Value;
                metaDataDictionary.Add(CommonMailMetadataType.StatusCode, errorCode);
              }

              XmlNode errorDescriptionNode = xmlDocument.SelectSingleNode(@"//hl7:issue/hl7:details/hl7:coding/hl7:display", namespaceMan);
              string errorDescription = null;
              if (errorDescriptionNode != null)
              {
                errorDescription = errorDescriptionNode.Attributes["value"].Value;
                metaDataDictionary.Add(CommonMailMetadataType.StatusDescription, errorDescription);
              }
            }
                            

          }
        }
        else
        {
          return null;
        }
          
      }
      else
      {
        return null;
      }

      return metaDataDictionary;
    }


    /// <summary>
    /// Returns the content embedded in CMS signed data. Null input, empty input, undecodable bytes
    /// and missing content all give null.
    /// </summary>
    private byte[] GetPCKS7UnsignedContent(byte[] p7sSignedBytes)
    {
      if (p7sSignedBytes == null || p7sSignedBytes.Length == 0)
      {
        return null;
      }
    
      // Daten parsen
      SignedCms sigData = new SignedCms();
      try
      {
        // Decode failures become null instead of an exception, so the caller treats them like an
        // empty payload.
        sigData.Decode(p7sSignedBytes);
      }
      catch
      {          
        return null;
      }

      // Sicherstellen, dass die Daten im korrekten Format vorliegen 
      if (sigData == null ||
          sigData.ContentInfo == null ||
          sigData.ContentInfo.Content == null)
      {
        return null;
      }

      // Daten zurückliefern
      return sigData.ContentInfo.Content;
    }

    /// <summary>
    /// Maps account rows together with their connector context. Every account gets a
    /// ConnectorContext object; when the context columns are NULL it holds empty strings and id 0.
    /// </summary>
    private List<KIMAccountInfo> GetKIMAccountsFromReader(IDataReader reader)
    {
      DataReaderHelper dataReaderHlp = new DataReaderHelper(reader);
      List<KIMAccountInfo> retval = new List<KIMAccountInfo>();

      while (reader.Read())
      {
        KIMAccountInfo account = new KIMAccountInfo();
        account.AccountId = dataReaderHlp.GetInt64("KIMAccountID", 0);
        account.CareProviderId = dataReaderHlp.GetInt64("CareProviderID",0);
        string userName = dataReaderHlp.GetString("KIMMailBoxAddress", string.Empty);
        string passwords = dataReaderHlp.GetString("Passwort", string.Empty);
        // The stored password is wrapped in a NetworkCredential. SaveAccoutInfoToDB later reads it
        // back through SecurePassword.
        account.Credentials = new NetworkCredential(userName, passwords);
        account.AccountFriendlyName = dataReaderHlp.GetString("AccountFriendlyName", string.Empty);

        account.KIM_CM_DomainAddress = dataReaderHlp.GetString("KIM_CM_DomainAddress", string.Empty);
        account.KIM_CM_HostnameOrIP = dataReaderHlp.GetString("KIM_CM_HostnameOrIP", string.Empty);
        // NULL ports fall back to 995 and 465, and a NULL validation flag falls back to true.
        account.KIM_CM_PortPOP3 = dataReaderHlp.GetInt32("KIM_CM_PortPOP3", 995);
        account.KIM_CM_PortSMTP = dataReaderHlp.GetInt32("KIM_CM_PortSMTP", 465);
        account.RelaxServerCertificateValidation = dataReaderHlp.GetBoolean("RelaxServerCertificateValidation",true);

        //ConnectorContext mitlesen.

        string contextName = dataReaderHlp.GetString("ContextName", string.Empty);

        string mandantId = dataReaderHlp.GetString("MandantID", string.Empty);

        string clientSystemId = dataReaderHlp.GetString("ClientSystemID", string.Empty);

        string workplaceId = dataReaderHlp.GetString("WorkplaceID", string.Empty);

        string userID = dataReaderHlp.GetString("UserID", string.Empty);

        long connectorContextID = dataReaderHlp.GetInt64("ConnectorContextID", 0);

        // Because the context is always created, KonnektorKontext is never null on a loaded
        // account. Saving it back therefore always sends @ConnectorContextID, possibly as 0.
        ConnectorContext kontext = new ConnectorContext()
        {
          ContextID = connectorContextID,
          ContextName = contextName,
          MandantID = mandantId,
          ClientSystemID = clientSystemId,
          WorkplaceID = workplaceId,
          UserID = userID
        };
        account.KonnektorKontext = kontext;
        retval.Add(account);
      }
      return retval;
    }

    /// <summary>
    /// Same mapping as GetKIMAccountsFromReader, but for cost-center accounts, reading
    /// KIMPraxisAccountID and CostCenterId.
    /// </summary>
    private List<KIMPraxisAccountInfo> GetKIMPraxisAccountsFromReader(IDataReader reader)
    {
      DataReaderHelper dataReaderHlp = new DataReaderHelper(reader);
      List<KIMPraxisAccountInfo> retval = new List<KIMPraxisAccountInfo>();

      while (reader.Read())
      {
        KIMPraxisAccountInfo account = new KIMPraxisAccountInfo();
        account.AccountId = dataReaderHlp.GetInt64("KIMPraxisAccountID", 0);
        // CareProviderId is fixed at -1 on every praxis account; no column is read for it.
        account.CareProviderId = -1;
        account.CostCenterId = dataReaderHlp.GetInt64("CostCenterId", 0);
        string userName = dataReaderHlp.GetString("KIMMailBoxAddress", string.Empty);
        string passwords = dataReaderHlp.GetString("Passwort", string.Empty);
        account.Credentials = new NetworkCredential(userName, passwords);
        account.AccountFriendlyName = dataReaderHlp.GetString("AccountFriendlyName", string.Empty);

        account.KIM_CM_DomainAddress = dataReaderHlp.GetString("KIM_CM_DomainAddress", string.Empty);
        account.KIM_CM_HostnameOrIP = dataReaderHlp.GetString("KIM_CM_HostnameOrIP", string.Empty);
        account.KIM_CM_PortPOP3 = dataReaderHlp.GetInt32("KIM_CM_PortPOP3", 995);
        account.KIM_CM_PortSMTP = dataReaderHlp.GetInt32("KIM_CM_PortSMTP", 465);
        account.RelaxServerCertificateValidation = dataReaderHlp.GetBoolean("RelaxServerCertificateValidation", true);

        //ConnectorContext mitlesen.

        string contextName = dataReaderHlp.GetString("ContextName", string.Empty);

        string mandantId = dataReaderHlp.GetString("MandantID", string.Empty);

        string clientSystemId = dataReaderHlp.GetString("ClientSystemID", string.Empty);

        string workplaceId = dataReaderHlp.GetString("WorkplaceID", string.Empty);

        string userID = dataReaderHlp.GetString("UserID", string.Empty);

        long connectorContextID = dataReaderHlp.GetInt64("ConnectorContextID", 0);

        ConnectorContext kontext = new ConnectorContext()
        {
          ContextID = connectorContextID,
          ContextName = contextName,
          MandantID = mandantId,
          ClientSystemID = clientSystemId,
          WorkplaceID = workplaceId,
          UserID = userID
        };
        account.KonnektorKontext = kontext;
        retval.Add(account);
      }
      return retval;
    }
  }
}
