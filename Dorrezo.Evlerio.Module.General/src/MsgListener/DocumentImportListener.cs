using System;
using System.IO;
using System.Security.Permissions;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Globalization;
using Dorrezo.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.ExternalMsgService;
using Dorrezo.Evlerio.Module.General.ExternalMsgService;

namespace Dorrezo.Evlerio.Module.General.MsgListener
{
  /// <summary>
  /// Lauscht auf das Schlüsselwort Document vom ExternalMsgService.
  /// Ist das zugehörige Schlüsselwort auf dem ExternalMsgService vorhanden,
  /// wird aus den dort befindlichen Dateipfad die angegebene Datei für den angegebenen Patienten importiert.
  /// </summary>
  internal class DocumentImportListener : ExternalMsgListener
  {
    /// <summary>
    /// Schlüsselwort, das gelauscht wird
    /// </summary>
    private readonly string _DocuKey = "Document";

    /// <summary>
    /// Konstruktor des ExternalMsgListeners
    /// initialisiert den Listener und registriert das Schlüsselwort
    /// </summary>
    public DocumentImportListener()
    {
      Initialization();
    }

    /// <summary>
    /// Stellt die Verbindung zum ExternalMsgService her, prüft ob der ExternalMsgService aktiv ist
    /// und registriert das Schlüsselwort.
    /// </summary>
    private void Initialization()
    {
      try
      {
        ConnectToExtMsgService();
        RegisterThisAsSubscriber(_DocuKey);
      }
      catch (Exception ex)
      {
        throw new DocumentImportException(SR.DocumentImportInitFailedEx, ex);
      }
      
      if (!_MsgService.IsRunning())
        throw new DocumentImportException(SR.ExternalMessageServiceStopedEx);
    }

    /// <summary>
    /// Ruft den Dateinamen aus der übergebenen KeyValue heraus
    /// </summary>
    /// <param name="msg">Nachricht, die gelauscht wird</param>
    /// <returns>Dateiname der zu importierenden Datei</returns>
    private string GetFilename(string msg)
    {
      Dorrezo.Common.CommandlineArguments kex = new Dorrezo.Common.CommandlineArguments(msg);
      string filename = kex[_DocuKey];

      if (String.IsNullOrEmpty(filename))
        throw new DocumentImportException(SR.DocumentImportMsgKexEx);

      FileInfo fileInfo = new FileInfo(filename);
      if (!fileInfo.Exists)
        throw new DocumentImportException(String.Format(SR.DocumentImportFileNotExistsEx, filename));

      return filename;
    }

    /// <summary>
    /// Wird bei neuer Nachricht gelauscht ausgelöst.
    /// Importiert die im angegebenen Pfad liegende Datei für den angegebenen Patienten.
    /// </summary>
    /// <param name="src">Der vom ExternalMessageService übergebene Client</param>
    /// <param name="arg">Argument, das die Nachricht und das zugehörige Schlüsselwort beinhaltet</param>
    protected override void OnNewMessage(object src, ExternalMsgEventArgs arg)
    {
      string groupFilename = GetFilename(arg.Message.Message);
      try
      {
        string PdfFilename = groupFilename.ToUpper().Replace(".GRP", ".PDF");

        IPatientManagementService patManService = ServiceManager.GetService<IPatientManagementService>();

        //Dieses Dokument ist für den Patienten der zur Zeit in Evlerio geöffent ist.
        patManService.InsertFileForPatient(PdfFilename, AppRuntime.MainWindow);

        //Rückmeldung über die erfolgreiche Importierung geben.
        arg.Callback(arg.Message.Id);
      }
      catch (DocumentImportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        throw new DocumentImportException(String.Format(SR.DocumentImportOnMessageEx, arg.Message.Message), ex);
      }
      finally
      {
        //Auszudruckende Nachricht (Gruppendatei PdfOut_<Nummer>_<Datum>_<Id>) löschen 
        DeleteAllFilesFromGroupFile(groupFilename);
      }
    }

    /// <summary>
    /// Liest den Namen der PDF-Datei aus der Section "Page 1" der Gruppendatei.
    /// </summary>
    /// <param name="groupFilename">Der Dateiname einer Gruppendatei, vollständiger Pfad</param>
    private string GetPdfFilenameFromGroupFile(string groupFilename)
    {
      if (String.IsNullOrEmpty(groupFilename))
        throw new ArgumentNullException("groupFilename");
      
      string pdfFilename = GetPrivateProfileValue("Page 1", "FileName", String.Empty, groupFilename);

      if (String.IsNullOrEmpty(pdfFilename))
        throw new Exception(String.Format("PDF-Filename could not be retrieved from group-file \"{0}\"", groupFilename));

      return pdfFilename;
    }

    /// <summary>
    /// Holt den Wert einer INI-Datei
    /// </summary>
    /// <param name="appName">Appname</param>
    /// <param name="keyName">Keyname</param>
    /// <param name="defaultValue">Standardwert, falls nichts gefunden wird</param>
    /// <param name="fileName">Inidateiname</param>
    /// <returns></returns>
    private string GetPrivateProfileValue(string appName, string keyName, string defaultValue, string fileName)
    {
      if (String.IsNullOrEmpty(appName))
        throw new ArgumentNullException("appName");
      if (String.IsNullOrEmpty(keyName))
        throw new ArgumentNullException("keyName");
      if (defaultValue == null)
        throw new ArgumentNullException("defaultValue");
      if (String.IsNullOrEmpty(fileName))
        throw new ArgumentNullException("fileName");
      
      return GetPrivateProfileStringCore(appName, keyName, defaultValue, fileName);
    }

    /// <summary>
    /// Holt den PrivateProfileString Core?
    /// </summary>
    /// <param name="appName"></param>
    /// <param name="keyName"></param>
    /// <param name="defaultValue"></param>
    /// <param name="fileName"></param>
    /// <returns></returns>
    private string GetPrivateProfileStringCore(string appName, string keyName, string defaultValue, string fileName) 
    {
      if (String.IsNullOrEmpty(fileName))
        throw new ArgumentNullException("filename");

      StringBuilder retVal = new StringBuilder(Math.Max(300, defaultValue == null ? 0 : defaultValue.Length));
      while (NativeMethod.GetPrivateProfileString(appName, keyName, defaultValue, retVal, (uint)retVal.Capacity, fileName) >= retVal.Capacity - 1)
        retVal.Capacity += 100;

      return retVal.ToString();
    }

    /// <summary>
    /// Entfernt alle in der Gruppendatei vorhandenen Dateien.
    /// Abschließend wird die Gruppendatei entfernt.
    /// </summary>
    /// <param name="groupFilename"></param>
    private void DeleteAllFilesFromGroupFile(string groupFilename)
    {
      if (String.IsNullOrEmpty(groupFilename))
        throw new ArgumentNullException("groupFilename");

      if (!File.Exists(groupFilename))
        return;

      //SectionName habe ich selbst bisher nicht vorgeben müssen, 
      //um BIS an dieses File zu kommen, sollte ich dies nachträglich doch ändern müssen, 
      //müsste die oberste in der Datei sein, habe ich aber noch nie vorgegeben, 
      //d.h. Suche diese Daten nicht explizit unter Page 1 oder sonstwo, sondern überlasse es der API
      string sectionName = GetPrivateProfileFirstSectionName(groupFilename);

      if (String.IsNullOrEmpty(sectionName))
        return;

      string totalNumberOfPagesValue = GetPrivateProfileValue(sectionName, "Total number of pages", "0", groupFilename);
      int totalNumberOfPages = 0;
      if (!int.TryParse(totalNumberOfPagesValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out totalNumberOfPages))
        totalNumberOfPages = 0;

      for (int i = 1; i <= totalNumberOfPages; i++)
      {
        string page = String.Format(CultureInfo.InvariantCulture, "Page {0}", i);
        string pdfFilename = GetPrivateProfileValue(page, "FileName", "", groupFilename);
        if (!String.IsNullOrEmpty(pdfFilename) && File.Exists(pdfFilename))
          File.Delete(pdfFilename);

        string textFilename = GetPrivateProfileValue(page, "TextFileName", "", groupFilename);
        if (!String.IsNullOrEmpty(textFilename) && File.Exists(textFilename))
          File.Delete(textFilename);
      }

      //Abschließend die Gruppendatei löschen.
      File.Delete(groupFilename);
    }

    /// <summary>
    /// Holt den PrivateProfile  FirstSectionName über die angegebene Dateinamen heraus.
    /// Passe nicht explizit ein Section an, um darin bestimmte Kex-Value-Pairs zu suchen.
    /// Dieser Wert wird automatisch ermittelt.
    /// </summary>
    /// <param name="fileName">Dateiname der Inidatei, deren erste Section herausgeholte werden soll.</param>
    /// <remarks>Section ist die Überschrift einer Gruppe von Kex-Value-Pairs.</remarks>
    /// <returns>Gibt die erste Section in der angegebenen Inidatei zurück.</returns>
    private string GetPrivateProfileFirstSectionName(string fileName)
    {
      if (String.IsNullOrEmpty(fileName))
        throw new ArgumentNullException("fileName");
      return GetPrivateProfileStringCore(null, null, null, fileName);
    }

  }
}
