using System.Xml.Serialization;

using Dorrezo.Evlerio.Beo.Lab;

namespace Dorrezo.Evlerio.DataExchange.Xdt.Ldt
{
    /// <summary>
    /// observer for ldt import
    /// </summary>
    internal class LdtObserver : AbstractFormatter
    {
        /// <summary>
        /// message with parsed structured records
        /// </summary>
        private StructuredDataCollection _Message = new StructuredDataCollection("Ldt", string.Empty, null, 0, false);

        /// <summary>
        /// called when new records available
        /// </summary>
        public override void Notify()
        {
            // add current record to message
            _Message.AddChild(Data);
        }

        /// <summary>
        /// message with parsed structured records
        /// </summary>
        public StructuredDataCollection Message { get { return _Message; } }

        /// <summary>
        /// Left empty, so read state checks put no extra conditions on the LDT import.
        /// </summary>
        public override void VerifyReadState()
        {
        }
    }

    /// <summary>
    /// This service handles all jobs in context of ldt messages.
    /// </summary>
    public class LdtService : ILdtService
    {
        /// <summary>
        /// observer for observable import
        /// </summary>
        private LdtObserver _Observer;
        /// <summary>
        /// observable import for read ldt
        /// </summary>
        private ObservableImport _Import;

        /// <summary>
        /// get ldt rules dependant of ldt version
        /// </summary>
        /// <param name="ldtVersion">ldt version</param>
        /// <returns>ldt rule xml string</returns>
        public static string GetLdtRules(string ldtVersion)
        {
            // Any version other than LDT101401, including null or unknown ones, falls back to the
            // LDT100102 rules.
            if (ldtVersion == LdtVersion.LDT101401)
                return MappingFiles.LdtRules_LDT101401;
            else
                return MappingFiles.LdtRules_LDT100102;
        }

        /// <summary>
        /// gets ldt rules to fields dependant of ldt version
        /// </summary>
        /// <param name="ldtVersion">ldt version</param>
        /// <returns>ldt rules to field xml string</returns>
        public static string GetLdtRulesToFields(string ldtVersion)
        {
            // This uses the same version switch as GetLdtRules, so a rules set and its field
            // mapping always come from the same version.
            if (ldtVersion == LdtVersion.LDT101401)
                return MappingFiles.LdtRulesToFields_LDT101401;
            else
                return MappingFiles.LdtRulesToFields;
        }

        /// <summary>
        /// Read content of ldt file.
        /// </summary>
        /// <param name="sourceFile">ldt file</param>
        /// <returns>structured data collection with ldt data</returns>
        public StructuredDataCollection ImportLdt(string sourceFile)
        {
            // create import with specify input type
            _Import = ObservableImport.XdtImport(sourceFile, InputType.Ldt, false);
            // A new observer for each import, so every call returns only the records from its own
            // file.
            _Observer = new LdtObserver();  // create observer
            // The observer has to be registered before Start, or the records read would not reach
            // the message.
            _Import.RegisterObserver(_Observer);  // with importer register observer
            _Import.Start(); // start import

            // if exception happened forward it
            if (_Import.ExceptionOccurred != null)
                throw _Import.ExceptionOccurred;

            // An exception during import is captured by the importer rather than thrown, so it is
            // checked and rethrown before returning partial data.
            return _Observer.Message;
        }
    }

}
