/*
 * Reads German health insurance cards through a CT-API card-terminal driver: the older synchronous
 * card (KVK) as one binary block, and the eGK as GZip-compressed XML files whose decoded values go
 * into inherited properties and into the eGKAdditionalData held in Zusatzdaten. Read and
 * TestCardTerminal each build a CtApiWrapper via CreateCtApiWrapper, which resolves the
 * '@'-separated DLL setting and runs InitCTApi. That terminal reset sets the instance-wide
 * _isMobileTerminal flag. The eGK steps consult this flag to choose between selection by file ID
 * with chunked reads and single reads by short file ID. Read picks the KVK or eGK path from the
 * RequestICC status, turns CtApiException into KvkException, can retry after a transmission error,
 * and closes the wrapper in its finally block. The public Decode methods and ReadTextXMLFiles
 * parse the same XML layouts when they come from files instead of a card.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;
using Dorrezo.Common.DataContainer;
using Subsembly.SmartCard;
using Subsembly.SmartCard.CtApi;

namespace Dorrezo.Evlerio.Client.HealthCardReader
{
    /// <summary>
    /// Leser für Krankenversichertenkarten (KVK) und elektronische Gesundheitskarten (eGK) über die CT-API
    /// </summary>
    public class HealthCardReader : KvkBase
    {
      /// <summary>
      /// Index des CardTerminals
      /// </summary>
      /// <remarks>
      /// Die Kartenterminals, die mittels Inf_46-Versorgung angeschlossen werden, sind nummeriert.
      /// Die Nummern beginnen ab der Anmeldung des PVS beim Konnektor bei 1
      /// </remarks>
      private int _CardTerminalNumber;

        #region fields

       
        /// <summary>
        /// Schlüssel für die Kombination aus Adaptertyp/CT-API-Dll/Ausweisstelle
        /// </summary>
        private const string _DefaultCardTerminalApiDll = "|AppDirectory|\\CTAPI\\Default\\CTORG32.dll@CTDEORGT1_init@CTDEORGT1_data@CTDEORGT1_close";


        /// <summary>
        /// Zusatzdaten zum Kartenereignis
        /// </summary>
        /// <remarks>Hier enthalten: Angabe der eGK-Generation</remarks>
        private eGKAdditionalData _zusatzDaten;

        /// <summary>
        /// Maximale Anzahl Bytes je ReadBinary-Kommando
        /// </summary>
        private const int _MaxChunkLength = 254;

        /// <summary>
        /// Gibt an, ob das Kartenterminal ein mobiles Terminal ist
        /// </summary>
        private bool _isMobileTerminal;

        /// <summary>
        /// Anzahl der Neuinitialisierungen nach Übertragungsfehlern
        /// </summary>
        private int _resetCounter;

        /// <summary>
        /// Nummer des Terminalportes
        /// </summary>
        private int _Port = 1;

        /// <summary>
        /// Angabe der CT-API-DLL
        /// </summary>
        private string _CardTerminalApiDll = _DefaultCardTerminalApiDll;

        /// <summary>
        /// Signalton beim Auswurf
        /// </summary>
        private bool _BeepOnEject = true;

        /// <summary>
        /// Zeichenkodierung der eGK-Daten
        /// </summary>
        private Encoding eGK_Encoding = Encoding.GetEncoding("iso-8859-15");
      
        #endregion fields

        #region constructors & destructors

        /// <summary>
        /// parameterloser Konstruktor
        /// </summary>
        public HealthCardReader()
            : base()
        {
            // The other constructors chain here, so InitFields runs first and their property
            // assignments come after it; Read calls InitFields again at the start of each read.
            this.InitFields();

            // This is the only trace call that asks for a time prefix, so it marks the start of a
            // reader instance in the trace output.
            WriteToTrace("*********** HCR-Tracing Start ***********", true);
        }

        /// <summary>
        /// Nummer des Terminalportes, Name der CT-API-DLL, Signalton beim Auswurf und Index des Kartenterminals
        /// angeben
        /// </summary>
        /// <param name="port">Nummer des Terminalportes</param>
        /// <param name="cardTerminalApiDll">Name der CT-API-DLL</param>
        /// <param name="beepOnEject">Signalton beim Auswurf</param>
        /// <param name="cardTerminalNumber">Anforderung des Kartenterminals (Inf46)</param>
        public HealthCardReader(int port, string cardTerminalApiDll, bool beepOnEject, int cardTerminalNumber)
            : this()
        {
            // The values are assigned through the properties rather than the fields, so the range
            // clamping in Port and CardTerminalNumber also applies to constructor arguments. The
            // DLL string is not checked here; it is checked on every CreateCtApiWrapper call.
            this.Port = port;
            this.CtApiDll = cardTerminalApiDll;
            this.BeepOnEject = beepOnEject;
            this.CardTerminalNumber = cardTerminalNumber;
        }

        /// <summary>
        /// Nummer des Terminalportes, Signalton beim Auswurf und Index des Kartenterminals
        /// angeben
        /// </summary>
        /// <param name="port">Nummer des Terminalportes</param>
        /// <param name="beepOnEject">Signalton beim Auswurf</param>
        /// <param name="cardTerminalNumber">Anforderung des Kartenterminals (Inf46)</param>
        public HealthCardReader(int port, bool beepOnEject, int cardTerminalNumber)
            : this(port, _DefaultCardTerminalApiDll, beepOnEject, cardTerminalNumber)
        {
        }

        /// <summary>
        /// Nummer des Terminalportes angeben
        /// </summary>
        /// <param name="port">Nummer des Terminalportes</param>
        public HealthCardReader(int port)
            : this(port, true, 1)
        {
        }

        #endregion

        #region properties

        /// <summary>
        /// Nummer des Ports an dem der Kartenleser angeschlossen ist, z.B. 0 für COM1 oder 1 für COM2
        /// </summary>
        public int Port
        {
            get { return _Port; }
            set
            {
                // A negative port falls back to 1, the same as the field default, and values above
                // 65535 are capped. For example, -5 becomes 1 and 70000 becomes 65535. The result
                // is passed unchanged as the port argument of CtInit in InitCTApi.
                if (value < 0)
                {
                    _Port = 1;
                    return;
                }
                if (value > UInt16.MaxValue)
                    _Port = UInt16.MaxValue;
                else
                    _Port = value;
            }
        }

        /// <summary>
        /// Index des Kartenterminals
        /// </summary>
        /// <param name="value">Leserindex; Wert beginnt bei 1</param>
        public int CardTerminalNumber
        {
            get { return _CardTerminalNumber; }
            set
            {
                // A negative number becomes 0, unlike Port, which falls back to 1, and values
                // above 65535 are capped. The stored number is the first argument of CtInit in
                // InitCTApi.
                if (value < 0)
                {
                    _CardTerminalNumber = 0;
                    return;
                }

                if (value > UInt16.MaxValue)
                    _CardTerminalNumber = UInt16.MaxValue;
                else
                    _CardTerminalNumber = value;
            }
        }

        /// <summary>
        /// Name der CtApi-Datei
        /// </summary>
        public string CtApiDll
        {
            get { return _CardTerminalApiDll; }
            // Nothing is checked on assignment. The format is verified only when
            // CreateCtApiWrapper splits the string on '@' during the next Read or
            // TestCardTerminal, so a bad value surfaces there as an ArgumentException or
            // ArgumentNullException.
            set { _CardTerminalApiDll = value; }
        }


        /// <summary>
        /// Gibt an, ob ein Signalton beim Auswurf (Triggern des RFID-Aktuators) des Kartenterminals gewünscht wird
        /// </summary>
        /// <remarks>Nicht alle Kartenterminals können Signaltöne abgeben. Hier wird nur der Wunsch zum Erzeugen
        /// eines Tons übermittelt. Soll generell kein Ton abgegeben werden, ist das auf dem Terminal im Konfigurationsmenü
        /// einzustellen.</remarks>
        public bool BeepOnEject
        {
            get { return _BeepOnEject; }
            // Read only by EjectICC, where true is sent as 1 and false as 0 in the second argument
            // of BcsEjectIcc.
            set { _BeepOnEject = value; }
        }

        /// <summary>
        /// Zusatzdaten zum Kartenereignis
        /// </summary>
        /// <remarks>Hier enthalten: Angabe der eGK-Generation (G1+ oder anderes)</remarks>
        public eGKAdditionalData Zusatzdaten
        {
            get { return _zusatzDaten; }
            // The read and decode methods create an eGKAdditionalData only while this field is
            // null; otherwise they write into whatever object was set here.
            set { _zusatzDaten = value; }
        }

        #endregion properties

        /// <summary>
        /// Alle XML-Dateien einlesen
        /// </summary>
        /// <param name="PD"></param>
        /// <param name="VD"></param>
        /// <param name="GVD"></param>
        /// <returns></returns>
        public bool ReadTextXMLFiles(FileInfo PD, FileInfo VD, FileInfo GVD)
        {
            // All three files must exist. If any one is missing, nothing is decoded and false is
            // returned, so these files never partially fill the results.
            if (PD.Exists && VD.Exists && GVD.Exists)
            {

                // Created up front so that the decoders and ParseCDMVersionForeGKGEneration have
                // an object to write into.
                if (_zusatzDaten == null)
                {
                    _zusatzDaten = new eGKAdditionalData();
                }

                XmlDocument pdXml = new XmlDocument();
                pdXml.Load(PD.FullName);
                // Each file is parsed once to obtain its markup as a string and is then parsed
                // again by the decoder. A malformed file throws XmlException from Load rather than
                // producing a false result. Of the three decoders, only DecodePatientData stores
                // the CDM version that the generation step at the end relies on.
                DecodePatientData(pdXml.InnerXml);

                XmlDocument vdXml = new XmlDocument();
                vdXml.Load(VD.FullName);
                DecodeVersicherungsData(vdXml.InnerXml);

                XmlDocument sdXml = new XmlDocument();
                sdXml.Load(GVD.FullName);
                DecodeSecureVersData(sdXml.InnerXml);

                // This call must come after DecodePatientData. An empty or missing CDM_VERSION
                // attribute yields eGKGeneration.unknown.
                ParseCDMVersionForeGKGEneration();

                return true;
            }

            return false;
        }

        /// <summary>
        /// CDM-Version von CDM-Attributwert in eGKGenerationsmarker
        /// </summary>
        public void ParseCDMVersionForeGKGEneration()
        {
            // Without an eGKAdditionalData there is nowhere to store the marker, so the method
            // does nothing.
            if (_zusatzDaten == null)
            {
                return;
            }
            
            if (!string.IsNullOrEmpty(_zusatzDaten.CDMVersion))
            {
                // Only exact strings match: "5.1.0" gives G1 and "5.2.0" gives G2. Any other text,
                // such as "5.2" or "5.2.1", gives unknown, as do an empty or null version.
                switch (_zusatzDaten.CDMVersion)
                {
                    case "5.1.0":
                        _zusatzDaten.GenerationMarker = eGKGeneration.G1;
                        break;
                    case "5.2.0":
                        _zusatzDaten.GenerationMarker = eGKGeneration.G2;
                        break;
                    default:
                        _zusatzDaten.GenerationMarker = eGKGeneration.unknown;
                        break;
                }
            }
            else
            {
                _zusatzDaten.GenerationMarker = eGKGeneration.unknown;
            }
        }

        #region Methods

        /// <summary>
        /// Read data
        /// </summary>
        /// <returns>true für success</returns>
        public bool Read()
        {
            // Resets the inherited result fields before each attempt. The retry after ERR_TRANS
            // re-enters Read, so it passes through here again.
            this.InitFields();

            // Declared outside the try blocks so that the finally block of the second try can
            // close and dispose the wrapper that was created.
            CtApiWrapper ctAPI = null;


            try
            {
                // Creating the wrapper also runs InitCTApi. Only CtApiException is caught here. A
                // KvkException from InitCTApi (open patients, empty mobile terminal, failed reset)
                // and an ArgumentException for a missing or badly formatted DLL setting leave Read
                // as exceptions rather than as a false result.
                ctAPI = this.CreateCtApiWrapper();
            }
            catch (CtApiException exApi)
            {
                #region Enhanced CtApi error messaging

                string msg = null;
                // Each listed message begins with the numeric return code followed by the code
                // name. Unlisted codes fall back to the exception's own message.
                switch (exApi.ReturnCode)
                {
                    case CtApiReturnCode.ERR_HTSI:
                        msg = ((int) CtApiReturnCode.ERR_HTSI).ToString() + " (ERR_HTSI): Fehler im Host Transport Service Interface."; 
                               //Das Host Transport Service Interface steht nicht zur Verfügung.
                        break;
                    case CtApiReturnCode.ERR_HOST:
                        msg = ((int) CtApiReturnCode.ERR_HOST).ToString() + " (ERR_HOST): Abbruch durch Benutzer oder Betriebssystem."; 
                               //Abbruch durch Benutzer oder durch das Betriebssystem.
                        break;
                    case CtApiReturnCode.ERR_INVALID:
                        msg = ((int) CtApiReturnCode.ERR_INVALID).ToString() + " (ERR_INVALID): Falscher Parameter (z.B. Port oder CTN)."; 
                                //Ungültiger Parameter erhalten. Dies kann z.B. bei einem ungültigen Port oder einer falschen CTN der Fall sein.
                        break;
                    case CtApiReturnCode.ERR_CT:
                        msg = ((int) CtApiReturnCode.ERR_CT).ToString() + " (ERR_CT); Das Kartenterminal reagiert nicht.";
                            //Das Kartenterminal hat nicht geantwortet oder es liegt ein Kommunikationsfehler vor.
                        break;
                    case CtApiReturnCode.ERR_TRANS:
                        msg = ((int) CtApiReturnCode.ERR_TRANS).ToString() + " (ERR_TRANS): Fehler bei der Übermittlung von Daten vom/zum Terminal.";
                           //Beim Übertragen von Daten ist ein Fehler aufgetreten. Dies kann z.B. durch einen durch Schreib-/Lesefehler fehlerhaften Datensatz entstehen.
                        break;
                    case CtApiReturnCode.ERR_MEMORY:
                        msg = ((int) CtApiReturnCode.ERR_MEMORY).ToString() + " (ERR_MEMORY): Fehler bei der Speicherzuweisung.";
                    break;
                    default:
                        msg = exApi.Message;
                        break;
                }

                #endregion

                var msgFormat = "Fehler beim Initialisieren des Kartenterminals: {0}";
                // The trace line contains the format template and the detail text one after the
                // other. The thrown KvkException carries the filled-in text and keeps exApi as its
                // inner exception.
                WriteToTrace(string.Format("HCR.Read: Fehler beim Initialisieren des Kartenterminals: {0}, {1}", msgFormat, msg));
                throw new KvkException(string.Format(msgFormat, msg), exApi);
            }

            
            try
            {
                byte[] atr;
                // Slot number 1 is sent as the single data byte of RequestICC; EjectICC uses the
                // same value.
                byte slot = 1;

                WriteToTrace("HCR.Read: Kommando RequestICC (CtApiFunctionalUnit.CardSlot, 0x00, new byte[] { 0x01 }, out _atr) wird gesendet ...");

                // The returned status word selects both the card type and the outcome. 0x9000
                // (synchronous card) leads to ReadKVK, 0x9001 (asynchronous card) leads to
                // ReadEGk, and the three error codes end the call with false and LastException
                // set.
                int sw = ctAPI.BcsRequestIcc(CtApiFunctionalUnit.CardSlot, 0x00, new byte[] { slot }, out atr);

                WriteToTrace("HCR.Read: Responsestatus von RequestICC: " + CardHex.FromWord(sw));

                // A status word not listed in this switch reads nothing and leaves the switch, so
                // Read then clears LastException and returns true.
                switch (sw)
                {
                    case 0x6200: // keine Karte innerhalb der Wartezeit
                        this.LastException = new KvkException(SR.KvkExceptionCardTimeout);
                        return false;
                    case 0x6900: // Timeout-Angabe nicht unterstützt
                        this.LastException = new KvkException("Timeout-Angabe wird von dieser CT-API nicht unterstützt.");
                        return false;
                    case 0x6400: // Reset der Karte fehlgeschlagen
                        this.LastException = new KvkException(SR.KvkExceptionResetFailed);
                        return false;
                    case 0x9000:
                        // KVK anwendungsspezifischer Schlüssel gefunden (Synchronous card) 
                        WriteToTrace("HCR.Read: Synchronous ICC present => KVK wird gelesen");
                        ReadKVK(ctAPI);
                        break;
                    case 0x9001:
                        WriteToTrace("HCR.Read: Asynchronous ICC present => eGK wird gelesen");
                        ReadEGk(ctAPI);
                        break;
                }

                // Reached only when no exception was thrown and no status word ended the call
                // early; clearing LastException signals success to callers.
                LastException = null;
            }
            catch (CtApiException exApi)
            {
                #region Enhanced CtApi error messaging

                // Unlike the creation handler above, this message contains only the code name.
                // ERR_INVALID has no case here and is reported as the unspecific error.
                var msg = "Fehler bei der Kommunikation mit dem Kartenterminal ({0}).";
                string detail;
                switch (exApi.ReturnCode)
                {
                    case CtApiReturnCode.ERR_HTSI:
                        detail = "ERR_HTSI";
                        //Das Host Transport Service Interface steht nicht zur Verfügung.
                        break;
                    case CtApiReturnCode.ERR_HOST:
                        detail = "ERR_HOST";
                        //Abbruch durch Benutzer oder durch das Betriebssystem.
                        break;
                    case CtApiReturnCode.ERR_CT:
                        //Das Kartenterminal hat nicht geantwortet oder es liegt ein Kommunikationsfehler vor.
                        detail = "ERR_CT";
                        break;
                    case CtApiReturnCode.ERR_TRANS:
                        //Beim Übertragen von Daten ist ein Fehler aufgetreten. Dies kann z.B. durch einen durch Schreib-/Lesefehler fehlerhaften Datensatz entstehen.
                        this._resetCounter += 1;
                        // The counter is raised before this check. An ERR_TRANS that moves it from
                        // 0 to 1 re-initialises the terminal and starts Read over; one that moves
                        // it to 2 or higher falls through to the exception. The nested Read builds
                        // its own wrapper, and this call's finally block still closes and disposes
                        // the old one once the nested result returns.
                        if (_resetCounter < 2)
                        {
                            if (ctAPI != null)
                            {
                                // InitCTApi closes and reopens the driver on the existing wrapper
                                // and sends the terminal reset again. An exception thrown here
                                // escapes the catch block; the sibling handlers below do not catch
                                // it.
                                InitCTApi(ctAPI);
                                return Read();
                            }
                        }
                        detail = "ERR_TRANS";
                        break;
                    case CtApiReturnCode.ERR_MEMORY:
                        detail = "ERR_MEMORY";
                        break;
                    default:
                        detail = "unspezifischer Fehler";
                        break;
                }

                #endregion

                var msg2 = string.Format(msg, detail);

                // The trace shows the unformatted template followed by the detail, while the
                // exception below gets the formatted text.
                WriteToTrace(string.Format("HCR.Read: {0}, {1}", msg, detail));

                throw new KvkException(msg2, exApi);
            }
            catch (ArgumentException ex)
            {
                // Caught separately from the general handler but handled the same way: the
                // exception goes into LastException and Read reports false.
                WriteToTrace(string.Format("HCR.Read: Fehler: {0}", ex.Message));

                LastException = ex;
                return false;
            }
            catch (Exception ex)
            {
                // KvkExceptions from ReadKVK, ReadEGk and the Read_EF methods end up here, for
                // example for a G0/G1 card, a locked HCA or corrupt data. XML and date parsing
                // errors from the decoders also land here. All of them become a false result with
                // LastException set, not a thrown exception.
                WriteToTrace(string.Format("HCR.Read: Fehler: {0}", ex.Message));

                LastException = ex;
                return false;
            }
            finally
            {
              // Runs on success, on every early return of false, on a retry and when the
              // CtApiException handler throws, so the driver is closed and disposed in each of
              // these cases.
              if (ctAPI != null)
              {                
                ctAPI.CtClose();
                ctAPI.Dispose();
              }
           }
              
            // Reached only after the try block completed without an exception and without one of
            // the early returns.
            return true;
        }

        /// <summary>
        /// Read some data from the card terminal
        /// </summary>
        /// <returns></returns>
        public CardTerminalInfo TestCardTerminal()
        {
            // Problems are reported through info.Status, info.LastError and info.LastErrorMsg
            // instead of being thrown. The exceptions that do leave the method are those from
            // wrapper creation that are not CtApiException, such as a KvkException from InitCTApi
            // or an ArgumentException for the DLL setting.
            CardTerminalInfo info = new CardTerminalInfo();

            CtApiWrapper ctAPI = null;


            try
            {
                ctAPI = this.CreateCtApiWrapper();
            }
            catch (CtApiException exApi)
            {
                #region Enhanced CtApi error messaging

                // Same code mapping as in Read, but each text begins with a common prefix naming
                // the driver instead of the numeric return code.
                var msg = "";
                switch (exApi.ReturnCode)
                {
                    case CtApiReturnCode.ERR_HTSI:
                            msg = "Fehler im CT-API-Treiber (ERR_HTSI): Fehler im Host Transport Service Interface.";
                        //Das Host Transport Service Interface steht nicht zur Verfügung.
                        break;
                    case CtApiReturnCode.ERR_HOST:
                        msg = "Fehler im CT-API-Treiber (ERR_HOST): Abbruch durch Benutzer oder Betriebssystem";
                              //Abbruch durch Benutzer oder durch das Betriebssystem.
                        break;
                    case CtApiReturnCode.ERR_INVALID:
                        msg = "Fehler im CT-API-Treiber (ERR_INVALID): Falscher Parameter (z.B. Port oder CTN).";
                               //Ungültiger Parameter erhalten. Dies kann z.B. bei einem ungültigen Port oder einer falschen CTN der Fall sein.
                        break;
                    case CtApiReturnCode.ERR_CT:
                        msg = "Fehler im CT-API-Treiber (ERR_CT): Das Kartenterminal reagiert nicht.";
                            //Das Kartenterminal hat nicht geantwortet oder es liegt ein Kommunikationsfehler vor.
                        break;
                    case CtApiReturnCode.ERR_TRANS:
                        msg = "Fehler im CT-API-Treiber (ERR_TRANS): Fehler bei der Übermittlung von Daten vom/zum Terminal.";
                               //Beim Übertragen von Daten ist ein Fehler aufgetreten. Dies kann z.B. durch einen durch Schreib-/Lesefehler fehlerhaften Datensatz entstehen.
                        break;
                    case CtApiReturnCode.ERR_MEMORY:
                        msg = "Fehler im CT-API-Treiber (ERR_MEMORY): Fehler bei der Speicherzuweisung.";
                               // Fehler bei der Speicherzuweisung.
                        break;
                    default:
                        msg = exApi.Message;
                        break;
                }

                #endregion

                info.LastErrorMsg = msg;


                WriteToTrace("HCR.TestCardTerminal: Fehler: " + info.LastErrorMsg);
                
                info.Status = Terminalstatus.Error;
                info.LastError = exApi;

                if (ctAPI != null)
                {
                    ctAPI.CtClose();
                    ctAPI.Dispose();
                }

                return info;
            }

            
            try
            {
                // Copied from the flag that InitCTApi set during wrapper creation, so it reflects
                // the reset answer of this particular terminal.
                info.IsMobileTerminal = this._isMobileTerminal;

                // CT Status
                // ========
                byte[] request;
                byte[] response;

                // GetStatus goes to the terminal address, not to the card: class 0x20, instruction
                // 0x13, P2 0x46 and Le 0.
                CardCommandAPDU cmd_GetStatus = new CardCommandAPDU(0x20, 0x13, 0x00, 0x46, 0);
                request = cmd_GetStatus.GenerateBytes();

                WriteToTrace("HCR.TestCardTerminal: Kommando GetStatus (0x20, 0x13, 0x00, 0x46, 0) wird gesendet...");

                ctAPI.SendCommand(CtApiAddress.Terminal, request.Length, request, out response);
                CardResponseAPDU resp_CtStatus = CardResponseAPDU.ParseBytes(response);

                WriteToTrace("HCR.TestCardTerminal: ResponseStatus von GetStatus: " + CardHex.FromWord(resp_CtStatus.SW));

                // Both 0x9000 and 0x9500 count as success here, in line with InitCTApi, which
                // treats 0x95xx reset answers as a mobile terminal.
                if (resp_CtStatus.SW == 0x9000 || resp_CtStatus.SW == 0x9500)
                {
                    // The manufacturer text is cut into fixed fields that span 15 characters, so a
                    // raw response shorter than 15 bytes is reported as an error before any
                    // parsing.
                    if (response.Length < 15)
                    {
                        WriteToTrace("HCR.TestCardTerminal: Warnung: Manufacturerinfo zu kurz.");

                        KvkException exception = new KvkException("Manufacturerinfo zu kurz");
                        info.Status = Terminalstatus.Error;
                        info.LastError = exception;
                        return info;
                    }
                    else
                    {
                        WriteToTrace("HCR.TestCardTerminal: DataObject wird geparst...");

                        // The response is parsed as one data object and its value is read as
                        // ASCII. Characters 0-1 give the country code, 2-4 the manufacturer, 5-9
                        // the terminal type and 10-14 the firmware version. A value shorter than
                        // 15 characters makes Substring throw, and the general catch below reports
                        // that as an error.
                        CardDataObject primResponse = CardDataObject.Parse(response);
                        string strResp = primResponse.GetStringValue(Encoding.ASCII);
                        info.CountryCode = strResp.Substring(0, 2);
                        info.ManufacturerString = strResp.Substring(2, 3);
                        info.TerminalType = strResp.Substring(5, 5);
                        info.FirmwareVersion = strResp.Substring(10, 5);
                        info.Status = Terminalstatus.OK;
                    }

                }
                else
                {
                    // A mobile terminal that answers 0x6D00 gets a warning status instead of an
                    // error, and the functional-unit query is skipped.
                    if (_isMobileTerminal && (resp_CtStatus.SW == 0x6D00))
                    {
                        WriteToTrace("HCR.TestCardTerminal: Warnung: Kommando GetStatus wird vom mobilen Terminal nicht unterstützt.");
                        info.Status = Terminalstatus.Warning_GetStatus_NotSupported;
                        return info;
                    }
                    WriteToTrace("HCR.TestCardTerminal: Fehler: Kommando GetStatus fehlgeschlagen.");

                    KvkException exception = new KvkException("CT-Info failed");
                    info.Status = Terminalstatus.Error;
                    info.LastError = exception;
                    return info;
                }

                WriteToTrace("HCR.TestCardTerminal: Kommando GetFunctionalUnits (0x20, 0x13, 0x00, 0x81, 0) wird gesendet...");

                // FU Status
                // =========
                CardCommandAPDU cmd_GetFunctionalUnits = new CardCommandAPDU(0x20, 0x13, 0x00, 0x81, 0);
                // The same command with P2 0x81 asks for the functional units; success is again
                // 0x9000 or 0x9500.
                request = cmd_GetFunctionalUnits.GenerateBytes();

                ctAPI.SendCommand(CtApiAddress.Terminal, request.Length, request, out response);
                CardResponseAPDU resp_FuStatus = CardResponseAPDU.ParseBytes(response);
                WriteToTrace("HCR.TestCardTerminal: ResponseStatus von GetFunctionalUnits: " + CardHex.FromWord(resp_FuStatus.SW));

                if (resp_FuStatus.SW == 0x9000 || resp_FuStatus.SW == 0x9500)
                {
                    // Unlike the status query, this parses only the data part of the response, so
                    // the status word is not part of the data object.
                    CardDataObject fuInfo = CardDataObject.Parse(resp_FuStatus.GetData());
                    if ((fuInfo != null) && fuInfo.Length > 0)
                    {
                        byte[] bytearray = fuInfo.Value;
                        // Each value byte names one unit: 0x01 primary slot, 0x40 display, 0x50
                        // PIN pad, 0x70 fingerprint scanner. Every other byte is listed as a
                        // secondary slot with its decimal ID, so 0x02 gives "Sekundärslot (ID 2)".
                        for (int index = 0; index < bytearray.Length; index++)
                        {
                            byte b = bytearray[index];
                            switch (b)
                            {
                                case 0x01:
                                    info.FunctionalUnits.Add("Primärslot");
                                    break;
                                case 0x40:
                                    info.FunctionalUnits.Add("Display");
                                    break;
                                case 0x50:
                                    info.FunctionalUnits.Add("Pinpad");
                                    break;
                                case 0x70:
                                    info.FunctionalUnits.Add("Fingerabdruckscanner");
                                    break;
                                default:
                                    info.FunctionalUnits.Add(string.Format("Sekundärslot (ID {0})", b.ToString()));
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    WriteToTrace("HCR.TestCardTerminal: Fehler: Kommando GetFunctionalUnits fehlgeschlagen.");

                    KvkException exception = new KvkException("FU-Info failed");
                    info.Status = Terminalstatus.Error;
                    info.LastError = exception;
                    return info;
                }
                
            }

            catch (Exception exc)
            {
                info.Status = Terminalstatus.Error;
                info.LastError = exc;

                // A CtApiException gets the same texts as during creation. Any other exception,
                // including a KvkException or a Substring failure, contributes its plain message.
                if (exc is CtApiException)
                {
                    #region Enhanced CtApi error messaging

                    CtApiReturnCode returnCode = ((CtApiException) exc).ReturnCode;

                    switch (returnCode)
                    {
                        case CtApiReturnCode.ERR_HTSI:
                            //Das Host Transport Service Interface steht nicht zur Verfügung.
                            info.LastErrorMsg = "Fehler im CT-API-Treiber (ERR_HTSI): Fehler im Host Transport Service Interface.";
                            break;
                        case CtApiReturnCode.ERR_HOST:
                            //Abbruch durch Benutzer oder durch das Betriebssystem.
                            info.LastErrorMsg = "Fehler im CT-API-Treiber (ERR_HOST): Abbruch durch Benutzer oder Betriebssystem";
                            break;
                        case CtApiReturnCode.ERR_INVALID:
                            //Ungültiger Parameter erhalten. Dies kann z.B. bei einem ungültigen Port oder einer falschen CTN der Fall sein.
                            info.LastErrorMsg = "Fehler im CT-API-Treiber (ERR_INVALID): Falscher Parameter (z.B. Port oder CTN).";
                            break;
                        case CtApiReturnCode.ERR_CT:
                            //Das Kartenterminal hat nicht geantwortet oder es liegt ein Kommunikationsfehler vor.
                            info.LastErrorMsg = "Fehler im CT-API-Treiber (ERR_CT): Das Kartenterminal reagiert nicht.";
                            break;
                        case CtApiReturnCode.ERR_TRANS:
                            //Beim Übertragen von Daten ist ein Fehler aufgetreten. Dies kann z.B. durch einen durch Schreib-/Lesefehler fehlerhaften Datensatz entstehen.
                            info.LastErrorMsg = "Fehler im CT-API-Treiber (ERR_TRANS): Fehler bei der Übermittlung von Daten vom/zum Terminal.";
                            break;
                        case CtApiReturnCode.ERR_MEMORY:
                            info.LastErrorMsg = "Fehler im CT-API-Treiber (ERR_MEMORY): Fehler bei der Speicherzuweisung.";
                            break;
                        default:
                            info.LastErrorMsg = exc.Message;
                            break;
                    }

                    #endregion
                }
                else
                {
                    info.LastErrorMsg = exc.Message;
                }

                WriteToTrace("HCR.TestCardTerminal: Fehler: " + info.LastErrorMsg);
            }
            finally
            {
              // Closes and disposes the wrapper after the early returns inside the try block as
              // well as after errors.
              if (ctAPI != null)
              {
                ctAPI.CtClose();
                ctAPI.Dispose();
              }
            }

            return info;
        }



        #endregion Methods

        #region private functions

        private void WriteToTrace(string msg)
        {
            this.WriteToTrace(msg, false);
        }

        private void WriteToTrace(string msg, bool addTimeStamp)
        {
            // Only the time of day is written, no date. The prefix uses Write and the message uses
            // WriteLine, so both end up on one trace line.
            if (addTimeStamp)
            {
                Trace.Write(DateTime.Now.ToLongTimeString());
                Trace.Write(": ");
            }
            Trace.WriteLine(msg);
        }

        /// <summary>
        /// Card-Terminal-API anmelden
        /// </summary>
        /// <returns>produzierter card-api-wrapper</returns>
        /// <exception cref="ArgumentNullException">Wenn nicht genügend bzw. gar keine Parameter übergeben werden.</exception>
        /// <exception cref="ArgumentException">Wenn die CT-Api.dll existiert nicht.</exception>
        private CtApiWrapper CreateCtApiWrapper()
        {
            // The setting has the form path or path@name@name@name. The default is a DLL path
            // followed by three further strings that go to the four-argument CtApiWrapper
            // constructor.
            var args = this._CardTerminalApiDll.Split('@');
            // A setting with more than four '@'-separated parts is rejected with
            // ArgumentNullException for cardTerminalApiDll.
            if (args.Length < 1 || args.Length > 4)
            {
                WriteToTrace("HCR: Die Angabe der CT-Api-dll ist falsch formatiert oder leer.", false);
                throw new ArgumentNullException("cardTerminalApiDll");
            }
            else
            {
                // Every part must be non-empty. An empty setting, a trailing '@' or a doubled '@@'
                // each produce an empty part and lead to the same ArgumentNullException.
                foreach (var s in args)
                {
                    if (s.Length == 0)
                    {
                        WriteToTrace("HCR: Mindestens ein Teil der Angaben zur CT-Api-dll ist leer.", false);
                        throw new ArgumentNullException("cardTerminalApiDll");
                    }
                }
            }


            // Name der Api-Datei ermitteln
            string dllPath = args[0];
            // The placeholder is matched case-insensitively at the start of the path and replaced
            // by the folder of this assembly. The default therefore resolves to
            // CTAPI\Default\CTORG32.dll under that folder.
            if (dllPath.ToUpper(CultureInfo.InvariantCulture).StartsWith("|APPDIRECTORY|"))
            {
                int length = "|APPDIRECTORY|".Length;
                string path = dllPath.Substring(length);
                string exePath = Path.GetDirectoryName(GetType().Assembly.Location);
                // The leading backslash is removed because Path.Combine returns its second
                // argument unchanged when that argument is rooted. A path beginning with a
                // backslash counts as rooted, so without the removal the assembly folder would be
                // dropped.
                if (path.StartsWith("\\"))
                {
                    dllPath = Path.Combine(exePath, path.Substring(1));
                }
                else
                {
                    dllPath = Path.Combine(exePath, path);
                }
            }
            // A relative path without the placeholder is resolved by File.Exists against the
            // current directory. A missing file ends here with an ArgumentException that names the
            // resolved path.
            if (!File.Exists(dllPath))
            {
                WriteToTrace($"HCR: Die angegebene CT-Api.dll-Datei {dllPath} existiert nicht auf diesem Rechner.", false);
                throw new ArgumentException(
                    string.Format(CultureInfo.InvariantCulture, "Die angegebene CT-API DLL ({0}) existiert nicht.", dllPath),
                    "cardTerminalApiDll");
            }

            
            CtApiWrapper wrapper;

            // Only a four-part setting passes the extra names to the wrapper. With two or three
            // parts, the extra parts are checked for emptiness above but otherwise ignored, and
            // the single-argument constructor is used.
            if (args.Length == 4)
            {
                wrapper = new CtApiWrapper(dllPath, args[1], args[2], args[3]);
            }
            else
            {
                wrapper = new CtApiWrapper(dllPath);
            }


            if (wrapper != null)
            {
                this.WriteToTrace("HCR: InitCTApi wird aufgerufen...", false);
                // Each caller therefore receives a wrapper whose terminal is already opened and
                // reset, with _isMobileTerminal decided. Exceptions from InitCTApi propagate to
                // the caller of this method.
                this.InitCTApi(wrapper);
            }
            else
            {
                this.WriteToTrace("HCR: CT-Api-Wrapper wurde nicht erstellt.", false);
            }

            return wrapper;

        }


        /// <summary>
        /// Initalisierung eines CtApi-Wrappers
        /// </summary>
        /// <param name="CTApi"><see cref="Subsembly.SmartCard.CtApi.CtApiWrapper"/></param>
        /// <exception cref="KvkException">bei einem unbestimmten Fehler z.B: Kartenterminal konnte nicht initialisiert werden.</exception>
        /// <exception cref="Subsembly.SmartCard.CtApi.CtApiException"><see cref="Subsembly.SmartCard.CtApi.CtApiException"/></exception>
        private void InitCTApi(CtApiWrapper CTApi)
        {
            try
            {
                // Closing an already open wrapper lets the ERR_TRANS retry in Read reuse it.
                // Failures while closing are ignored so that they cannot block the new CtInit.
                if (CTApi.IsInitialized)
                {
                    CTApi.CtClose();
                }
            }
            catch (Exception)
            {
                // ignore close error
            }

            // The card-terminal number comes first and the port second; both hold the clamped
            // values from their properties.
            CTApi.CtInit(_CardTerminalNumber, _Port);


            if (CTApi.IsInitialized)
            {
                // Terminal reset with class 0x20, instruction 0x11, P1 and P2 zero and Le 0. Its
                // status word alone decides whether the terminal is treated as mobile.
                CardCommandAPDU cmdResetCT = new CardCommandAPDU((byte) 0x20, 0x11, 0x00, 0x00, 0);
                byte[] apduResp;
                WriteToTrace("HCR.InitCTApi: Reset CT (0x20, 0x11, 0x00, 0x00, 0x00) wird an CTerminal gesendet...", false);

                int resultSW = CTApi.SendBcsCommand(cmdResetCT.GenerateBytes(), out apduResp);
                WriteToTrace($"HCR.InitCTApi: ResponseStatus von Reset CT: {CardHex.FromWord(resultSW)}", false);

                // 0x9000 means a stationary terminal. 0x9500 and 0x9501 mark a mobile one, and
                // 0x9501 only adds a trace line. 0x6200 means a mobile terminal holding no
                // records, and any other status word aborts. ReadEGk and the Read_EF methods
                // branch on the flag set here, so this must run before them.
                if (resultSW == 0x9000)
                {
                    this._isMobileTerminal = false;
                }
                else if (resultSW == 0x9500 ||
                         resultSW == 0x9501
                        )
                {
                    this._isMobileTerminal = true;
                    WriteToTrace("HCR.InitCTApi: Mobiles Kartenterminal");
                    if (resultSW == 0x9501)
                    {
                        WriteToTrace("HCR.InitCTApi: Mobiles Kartenterminal TI/online (mit Mini-Primärsystem)");
                    }

                    // On a mobile terminal, reading is refused while any patient document is open.
                    // The wrapper is closed and disposed before the KvkException is thrown, which
                    // releases the driver.
                    if (ArePatientsOpen())
                    {
                        CTApi.CtClose();
                        CTApi.Dispose();

                        WriteToTrace("HCR.InitCTApi: Es sind Patienten geöffnet. Einlesen abgebrochen.");
                        throw new KvkException(
                            "Das Einlesen von mobilen Kartenlesern erfordert, dass zuerst alle geöffneten Patienten geschlossen werden.\rBitte schließen Sie alle Patientenreiter und lesen Sie danach die Karte(n) erneut ein.");
                    }
                }
                else if (resultSW == 0x6200) // 62 00 -> mobiles Terminal ohne Daten im Speicher
                {
                    WriteToTrace("HCR.InitCTApi: Im mobilen Kartenterminal liegen keine Datensätze vor.");

                    // Thrown as KvkException, not CtApiException, so during wrapper creation in
                    // Read it is not caught by the creation handler and leaves Read.
                    throw new KvkException("Im Kartenterminal liegen keine Datensätze vor.");
                }
                else
                {
                    WriteToTrace($"HCR.InitCTApi: Kartenterminal konnte nicht initialisiert werden. Status: {CardHex.FromWord(resultSW)}");

                    // The status appears in hex in the trace but as a decimal number in the
                    // message; for example, 0x6F00 is shown as 28416.
                    throw new KvkException($"Kartenterminal konnte nicht initialisiert werden. Status: {resultSW}");
                }
            }
            else
            {
                WriteToTrace("HCR.InitCTApi: Der CT-API-Treiber konnte nicht initialisiert werden (CT_Init failed).");

                // CtInit returned without setting IsInitialized, which is reported as a
                // KvkException instead of a CtApiException.
                throw new KvkException("Der CT-API-Treiber konnte nicht initialisiert werden.");
            }
        }


        /// <summary>
        /// Prüfung, ob Patienten in der Anwendung geöffnet sind
        /// </summary>
        /// <returns></returns>
        private bool ArePatientsOpen()
        {
            // Counts the open patient documents that the application runtime reports; any count
            // above zero blocks reading from mobile terminals in InitCTApi.
            return AppRuntime.GetAllOpenPatientDocuments().Count > 0;
        }

        /// <summary>
        /// CT_Data zum Auswerfen des Kartenterminals anfordern
        /// </summary>
        /// <param name="CTApi">Referenz auf die CT-Api</param>
        private void EjectICC(CtApiWrapper CTApi)
        {
            WriteToTrace("HCR: Auswurfanforderung (EjectICC) wird gesendet...");

            byte slot = 1;

            try
            {
                // Eject uses the same slot 1 as RequestICC, and the beep preference is sent as 1
                // or 0. Errors are only traced, so a failed eject never turns an already decoded
                // read into a failure.
                int sw = CTApi.BcsEjectIcc(CtApiFunctionalUnit.CardSlot, _BeepOnEject ? (byte)1 : (byte)0, new byte[] { slot });

                WriteToTrace($"HCR: Antwortstatus EjectICC: {CardHex.FromWord(sw)}");
            }
            catch (Exception exc)
            {
                WriteToTrace($"HCR: EjectICC Fehler: {exc.Message}");
            }
        }

        /// <summary>
        /// CT_Data zum Löschen der eingelesenen Karte anfordern
        /// </summary>
        /// <param name="CTApi"></param>
        /// <returns></returns>
        private int EraseICC(CtApiWrapper CTApi)
        {
            // Command CARDTERMINAL_ERASEICC (0x00,0x0E) 
            byte[] request = new CardCommandAPDU(0x00, 0x0E, 0x00, 0x00).GenerateBytes();

            WriteToTrace("HCR: Löschanforderung (EraseICC) wird gesendet...");

            byte[] response;
            // The erase command goes to the card address, and its status word is returned to the
            // caller unchecked. ReadKVK calls this only when EinleseDatumWasReturned is true;
            // ReadEGk calls it only for mobile terminals.
            CTApi.SendCommand(CtApiAddress.Card, request.Length, request, out response);
            CardResponseAPDU responseAPDU = CardResponseAPDU.ParseBytes(response);

            WriteToTrace($"HCR: Antwortstatus EraseICC: {CardHex.FromWord(responseAPDU.SW)}");

            return responseAPDU.SW;
        }


        /// <summary>
        /// KVK-Lesevorgang ausführen
        /// </summary>        
        /// <param name="CTApi">Referenz auf die CT-Api</param>
        /// <exception cref="KvkException">KvkException</exception>
        private void ReadKVK(CtApiWrapper CTApi)
        {
            // Auswahl der KVK-Anwendung:
            //     AppId       :  0xD2 0x76 0x00 0x00 0x01 0x01
            //     AppId zweite:  0xD2 0x80 0x00 0x00 0x01 0x01  (Fallback)
            //     FID         :  0x3F 0x00  (Fallback)

            byte[] appId1 = CardHex.ToByteArray(@"D27600000101");
            // Selection tries three targets in turn: the first application ID, then the second if
            // the status is not 0x9000, then 3F00 sent with the same P1 0x04. A failure of the
            // last attempt is only traced, and reading goes on in every case.
            byte[] appId2 = CardHex.ToByteArray(@"D28000000101");
            byte[] response;
            CardCommandAPDU cmdSelectPri1 = new CardCommandAPDU(0x00, 0xA4, 0x04, 0x00, appId1);
            byte[] request = cmdSelectPri1.GenerateBytes();
            WriteToTrace("HCR.ReadKVK: SelectApplication mit APP-Id 1 (0x00, 0xA4, 0x04, 0x00, AppID1) wird gesendet...");
            CTApi.SendCommand(CtApiAddress.Card, request.Length, request, out response);
            // The status word is taken from the last two response bytes. A response shorter than
            // two bytes throws a KvkException, which Read turns into a false result.
            int sw1 = BuildStatusFromResponse(response);
            WriteToTrace($"HCR.ReadKVK: Antwortstatus SelectApplication: {CardHex.FromWord(sw1)}");

            int sw2 = sw1;
            if (sw1 != 0x9000)
            {
                CardCommandAPDU cmdSelectPri2 = new CardCommandAPDU(0x00, 0xA4, 0x04, 0x00, appId2);
                request = cmdSelectPri2.GenerateBytes();
                WriteToTrace("HCR.ReadKVK: SelectApplication mit APP-Id 2 (0x00, 0xA4, 0x04, 0x00, AppID2) wird gesendet...");
                CTApi.SendCommand(CtApiAddress.Card, request.Length, request, out response);
                sw2 = BuildStatusFromResponse(response);
                WriteToTrace($"HCR.ReadKVK: Antwortstatus SelectApplication: {CardHex.FromWord(sw2)}");
            }
            if (sw2 != 0x9000)
            {
                CardCommandAPDU cmdSelectFile = new CardCommandAPDU(0x00, 0xA4, 0x04, 0x00, new byte[] { 0x3F, 0x00 });
                request = cmdSelectFile.GenerateBytes();
                WriteToTrace($"HCR.ReadKVK: SelectFile (0x00, 0xA4, 0x04, 0x00, new byte[] {{ 0x3F, 0x00 }}) wird gesendet...");
                CTApi.SendCommand(CtApiAddress.Card, request.Length, request, out response);
                int swFile = BuildStatusFromResponse(response);
                WriteToTrace($"HCR.ReadKVK: Antwortstatus SelectFile: {CardHex.FromWord(swFile)}");
                if (swFile != 0x9000)
                {
                    // The two branches differ only in their trace text. The condition is a
                    // case-sensitive substring test on the configured DLL string.
                    if (_CardTerminalApiDll.Contains("ctrsct"))
                    {
                        WriteToTrace("HCR.ReadKVK: Reiner SCT; Fehler wird ignoriert.");
                    }
                    else
                    {
                        WriteToTrace("HCR.ReadKVK: Keine KVK-Anwendung gefunden; wird ignoriert");
                    }
                }
            }

            // SendCommand assigns its out parameter, so this pre-sized array is replaced and its
            // size does not limit the response.
            byte[] bytes = new byte[257];

            // A single Read Binary from offset 0 with Le 0 fetches the card contents in one
            // command. Its status word is traced but does not stop processing.
            CardCommandAPDU cmdReadBin = new CardCommandAPDU(0x00, 0xB0, 0x00, 0x00, 0);            
            request = cmdReadBin.GenerateBytes();
            WriteToTrace("HCR.ReadKVK: ReadBinary (0x00, 0xB0, 0x00, 0x00, 0) wird gesendet...");
            CTApi.SendCommand(CtApiAddress.Card, request.Length, request, out bytes);
            int sw = BuildStatusFromResponse(bytes);
            
            WriteToTrace($"HCR.ReadKVK: Antwortstatus ReadBinary: {CardHex.FromWord(sw)}");

            WriteToTrace("HCR.ReadKVK: ParseCardDataBuffer wird aufgerufen...");
            // ParseCardDataBuffer receives the complete response, status bytes included.
            ParseCardDataBuffer(bytes);

            // EraseICC runs only if EinleseDatumWasReturned is true after parsing, and its
            // returned status is not evaluated. The eject follows in every case that reaches this
            // point.
            if (EinleseDatumWasReturned)
            {
                sw = this.EraseICC(CTApi);
            }

            EjectICC(CTApi);
        }


        /// <summary>
        /// Statuswort aus der Antwort bilden
        /// </summary>
        /// <param name="buffer">data buffer</param>
        /// <returns>Statuswort aus den letzten zwei Bytes</returns>
        private int BuildStatusFromResponse(byte[] buffer)
        {

            // A null buffer counts as length 0, so null and one-byte buffers both throw
            // KvkException instead of an index error.
            int len = buffer?.Length ?? 0;

            if (len < 2)
            {
                WriteToTrace("HCR.BuildStatusFromResponse: Kein Statuscode verfügbar");

                throw new KvkException("Kein Statuscode verfügbar");
            }
            // The last two bytes form the status word with the first as the high byte: a response
            // ending in 0x6A 0x82 gives (0x6A << 8) + 0x82 = 0x6A82.
            return (buffer[(len - 2)] << 8) + buffer[(len - 1)];
        }


        /// <summary>
        /// eGK-Lesevorgang ausführen
        /// </summary>
        /// <param name="CTApi">Referenz auf die CT-Api</param>
        /// <exception cref="KvkException">KvkException</exception>
        private void ReadEGk(CtApiWrapper CTApi)
        {
            // Eine eGK verfügt über die Root-Anwendung und die HCA (Versichertenstammdaten).

            byte[] response;
            // The root application and the version file are selected only on stationary terminals,
            // so on mobile terminals the generation stays unknown. The HCA is selected in both
            // cases.
            string rootAppId = @"D2760001448000";
            string hcaAppId = @"D27600000102";

            CardResponseAPDU responseAPDU;

            if (!_isMobileTerminal)
            {
                // P2 0x0C asks the card not to return file control information, so only the status
                // word is evaluated.
                CardCommandAPDU cmdSelectRoot = new CardCommandAPDU(0x00, 0xA4, 0x04, 0x0C, CardHex.ToByteArray(rootAppId));
                byte[] request = cmdSelectRoot.GenerateBytes();

                WriteToTrace("HCR.ReadEGk: Kommando Select Root (0x00, 0xA4, 0x04, 0x0C, _eGK_RootId) wird gesendet...");

                CTApi.SendCommand(CtApiAddress.Card, request.Length, request, out response);
                responseAPDU = CardResponseAPDU.ParseBytes(response);

                WriteToTrace("HCR.ReadEGk: Response-Status von Select Root: " + CardHex.FromWord(responseAPDU.SW));

                // On an error status, the same command is sent again to the secondary card
                // address; a second error ends reading with a KvkException.
                if (responseAPDU.IsError)
                {
                    
                    WriteToTrace("HCR.ReadEGk/Fallback nach Error: Kommando Select Root mit Slot 2 (0x00, 0xA4, 0x04, 0x0C, _eGK_RootId) wird gesendet...");

                    CTApi.SendCommand(CtApiAddress.SecondaryCard, request.Length, request, out response);

                    responseAPDU = CardResponseAPDU.ParseBytes(response);

                    WriteToTrace("HCR.ReadEGk: Response-Status von Select Root: " + CardHex.FromWord(responseAPDU.SW));


                    if (responseAPDU.IsError)
                    {
                        throw  new KvkException("eGK-Root nicht vorhanden oder nicht lesbar.");
                    }
                }

                // May throw for G0 or G1 cards, which stops reading before the HCA and any
                // insurance data are selected.
                Read_EF_Version(CTApi);
            }
            else
            {
                // Mobile terminals skip EF.Version, so the marker is set to unknown here
                // explicitly.
                if (_zusatzDaten == null) { _zusatzDaten = new eGKAdditionalData(); }

                _zusatzDaten.GenerationMarker = eGKGeneration.unknown;
            }


            #region HCA

            CardCommandAPDU cmdSelectCif = new CardCommandAPDU(0x00, 0xA4, 0x04, 0x0C, CardHex.ToByteArray(hcaAppId));
            byte[] requestRest = cmdSelectCif.GenerateBytes();
            WriteToTrace("HCR.ReadEGk: Kommando Select HCA (0x00, 0xA4, 0x04, 0x0C, _eGK_HCAId) wird gesendet...");
            CTApi.SendCommand(CtApiAddress.Card, requestRest.Length, requestRest, out response);
            responseAPDU = CardResponseAPDU.ParseBytes(response);
            WriteToTrace("HCR.ReadEGk: Response-Status von Select HCA: " + CardHex.FromWord(responseAPDU.SW));

            // Known status words get specific messages: 0x6283 means locked, 0x6900 means a PIN
            // release is required, 0x6A82 means not found. Any other error status gets the general
            // message.
            if (responseAPDU.IsError)
            {
                switch (responseAPDU.SW)
                {
                    case 0x6283:
                        throw new KvkException("eGK-HCA ist gesperrt");
                    case 0x6900:
                        throw new KvkException("Dateifreigabe (PIN-Eingabe) erforderlich");
                    case 0x6A82:
                        throw new KvkException("eGK-HCA nicht gefunden");
                    default:
                        throw new KvkException("eGK-HCA nicht vorhanden oder nicht lesbar.");
                }
            }

            #endregion HCA

            // The status file comes first, so a card whose data is marked inconsistent is rejected
            // before PD and VD are read and decoded.
            Read_EF_StatusVD(CTApi);
            Read_EF_PD(CTApi);
            Read_EF_VD(CTApi);

            if (_isMobileTerminal)
            {
                // Only mobile terminals receive the erase request after reading, and its status
                // word is ignored.
                this.EraseICC(CTApi);
            }

            EjectICC(CTApi);

        }


        /// <summary>
        /// Auslesen der Versionsdatei
        /// </summary>
        /// <param name="CTApi"><see cref="CtApiWrapper"/></param>
        /// <exception cref="KvkException"><see cref="KvkException"/></exception>
        private void Read_EF_Version(CtApiWrapper CTApi)
        {
            // EF.Version (2F10): drei Records mit je 5 Bytes
            string EF_Version = "2F10";

            byte[] response;

            // P1 0x02 selects an elementary file by file ID below the currently selected
            // application, which here is the root application selected in ReadEGk.
            CardCommandAPDU cmdSelectVersion = new CardCommandAPDU(0x00, 0xA4, 0x02, 0x0C, CardHex.ToByteArray(EF_Version));
            byte[] request = cmdSelectVersion.GenerateBytes();
            WriteToTrace("HCR.Read_EF_Version: Select File (0x00, 0xA4, 0x02, 0x0C, EF_VersionId) wird gesendet...");
            
            CTApi.SendCommand(CtApiAddress.Card, request.Length, request, out response);
            CardResponseAPDU responseAPDU = CardResponseAPDU.ParseBytes(response);

            WriteToTrace("HCR.Read_EF_Version: Response-Status von Select File: " + CardHex.FromWord(responseAPDU.SW));

            // On mobile terminals, "not found" (0x6A82) and "no access" (0x6981) end the method
            // quietly and leave the marker as it was. Status words not listed in the switch do not
            // stop the method, and the record reads still go ahead.
            if (!responseAPDU.IsSuccessful)
            {
                switch (responseAPDU.SW)
                {
                    case 0x6A82:
                        if (_isMobileTerminal)
                            return;
                        throw new KvkException(string.Format("Datei mit FID {0} nicht gefunden", EF_Version.ToString()));
                    case 0x6283:
                        throw new KvkException(string.Format("Datei mit FID {0} deaktiviert", EF_Version.ToString()));
                    case 0x6900:
                        throw new KvkException(string.Format("Dateifreigabe (PIN-Eingabe) für Datei mit FID {0} erforderlich", EF_Version.ToString()));
                    case 0x6981:
                        if (_isMobileTerminal)
                            return;
                        throw new KvkException(string.Format("Kein Lesezugriff für Datei mit FID {0}", EF_Version.ToString()));
                }
            }

            List<byte[]> resp = new List<byte[]>();
            // Records 1 to 3 are read with the record number in P1, P2 0x04 and Le 5. Failed reads
            // are skipped, so the list can hold fewer than three blocks.
            for (byte i = 1; i < 4; i++)
            {
                request = new CardCommandAPDU(0x00, 0xB2, i, 0x04, 5).GenerateBytes();
                WriteToTrace($"HCR.Read_EF_Version: Read Record (0x00, 0xB2, {i.ToString()}, 0x04, 0x05) wird gesendet...");

                CTApi.SendCommand(CtApiAddress.Card, request.Length, request, out response);
                responseAPDU = CardResponseAPDU.ParseBytes(response);
                WriteToTrace("HCR.Read_EF_Version: Response-Status von Read record: " + CardHex.FromWord(responseAPDU.SW));

                if (responseAPDU.IsSuccessful)
                    resp.Add(responseAPDU.GetData());
            }

            if (_zusatzDaten == null) { _zusatzDaten = new eGKAdditionalData(); }

            eGKVersionInfo eGKVI = new eGKVersionInfo();

            
            // Any parse failure sets the generation to unknown and returns, so a card whose
            // version cannot be parsed is read on without the G0/G1 rejection below.
            try
            {
                eGKVI.ParseByteblock(resp);
                var eGKVIGeneration = eGKVI.GetCardGeneration();
                _zusatzDaten.GenerationMarker = eGKVIGeneration;
            }
            catch (Exception)
            {
                // bei Fehler: Generation unbekannt, Lesen wird fortgesetzt
                _zusatzDaten.GenerationMarker = eGKGeneration.unknown;
                return;
            }
            
            // G0- oder G1-Karten werden abgewiesen
            if (_zusatzDaten.GenerationMarker == eGKGeneration.G0_or_older || _zusatzDaten.GenerationMarker == eGKGeneration.G1)
            {
                WriteToTrace($"HCR.Read_EF_Version: Warnung: Die Dateiversion der eGK ist zu niedrig (G0- oder G1-Karte; v. {(eGKVI.MajorVersion0.ToString())}.{(eGKVI.MinorVersion0.ToString())}.{(eGKVI.Revision0.ToString())})");
                throw new KvkException(SR.KvkExceptionG0G1CardInvalid);
            }
        }


        /// <summary>
        /// Auslesen der VSD_Status-Datei
        /// </summary>
        /// <param name="CTApi"><see cref="CtApiWrapper"/></param>
        /// <exception cref="KvkException"><see cref="KvkException"/></exception>
        private void Read_EF_StatusVD(CtApiWrapper CTApi)
        {
            // Stationary terminals read 71 bytes of file D00C. Mobile terminals read up to 82
            // bytes (99 - 17) via short file ID 0x0C, and their answer can carry extra tagged
            // fields.
            string FID = @"D00C";
            byte[] VersionInfo = null;

            if (_zusatzDaten == null) { _zusatzDaten = new eGKAdditionalData(); }

            byte[] buffer;
            if(_isMobileTerminal)
            {
              WriteToTrace("HCR.Read_EF_StatusVD: ReadBinaryMobile...");
              buffer = this.ReadBinaryMobile(CTApi, 0x0C, (99 - 17));
              if ((buffer == null) || (buffer.Length <= 0))
              {
                WriteToTrace("HCR.Read_EF_StatusVD (mobil): Fehler: VD-Status-Satz der eGK konnte nicht gelesen werden");

                throw new KvkException("VD-Status-Satz der eGK konnte nicht gelesen werden!");
              }

              string sTstBuffer = CardHex.FromByteArray(buffer);
              WriteToTrace("Kompletter Inhalt EF_StatusVD (mobil):");
              WriteToTrace(sTstBuffer);

              
              int length = buffer.Length;
              // Only responses longer than 25 bytes are parsed as a tag list. A shorter response
              // skips the parsing and, because VersionInfo then stays null, also the generation
              // check.
              if (length > 25)
              { // mobile Zusatzdaten (Einlesedatum, Zulassungsnummer) vorhanden
                WriteToTrace("HCR.Read_EF_StatusVD: mobile Zusatzdaten (Einlesedatum, Zul.Nr.) vorhanden.");
                CardDataObjectList cdol = new CardDataObjectList();
                cdol.ParseSimple(buffer);
                
                if (cdol != null)
                {
                  // Tag 0xA0 holds the status block, 0x91 the read date and 0x92 the approval
                  // number. Each tag is optional and is handled only if Find returns it.
                  CardDataObject cdoStatus = cdol.Find(0xa0, false);
                  CardDataObject cdoEinlese = cdol.Find(0x91, false);
                  CardDataObject cdoZul = cdol.Find(0x92, false);

                  if(cdoStatus != null)
                  {
                    byte[] cdo_0 = cdoStatus.Value;
                    // A status block whose first byte is the character '1' stops reading with the
                    // inconsistency error. Bytes 15 to 19 of the block form the five-byte version
                    // that is evaluated below.
                    if (cdo_0[0] == '1')
                    {
                      WriteToTrace("HCR.Read_EF_StatusVD: Fehler: Die Daten der eGK wurden nicht korrekt aktualisiert und sind in einem inkonsistenten Zustand.");

                      throw new KvkException("Die Daten der eGK wurden nicht korrekt aktualisiert und sind in einem inkonsistenten Zustand. Einlesen abgebrochen.");
                    }

                    VersionInfo = new byte[] {cdo_0[15], cdo_0[16], cdo_0[17], cdo_0[18], cdo_0[19]};
                  }

                  if(cdoEinlese != null)
                  {
                    // Both strings are decoded with the ISO-8859-15 encoding used for all eGK text
                    // in this class.
                    this.EinleseDatumAsString =  cdoEinlese.GetStringValue(eGK_Encoding);
                  }

                  if (cdoZul != null)
                  {
                    this.ZulassungsNummer = cdoZul.GetStringValue(eGK_Encoding);
                  }
                }
              }
              
                if (VersionInfo != null)
                {
                    eGKVersionInfo eGKVI = new eGKVersionInfo();
                    eGKGeneration eGKGeneration = eGKGeneration.unknown;

                    // Parse errors are swallowed and leave the generation unknown. Only
                    // G0_or_older is rejected here, so G1 passes. The result is not stored in
                    // _zusatzDaten, whose marker keeps the unknown value set in ReadEGk.
                    try
                    {
                      /*
                       * Formate der Versionsinfo
                       * --------------
                       * G1: vd_Version={0x00,0xPATCH,0x00,0x02,0x03)
                       * G2: vd_Version={0x00,0xPATCH,MAJOR,MINOR,REVISION)
                       */
                        eGKGeneration = eGKVI.ParseSingleByteBlock(VersionInfo);
                    }
                    catch (Exception)
                    {
                        // Fehler ignorieren, Generation bleibt unbekannt
                    }

                    if (eGKGeneration == eGKGeneration.G0_or_older)
                    {
                        WriteToTrace($"HCR.Read_EF_Version: Warnung: Die Dateiversion (VSD) der eGK ist zu niedrig (G0-Karte; v. {(eGKVI.MajorVersion0.ToString())}.{(eGKVI.MinorVersion0.ToString())}.{(eGKVI.Revision0.ToString())})");
                        throw new KvkException(SR.KvkExceptionG0G1CardInvalid);
                    }
                }

              // The mobile branch ends here, so mobile terminals never reach the stationary read
              // below.
              return;

            }

            WriteToTrace("HCR.Read_EF_StatusVD: ReadBinary...");
            // ReadBinary selects D00C and can return fewer than 71 bytes if the card stops early.
            // It returns null if the selection fails with a status word it does not map to an
            // exception.
            buffer = ReadBinary(CTApi, FID, 71);

            if ((buffer == null) || (buffer.Length <= 0))
            {
                WriteToTrace("HCR.Read_EF_StatusVD: Fehler: VD-Status-Satz der eGK konnte nicht gelesen werden");

                throw new KvkException("VD-Status-Satz der eGK konnte nicht gelesen werden!");
            }


            // Same consistency rule as in the mobile branch, applied here to the first byte of the
            // file.
            if (buffer[0] == '1')
            {
                WriteToTrace("HCR.Read_EF_StatusVD: Fehler: Die Daten der eGK wurden nicht korrekt aktualisiert und sind in einem inkonsistenten Zustand.");

                throw new KvkException("Die Daten der eGK wurden nicht korrekt aktualisiert und sind in einem inkonsistenten Zustand. Einlesen abgebrochen.");
            }
                

            VersionInfo = new byte[] {buffer[15], buffer[16], buffer[17], buffer[18], buffer[19]};
        }




        // ************** EF.PD (Persönliche Versichertendaten) **********************
        /// <summary>
        /// Personenstammdatensatz (mit vorangestellter Längenangabe) auslesen
        /// </summary>
        /// <param name="CTApi"></param>
        /// <exception cref="KvkException">KvkException</exception>
        private void Read_EF_PD(CtApiWrapper CTApi)
        {
            string FID = @"D001";
            byte[] buffer;
            int compressedPDLength = 0;

            if (_isMobileTerminal)
            {  // Mobile Kartenleser: SFID für PD = 1
                WriteToTrace("HCR.Read_EF_PD: ReadBinaryMobile...");
                // The file starts with a two-byte big-endian length of the GZip data, followed by
                // that data. For example, first bytes 0x01 0x2C mean 300 compressed bytes after
                // the prefix. Mobile terminals ask for up to 65535 bytes in one command.
                buffer = this.ReadBinaryMobile(CTApi, 0x01, 65535);

                // Dateilänge aus den ersten zwei Bytes lesen
                if ((buffer != null) && (buffer.Length > 2))
                {
                    // The length is read only when more than two bytes arrived. With exactly two
                    // bytes, compressedPDLength stays 0, the checks below pass, Unzip_eGK gets an
                    // empty slice and returns null, and the "could not unpack" error follows.
                    compressedPDLength = (buffer[0] << 8) + buffer[1];
                }

            }
            else
            {
                // Stationäre Kartenleser: "transparent" FID für PD = D001
                WriteToTrace("HCR.Read_EF_PD: ReadBinary...");

                // Länge auslesen
                byte[] len = ReadBinary(CTApi, FID, 2);

                // Dateilänge aus den ersten zwei Bytes lesen und danach die entsprechende Anzahl insgesamt Bytes lesen
                if ((len != null) && (len.Length == 2))
                {
                    // The second read starts again at offset 0, so it includes the prefix. For a
                    // length of 300 it asks for 302 bytes, and the GZip data lies at offsets 2 to
                    // 301.
                    compressedPDLength = (len[0] << 8) + len[1];
                    buffer = ReadBinary(CTApi, FID, compressedPDLength + 2);
                }
                else
                {
                    WriteToTrace("HCR.Read_EF_PD: Fehler: Der Patientendatensatz der eGK ist ungültig (Startbytes korrupt).");

                    throw new KvkException("Der Patientendatensatz der eGK ist ungültig (Startbytes korrupt).");
                }
            }

            if (buffer == null)
            {
                WriteToTrace("HCR.Read_EF_PD: Fehler: Patientendatensatz der eGK konnte nicht gelesen werden");

                throw new KvkException("Patientendatensatz der eGK konnte nicht gelesen werden!");
            }

            if (buffer.Length < 2)
            {
                WriteToTrace("HCR.Read_EF_PD: Fehler: Patientendatensatz der eGK ist leer.");

                throw new KvkException("Der Patientendatensatz der eGK ist leer.");
            }

            // Rejects a length prefix larger than what was actually read, for example 300 with
            // only 250 bytes received, before the MemoryStream slice in Unzip_eGK would run past
            // the array.
            if ((compressedPDLength + 2) > buffer.Length)
            {
                WriteToTrace("HCR.Read_EF_PD: Fehler: Patientendatensatz der eGK ist zu kurz (Längenangabe inkorrekt).");

                throw new KvkException("Der Patientendatensatz der eGK ist zu kurz (Längenangabe inkorrekt).");
            }

            // Decompression starts after the two-byte prefix. Null means the output was empty or
            // filled the whole 16384-byte buffer.
            byte[] buffuncompressed = this.Unzip_eGK(buffer, 2, compressedPDLength);

            if (buffuncompressed == null)
            {
                WriteToTrace("HCR.Read_EF_PD: Fehler: Patientendatensatz der eGK konnte nicht entpackt werden.");
                throw new KvkException("Der Patientendatensatz der eGK konnte nicht entpackt werden.");
            }

            // The text is decoded as ISO-8859-15 and passed to DecodePatientData, which also
            // records the CDM version.
            string xmlString = eGK_Encoding.GetString(buffuncompressed);
            DecodePatientData(xmlString);
        }

        // ************* EF.VD (Allgemeine und geschützte Versicherungsdaten) ****************
        private void Read_EF_VD(CtApiWrapper CTApi)
        {
            // The first eight bytes are four big-endian 16-bit offsets into this same file: start
            // and end of the common data, then start and end of the protected data. End offsets
            // are exclusive, so offsets 8, 400, 400, 520 give a 392-byte common block at 8 and a
            // 120-byte protected block at 400.
            string FID = @"D002";
            byte[] buffer;
            int commonVDoffsetStart = 0;
            int commonVDoffsetEnd = 0;
            int protectedVDoffsetStart = 0;
            int protectedVDoffsetEnd = 0;
            int compressedVDLength;
            int length;

            if (_isMobileTerminal)
            {  // Mobile Kartenleser: SFID für VD = 2
                WriteToTrace("HCR.Read_EF_VD: ReadBinaryMobile...");
                buffer = this.ReadBinaryMobile(CTApi, 0x02, 0xffff);
                // Mobile terminals deliver the whole file in one read. Here only a null buffer or
                // one shorter than eight bytes is rejected; an eight-byte buffer is left to the
                // length and offset checks below.
                if (buffer != null && buffer.Length >= 8)
                {
                    commonVDoffsetStart = (buffer[0] << 8) + buffer[1];
                    commonVDoffsetEnd = (buffer[2] << 8) + buffer[3];
                    protectedVDoffsetStart = (buffer[4] << 8) + buffer[5];
                    protectedVDoffsetEnd = (buffer[6] << 8) + buffer[7];
                }
                else if (buffer == null)
                {
                  WriteToTrace("HCR.Read_EF_VD: Fehler: Der Versicherungsdatensatz der eGK konnte nicht gelesen werden");
                  throw new KvkException("Der Versicherungsdatensatz der eGK konnte nicht gelesen werden!");
                }
                else if (buffer.Length <= 8)
                {
                    WriteToTrace("HCR.Read_EF_VD: Fehler: Der Versicherungsdatensatz der eGK ist ungültig (Startbytes korrupt).");
                    throw new KvkException("Der Versicherungsdatensatz der eGK ist ungültig (Startbytes korrupt).");
                }
            }
            else
            {
                // Stationäre Kartenleser: "transparent" FID für VD = D002
                WriteToTrace("HCR.Read_EF_VD: ReadBinary (Länge)...");
                // Stationary terminals first read only the eight-byte header, then read the file
                // again from offset 0 up to the larger end offset.
                buffer = ReadBinary(CTApi, FID, 8);

                if (buffer == null)
                {
                    WriteToTrace("HCR.Read_EF_VD: Fehler: Der Versicherungsdatensatz der eGK konnte nicht gelesen werden");

                    throw new KvkException("Der Versicherungsdatensatz der eGK konnte nicht gelesen werden!");
                }
                if (buffer.Length < 8)
                {
                    WriteToTrace("HCR.Read_EF_VD: Fehler: Der Versicherungsdatensatz der eGK ist ungültig (Startbytes korrupt).");

                    throw new KvkException("Der Versicherungsdatensatz der eGK ist ungültig (Startbytes korrupt).");
                }

                commonVDoffsetStart = (buffer[0] << 8) + buffer[1];
                commonVDoffsetEnd = (buffer[2] << 8) + buffer[3];
                protectedVDoffsetStart = (buffer[4] << 8) + buffer[5];
                protectedVDoffsetEnd = (buffer[6] << 8) + buffer[7];

                // Alle Versichertendaten von der eGK einlesen
                length = Math.Max(commonVDoffsetEnd, protectedVDoffsetEnd);

                // When the protected part is absent, its offsets are 0xFFFF (see the check below),
                // so the length becomes 65535. ReadBinary then keeps reading 254-byte chunks until
                // the card returns a short or failed chunk.
                WriteToTrace("HCR.Read_EF_VD: ReadBinary (Daten)...");
                buffer = ReadBinary(CTApi, FID, length);

                if (buffer == null)
                {
                    WriteToTrace("HCR.Read_EF_VD: Fehler: Der Versicherungsdatensatz der eGK konnte nicht gelesen werden");
                    throw new KvkException("Der Versicherungsdatensatz der eGK konnte nicht gelesen werden!");
                }
                if (buffer.Length <= 8)
                {
                    WriteToTrace("HCR.Read_EF_VD: Fehler: Der Versicherungsdatensatz der eGK ist ungültig (Startbytes korrupt).");

                    throw new KvkException("Der Versicherungsdatensatz der eGK ist ungültig (Startbytes korrupt).");
                }
            }

            // The common part is mandatory. A non-positive length, or an end offset beyond the
            // bytes actually read, aborts with a KvkException.
            compressedVDLength = commonVDoffsetEnd - commonVDoffsetStart;

            if (compressedVDLength <= 0)
            {
                WriteToTrace("HCR.Read_EF_VD: Fehler: Der Versicherungsdatensatz (allgemeiner Teil) der eGK ist ungültig (Längenangabe inkorrekt).");

                throw new KvkException("Der Versicherungsdatensatz (allgemeiner Teil) der eGK ist ungültig (Längenangabe inkorrekt).");
            }

            if (commonVDoffsetEnd > buffer.Length)
            {
                WriteToTrace("HCR.Read_EF_VD: Fehler: Der Versicherungsdatensatz (allgemeiner Teil) der eGK ist ungültig (Ende-Offset hinter Dateiende).");

                throw new KvkException("Der Versicherungsdatensatz (allgemeiner Teil) der eGK ist ungültig (Ende-Offset hinter Dateiende).");
            }

            byte[] buffuncompressed = this.Unzip_eGK(buffer, commonVDoffsetStart, compressedVDLength);

            if (buffuncompressed == null)
            {
                WriteToTrace("HCR.Read_EF_VD: Fehler: Der Versicherungsdatensatz (allgemeiner Teil) der eGK konnte nicht entpackt werden.");
                throw new KvkException("Der Versicherungsdatensatz (allgemeiner Teil) der eGK konnte nicht entpackt werden.");
            }

            string xmlString = eGK_Encoding.GetString(buffuncompressed);
            
            // Jetzt all-Tags auslesen.
            DecodeVersicherungsData(xmlString);

            // Tags des geschützten Bereichs auslesen
            if ((protectedVDoffsetStart != 0xffff) && (protectedVDoffsetEnd != 0xffff))
            {
                // The protected part is decoded only when neither of its offsets is 0xFFFF;
                // otherwise it is skipped without error. When it is present, the same length and
                // end checks apply as for the common part.
                compressedVDLength = protectedVDoffsetEnd - protectedVDoffsetStart;

                if (compressedVDLength <= 0)
                {
                    WriteToTrace("HCR.Read_EF_VD: Fehler: Der Versicherungsdatensatz (geschützter Teil) der eGK ist ungültig (Längenangabe inkorrekt).");

                    throw new KvkException("Der Versicherungsdatensatz (geschützter Teil) der eGK ist ungültig (Längenangabe inkorrekt).");
                }

                if (protectedVDoffsetEnd > buffer.Length)
                {
                    WriteToTrace("HCR.Read_EF_VD: Fehler: Der Versicherungsdatensatz (geschützter Teil) der eGK ist ungültig (Ende-Offset hinter Dateiende).");

                    throw new KvkException("Der Versicherungsdatensatz (geschützter Teil) der eGK ist ungültig (Ende-Offset hinter Dateiende).");
                }

                buffuncompressed = this.Unzip_eGK(buffer, protectedVDoffsetStart, compressedVDLength);

                if (buffuncompressed == null)
                {
                    WriteToTrace("HCR.Read_EF_VD: Fehler: Der Versicherungsdatensatz (geschützter Teil) der eGK konnte nicht entpackt werden.");
                    throw new KvkException("Der Versicherungsdatensatz (geschützter Teil) der eGK konnte nicht entpackt werden.");
                }

                xmlString = eGK_Encoding.GetString(buffuncompressed);
                // Fills BesPersonenGruppe and DMPKennzeichen from the protected part.
                DecodeSecureVersData(xmlString);
            }
        }


        /// <summary>
        /// GZip-komprimierte eGK-Daten entpacken
        /// </summary>
        /// <param name="bytes">input</param>
        /// <param name="nOffset">start</param>
        /// <param name="nLength">Länge</param>
        /// <returns>entpackte Daten; null, wenn leer oder größer als der Puffer</returns>
        private byte[] Unzip_eGK(byte[] bytes, int nOffset, int nLength)
        {
            // The MemoryStream covers only bytes nOffset to nOffset + nLength - 1 and is not
            // writable. An offset or length outside the array throws an ArgumentException from the
            // MemoryStream constructor.
            GZipStream gZipInputStream = new GZipStream(new MemoryStream(bytes, nOffset, nLength, false), CompressionMode.Decompress);

            byte[] tempBuf = new byte[16384];
            // A single Read into a 16384-byte buffer. Zero bytes means no data, and a completely
            // filled buffer is treated as too large; both return null. For example, 3000
            // decompressed bytes come back as a 3000-byte array.
            int retVal = gZipInputStream.Read(tempBuf, 0, tempBuf.Length);

            if (retVal == 0)
            {
                return null;
            }
            else if (retVal == tempBuf.Length)
            {
                return null;
            }

            gZipInputStream.Close();

            byte[] retBuf = new byte[retVal];
            Buffer.BlockCopy(tempBuf, 0, retBuf, 0, retVal);

            return retBuf;
        }


        /// <summary>
        /// ReadBinary für mobile Kartenleser mit elementaren Dateien mit der ausdrücklichen SFID ausführen.
        /// </summary>
        /// <param name="CTApi">Referenz auf das CT-API</param>
        /// <param name="sFid">Byte-Angabe der SFID</param>
        /// <param name="expectedMaxResponseLength">maximale Länge der Antwort</param>
        /// <returns>das eingelesene Byte-Array; ggf. null bei Fehler</returns>
        private byte[] ReadBinaryMobile(CtApiWrapper CTApi, byte sFid, int expectedMaxResponseLength)
        {
            // The requested length is clamped to the range 1 to 65535 before it sizes the receive
            // buffer.
            if (expectedMaxResponseLength > UInt16.MaxValue) { expectedMaxResponseLength = UInt16.MaxValue; }
            if (expectedMaxResponseLength < 1) { expectedMaxResponseLength = 1; }
            byte[] buffer = new byte[expectedMaxResponseLength];

            // ReadBinary mit SFID: P1 = 0x80 + SFID
            byte[] cData = new byte[] { 0x00, 0xB0, (byte)(0x80 + sFid), 0x00, 0x00, 0x00, 0x00 };
            // P1 = 0x80 + SFID names the file by short file ID inside the Read Binary itself, so
            // no separate select is sent; for example, SFID 0x02 gives P1 0x82.
            var addrFromCard = Subsembly.SmartCard.CtApi.CtApiAddress.SecondaryCard;
            var addrToCard = Subsembly.SmartCard.CtApi.CtApiAddress.Card;
            WriteToTrace("HCR.ReadBinaryMobile: Kommando ReadBinary (0x00, 0xB0, (byte)(0x80 + " + sFid + "), 0x00, 0x00, 0x00, 0x00) wird gesendet...");
            try
            {
                // The length is passed by reference. After the call, its value, possibly updated
                // by CtData, sizes the copy below. Exceptions are traced and rethrown unchanged.
                CTApi.CtData(ref addrToCard, ref addrFromCard, cData.Length, cData, ref expectedMaxResponseLength,
                             buffer);
            }
            catch (Exception exc)
            {
                WriteToTrace("HCR.ReadBinaryMobile: Fehler beim Ausführen des Kommandos ReadBinary: " + exc.Message);
                throw;
            }

            byte[] response = new byte[expectedMaxResponseLength];
            Array.ConstrainedCopy(buffer, 0, response, 0, expectedMaxResponseLength);

            CardResponseAPDU apdu = CardResponseAPDU.ParseBytes(response);
            WriteToTrace("HCR.ReadBinaryMobile: ResponseStatus von ReadBinary: " + CardHex.FromWord(apdu.SW));

            byte[] data;
            // CardResponseAPDU separates status and data. An error status returns null, which
            // every caller reports as an unreadable file.
            if (apdu.IsError)
            {
                data = null;
            }
            else
            {
                data = apdu.GetData();
            }
            return data;
        }


        // ------------------------------------- ----------------------------
        // Elementary File mit FID auswählen und blockweise lesen (stationäre Leser)
        //  VD - D002, PD - D001, VD-Status - D00C
        private byte[] ReadBinary(CtApiWrapper CTApi, string FID, int MaxLength)
        {
            CardResponseAPDU apdu;

            // Selection by two-byte file ID with P1 0x02 and P2 0x0C; for example, "D001" becomes
            // the data bytes 0xD0 0x01.
            CardCommandAPDU cmdSelectPD = new CardCommandAPDU(0x00, 0xA4, 0x02, 0x0C, CardHex.ToByteArray(FID));
            byte[] request = cmdSelectPD.GenerateBytes();

            WriteToTrace("HCR.ReadBinary: Kommando SelectFile (0x00, 0xA4, 0x02, 0x0C, FID) wird gesendet...");

            CTApi.SendCommand(CtApiAddress.Card, request.Length, request, out var response);

            apdu = CardResponseAPDU.ParseBytes(response);

            WriteToTrace("HCR.ReadBinary: ResponseStatus von SelectFile: " + CardHex.FromWord(apdu.SW));

            // Four status words throw specific KvkExceptions. Any other failing status returns
            // null without reading.
            if (!apdu.IsSuccessful)
            {
                switch (apdu.SW)
                {
                    case 0x6A82:
                        throw new KvkException(string.Format("Datei mit FID {0} nicht gefunden", FID.ToString()));
                    case 0x6283:
                        throw new KvkException(string.Format("Datei mit FID {0} deaktiviert", FID.ToString()));
                    case 0x6900:
                        throw new KvkException(string.Format("Dateifreigabe für Datei mit FID {0} erforderlich", FID.ToString()));
                    case 0x6981:
                        throw new KvkException(string.Format("Kein Lesezugriff für Datei mit FID {0}", FID.ToString()));
                    default:
                      break;
                }
                return null;
            }

            var lstRetByte = new List<byte[]>();
            int byteOffset = 0;
            WriteToTrace("HCR.ReadBinary: Kommando ReadBinary mit progressivem Offset (0x00, 0xB0, byteOffset[1], byteOffset[0], 254) wird gesendet...");
            // Reads in chunks of at most 254 bytes, with the offset in P1 (high byte) and P2 (low
            // byte). For example, MaxLength 600 gives reads of 254 bytes at 0, 254 at 254 and 92
            // at 508; the last uses P1 0x01 and P2 0xFC.
            while (byteOffset < MaxLength)
            {
                // Byteoffset wächst mit jedem Schritt
                int bytesToRead = Math.Min(_MaxChunkLength, (MaxLength - byteOffset));
                var byteOffsetBytes = BitConverter.GetBytes(byteOffset);
                
                // BitConverter returns the bytes in host order, least significant first on
                // little-endian machines. Bytes 2 and 3 therefore become non-zero once the offset
                // reaches 65536, which cannot be expressed in P1 and P2.
                if (byteOffsetBytes[2] > 0 || byteOffsetBytes[3] > 0)
                  {
                    WriteToTrace("HCR.ReadBinary: Fehler: eGk enthält zu viele Daten.");
                    throw new KvkException("eGK enthält zu viele Daten");
                }

                CardCommandAPDU cmdReadBin = new CardCommandAPDU(0x00, 0xB0, byteOffsetBytes[1], byteOffsetBytes[0], bytesToRead);
                request = cmdReadBin.GenerateBytes();

                CTApi.SendCommand(CtApiAddress.Card, request.Length, request, out response);


                apdu = CardResponseAPDU.ParseBytes(response);
                // An error status, an empty answer or a chunk shorter than requested ends the
                // loop. The bytes gathered so far are still returned, so the result can be shorter
                // than MaxLength.
                if (apdu.IsError)
                {
                    break;
                }

                byte[] buffer = apdu.GetData();
                if ((buffer == null) || (buffer.Length == 0))
                {
                    break;
                }
                lstRetByte.Add(buffer);
                byteOffset += buffer.Length;
                if (buffer.Length < bytesToRead)
                {
                    break;
                }
            }

            // byteOffset now holds the total number of bytes received, which sizes the result. A
            // MaxLength of 0 or less yields an empty array, not null.
            byte[] ArrBytes = new byte[byteOffset];  // Gesamtinhalt
            byteOffset = 0;
            for (int x = 0; x < lstRetByte.Count; x++)
            {
                byte[] buffer = lstRetByte[x];
                Buffer.BlockCopy(buffer, 0, ArrBytes, byteOffset, buffer.Length);
                byteOffset += buffer.Length;
            }
            return ArrBytes;
        }




        // ----------------------------------------------
        // Daten aus Personenstammdatensatz lesen 
        // Personalien in getrennte Felder separieren
        // ----------------------------------------------
        public void DecodePatientData(string sPD)
        {
            // The CDM version from the root element is stored even when it is empty, replacing any
            // earlier value. All child lookups use the root's namespace URI, so elements in
            // another namespace are not found.
            var patientDetails = new XmlDocument();
            patientDetails.LoadXml(sPD);

            XmlElement pd = patientDetails.DocumentElement;
            string nameSpace;
            string vsdVersion = GetVSD_VersionAndNameSpaceFromParent(pd, out nameSpace);

            if (!string.IsNullOrEmpty(vsdVersion))
            {
                WriteToTrace("HCR.DecodePatientData: VSD-Version: " + vsdVersion);
            }

            if (_zusatzDaten == null) { _zusatzDaten = new eGKAdditionalData(); }

            _zusatzDaten.CDMVersion = vsdVersion;

            XmlElement Versicherter = pd["Versicherter", nameSpace];
            if (Versicherter != null)
            {
                XmlElement VersichertenId = Versicherter["Versicherten_ID", nameSpace];
                if (VersichertenId != null)
                {
                    // The ID is stored untrimmed, while the limit of 10 characters is checked on
                    // the trimmed text; a longer ID throws KvkException.
                    VersichertenNummer = VersichertenId.InnerText;
                    if (VersichertenNummer.Trim().Length > 10)
                    {
                        throw new KvkException("Die Versichertennummer ist ungültig");
                    }
                }

                XmlElement Person = Versicherter["Person", nameSpace];
                if (Person != null)
                {
                    // Every field is optional, and a missing element leaves the matching property
                    // as it was before this call.
                    XmlElement xe = Person["Namenszusatz", nameSpace];
                    if (xe != null)
                    {
                        Namenszusatz = xe.InnerText.Trim();
                    }

                    xe = Person["Vorsatzwort", nameSpace];
                    if (xe != null)
                    {
                        if (_zusatzDaten == null) { _zusatzDaten = new eGKAdditionalData(); }
                        _zusatzDaten.VorsatzWort = xe.InnerText.Trim();
                    }

                    xe = Person["Titel", nameSpace];
                    if (xe != null)
                    {
                        Titel = xe.InnerText.Trim();
                    }

                    xe = Person["Vorname", nameSpace];
                    if (xe != null)
                    {
                        Vorname = xe.InnerText.Trim();
                    }

                    xe = Person["Nachname", nameSpace];
                    if (xe != null)
                    {
                        Familienname = xe.InnerText.Trim();
                    }

                    xe = Person["Geschlecht", nameSpace];
                    if (xe != null)
                    {
                        if (_zusatzDaten == null) { _zusatzDaten = new eGKAdditionalData(); }

                        // Case-insensitive mapping: m gives male, w female, x undefined and d
                        // divers. Any other text, including an empty one, gives Empty.
                        switch (xe.InnerText.Trim().ToLower())
                        {
                            case "m":
                                _zusatzDaten.Gender = BeoTools.GenderDef.Male;
                                break;
                            case "w":
                                _zusatzDaten.Gender = BeoTools.GenderDef.Female;
                                break;
                            case "x":
                                _zusatzDaten.Gender = BeoTools.GenderDef.Undefined;
                                break;
                            case "d":
                                _zusatzDaten.Gender = BeoTools.GenderDef.Divers;
                                break;
                            default:
                                _zusatzDaten.Gender = BeoTools.GenderDef.Empty;
                                break;
                        }
                    }

                    xe = Person["Geburtsdatum", nameSpace];
                    if (xe != null)
                    {
                        string geburtsdatum = xe.InnerText;
                        // Birth dates are reordered from yyyyMMdd to ddMMyyyy, with zeros kept for
                        // unknown parts. yyyy0000 becomes 0000yyyy and yyyyMM00 becomes 00MMyyyy.
                        // The "0000" test must come first, because every value ending in "0000"
                        // also ends in "00". A full date must parse exactly, or FormatException is
                        // thrown.
                        if (geburtsdatum.EndsWith("0000"))
                        {
                            GeburtsDatumAsString = "0000" + geburtsdatum.Substring(0, geburtsdatum.Length - 4);
                        }
                        else if (geburtsdatum.EndsWith("00"))
                        {
                            GeburtsDatumAsString = "00" + geburtsdatum.Substring(4, 2) + geburtsdatum.Substring(0, 4);
                        }
                        else
                        {
                            DateTime gebDatum = DateTime.ParseExact(geburtsdatum, "yyyyMMdd", null);
                            GeburtsDatumAsString = gebDatum.ToString("ddMMyyyy");
                        }
                    }


                    // Street address and post-box address fill separate properties. In both, the
                    // country code sits one level deeper, in Land/Wohnsitzlaendercode.
                    XmlElement StrassenAdresse = Person["StrassenAdresse", nameSpace];
                    if (StrassenAdresse != null)
                    {
                        xe = StrassenAdresse["Strasse", nameSpace];
                        if (xe != null)
                        {
                            Strasse = xe.InnerText.Trim();
                        }

                        xe = StrassenAdresse["Hausnummer", nameSpace];
                        if (xe != null)
                        {
                            Hausnummer = xe.InnerText.Trim();
                        }


                        xe = StrassenAdresse["Postleitzahl", nameSpace];
                        if (xe != null)
                        {
                            Plz = xe.InnerText.Trim();
                        }

                        xe = StrassenAdresse["Ort", nameSpace];
                        if (xe != null)
                        {
                            Ort = xe.InnerText.Trim();
                        }

                        xe = StrassenAdresse["Anschriftenzusatz", nameSpace];
                        if (xe != null)
                        {
                            if (_zusatzDaten == null) { _zusatzDaten = new eGKAdditionalData(); }

                            _zusatzDaten.AnschriftZusatz = xe.InnerText.Trim();
                        }

                        xe = StrassenAdresse["Land", nameSpace];
                        if (xe != null)
                        {
                            XmlElement wohnsitzLaenderCodeElement = xe["Wohnsitzlaendercode", nameSpace];
                            if (wohnsitzLaenderCodeElement != null)
                            {
                                WohnsitzLaenderCode = wohnsitzLaenderCodeElement.InnerText.Trim();
                            }
                        }
                    }


                    XmlElement PostfachAdresse = Person["PostfachAdresse", nameSpace];
                    if (PostfachAdresse != null)
                    {
                        XmlElement PostfachElement = PostfachAdresse["Postfach", nameSpace];
                        if (PostfachElement != null)
                        {
                            Postfach = PostfachElement.InnerText.Trim();
                        }

                        xe = PostfachAdresse["Postleitzahl", nameSpace];
                        if (xe != null)
                        {
                            PostfachZipCode = xe.InnerText.Trim();
                        }

                        xe = PostfachAdresse["Ort", nameSpace];
                        if (xe != null)
                        {
                            PostfachCity = xe.InnerText.Trim();
                        }

                        xe = PostfachAdresse["Land", nameSpace];
                        if (xe != null)
                        {
                            XmlElement wohnsitzLaenderCodeElement = xe["Wohnsitzlaendercode", nameSpace];
                            if (wohnsitzLaenderCodeElement != null)
                            {
                                PostfachWLC = wohnsitzLaenderCodeElement.InnerText.Trim();
                            }
                        }
                    }
                }
            }
        }

        // ----------------------------------------------
        // Daten aus Versicherungsdatensatz lesen 
        // Name Kasse
        // Versicherungsschutz, Versichertenart, WOP
        // ----------------------------------------------
        public void DecodeVersicherungsData(string sVD)
        {
            var versicherungsdatensatz = new XmlDocument();
            versicherungsdatensatz.LoadXml(sVD);

            XmlElement versichertendaten = versicherungsdatensatz.DocumentElement;
            string nameSpace;
            // Only the namespace is used here and the returned CDM version is discarded, so the
            // generation depends on the patient data alone.
            GetVSD_VersionAndNameSpaceFromParent(versichertendaten, out nameSpace);
            XmlElement Versicherter = versichertendaten["Versicherter", nameSpace];
            if (Versicherter != null)
            {
                XmlElement Versicherungsschutz = Versicherter["Versicherungsschutz", nameSpace];
                if (Versicherungsschutz != null)
                {
                    // Krankenkasse
                    XmlElement Kostentraeger = Versicherungsschutz["Kostentraeger", nameSpace];
                    // When the cost carrier contains an AbrechnenderKostentraeger, number and name
                    // are taken from that nested element instead of the outer one.
                    XmlElement AbrKostentraeger = Kostentraeger?["AbrechnenderKostentraeger", nameSpace];
                    if (AbrKostentraeger != null)
                    {
                        Kostentraeger = AbrKostentraeger;
                    }
                    if (Kostentraeger != null)
                    {
                        XmlElement Kassennummer = Kostentraeger["Kostentraegerkennung", nameSpace];
                        if (Kassennummer != null)
                        {
                            KassenNummer = Kassennummer.InnerText.Trim();
                        }
                        XmlElement Kassenname = Kostentraeger["Name", nameSpace];
                        if (Kassenname != null)
                        {
                            KassenName = Kassenname.InnerText.Trim();
                        }
                    }

                    DateTime? begin = null;
                    DateTime? end = null;

                    // Dates must match yyyyMMdd exactly, or FormatException is thrown. Ende sets
                    // GueltigkeitsDatum and Beginn sets ValidFrom, both rewritten as ddMMyyyy.
                    XmlElement Ende = Versicherungsschutz["Ende", nameSpace];
                    if (Ende != null)
                    {
                        end = DateTime.ParseExact(Ende.InnerText, "yyyyMMdd", null);
                        if (end != null) GueltigkeitsDatum = end.Value.ToString("ddMMyyyy");
                    }

                    XmlElement Beginn = Versicherungsschutz["Beginn", nameSpace];
                    if (Beginn != null)
                    {
                        begin = DateTime.ParseExact(Beginn.InnerText, "yyyyMMdd", null);
                        if (begin != null)
                        {
                            if (_zusatzDaten == null) { _zusatzDaten = new eGKAdditionalData(); }

                            _zusatzDaten.ValidFrom = begin.Value.ToString("ddMMyyyy");
                        }
                    }

                    // Called only when Versicherungsschutz exists; a missing Beginn or Ende is
                    // passed as null.
                    ValidateVersicherungsGueltigkeit(begin, end);
                }

                XmlElement ZusatzInfos = Versicherter["Zusatzinfos", nameSpace];
                if (ZusatzInfos != null)
                {
                    // Versichertenart, WOP
                    XmlElement ZusatzInfosGKV = ZusatzInfos["ZusatzinfosGKV", nameSpace];
                    if (ZusatzInfosGKV != null)
                    {
                        XmlElement VersichertenArt = ZusatzInfosGKV["Versichertenart", nameSpace];
                        if (VersichertenArt != null)
                        {
                            VersichertenStatus = VersichertenArt.InnerText.Trim();
                        }

                        XmlElement GKV_ADF = ZusatzInfosGKV["Zusatzinfos_Abrechnung_GKV", nameSpace];
                        if (GKV_ADF != null)
                        {
                            XmlElement WOP = GKV_ADF["WOP", nameSpace];
                            if (WOP != null)
                            {
                                if (_zusatzDaten == null) { _zusatzDaten = new eGKAdditionalData(); }

                                this.WOP = WOP.InnerText.Trim();
                                // The WOP text is stored as is and also as Vknr, left-padded with
                                // zeros to five characters; for example, "38" becomes "00038".
                                Vknr = WOP.InnerText.Trim().PadLeft(5, '0');               
                            }
                        }
                    }
                }
            }
        }

        // ----------------------------------------------
        // Daten aus geschützten Versichertendaten lesen
        // z.B. besondere Personengruppe, DMP-Kennzeichnung
        // ----------------------------------------------
        public void DecodeSecureVersData(string GVD)
        {
            var BPD = new XmlDocument();
            BPD.LoadXml(GVD);

            XmlElement bpd = BPD.DocumentElement;
            string nameSpace;
            GetVSD_VersionAndNameSpaceFromParent(bpd, out nameSpace);

            // Two element names are tried, and if both exist the later one,
            // BesonderePersonengruppe, wins. Unlike the other decoders, these values are not
            // trimmed.
            XmlElement bpersg = bpd["Besondere_Personengruppe", nameSpace];
            if (bpersg != null)
            {
                BesPersonenGruppe = bpersg.InnerText;
            }

            // ODER (je nach VersionsNr)
            bpersg = bpd["BesonderePersonengruppe", nameSpace];
            if (bpersg != null)
            {
                BesPersonenGruppe = bpersg.InnerText;
            }

            XmlElement dmp = bpd["DMP_Kennzeichnung", nameSpace];
            if (dmp != null)
            {
                DMPKennzeichen = dmp.InnerText;
            }
        }

        /// <summary>
        ///  abgespeicherten Prüfungsnachweis einlesen
        /// auf jeden Fall mit in den DS-Satz aufnehmen
        /// </summary>
        ///<param name="PN"></param>
        public void DecodePruefungsnachweis(string PN)
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(PN);

            var xbase = xmlDoc.DocumentElement;
            string nameSpace;
            GetVSD_VersionAndNameSpaceFromParent(xbase, out nameSpace);

            // Builds one eGKVSDMData entry and appends it to _zusatzDaten.VDSMUpdateData, so
            // repeated calls accumulate entries.
            var bufEvent = new Dorrezo.Common.DataContainer.eGKVSDMData();
            XmlElement BasisElement = xbase["TS", nameSpace];
            if (BasisElement != null)
            {
                // TS uses the format yyyyMMddHHmmss with the invariant culture; a malformed value
                // throws FormatException.
                var readTime = DateTime.ParseExact(BasisElement.InnerText, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                bufEvent.TimeStampVSDUpdate = readTime;
            }

            // E is mandatory and must be an integer. A missing or non-numeric value throws
            // KvkException, each case with its own resource text, and no entry is added.
            BasisElement = xbase["E", nameSpace];
            if (BasisElement != null)
            {
                int iTmp = -1;
                if (Int32.TryParse(BasisElement.InnerText, out iTmp))
                {
                    bufEvent.StatusVSDUpdate = iTmp;
                }
                else
                {
                    throw new KvkException(SR.KvkExceptionPNNoValidStatusCode);
                }
            }
            else
            {
                throw new KvkException(SR.KvkExceptionPNNoStatusCode);
            }

            // EC is optional, and unlike E, a non-numeric value is skipped without an error.
            BasisElement = xbase["EC", nameSpace];
            if (BasisElement != null)
            {
                int iTmp = -1;
                if (Int32.TryParse(BasisElement.InnerText, out iTmp))
                {
                    bufEvent.ErrorCodeVSDUpdate = iTmp;
                }  
            }

            BasisElement = xbase["PZ", nameSpace];
            if (BasisElement != null)
            {
                bufEvent.CheckSumVSDUpdate = BasisElement.InnerText;
            }

            if (_zusatzDaten == null) { _zusatzDaten = new eGKAdditionalData(); }

            if (_zusatzDaten.VDSMUpdateData == null)
            {
                _zusatzDaten.VDSMUpdateData = new List<Dorrezo.Common.DataContainer.eGKVSDMData>();
            }

            _zusatzDaten.VDSMUpdateData.Add(bufEvent);
        }

        /// <summary>
        /// CDM-Versionsattribut und Namespace URI des XML-Root-Elements lesen
        /// </summary>
        /// <param name="Documentnode">Wurzelanker des Dokuments</param>
        /// <param name="nameSpace">Namespace URI des XML-Root-Elements</param>
        /// <returns></returns>
        private string GetVSD_VersionAndNameSpaceFromParent(XmlElement Documentnode, out string nameSpace)
        {
            // Returns the trimmed CDM_VERSION attribute or an empty string. The namespace is
            // returned separately because every element lookup in the decoders needs it.
            string version = string.Empty;
            if (Documentnode.Attributes["CDM_VERSION"] != null)
            {
                version = Documentnode.Attributes["CDM_VERSION"].Value.Trim();
            }
            // For a root element without a namespace, NamespaceURI is an empty string, and the
            // decoders' lookups then match unqualified elements.
            nameSpace = Documentnode.NamespaceURI;
            return version;
        }

        #endregion private functions
    }
}
