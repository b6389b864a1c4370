/*
 * Holds the values taken from one external GDT message: the input and output file paths, the
 * procedure type, the message id and the callback delegate. Input file, output file, id and
 * callback are set once in the constructor and are read-only afterwards. Action and Type can still
 * be changed after construction. GdtObjectFactory builds this object from the message's command
 * line and then reads it to decide which procedure to run.
 */
namespace Dorrezo.Evlerio.Module.General.Gdt
{
    using System;

    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.Services.Gdt;

    public class GdtImportParameter
    {

        /// <summary>
        /// Switch names that GdtObjectFactory.CreateGdtImportParameter looks up in the parsed
        /// command line of the incoming message.
        /// </summary>
        public static readonly string InputFileKey = "InputFile";
        public static readonly string OutputFileKey = "OutputFile";
        public static readonly string ActionKey = "Action";

        private string _InputFile = null;

        private string _OutputFile = null;

        /// <summary>
        /// Starts as ProcedureType.None, and the constructor does not set it.
        /// GdtObjectFactory.AskForGdtProcedure shows its selection dialog only while the value is
        /// still None.
        /// </summary>
        private ProcedureType _Action = ProcedureType.None;

        /// <summary>
        /// Set from the id of the incoming message, so a later answer can be matched to it together
        /// with Callback.
        /// </summary>
        private Guid _ObjectId;

        private Client.Services.ExternalMsgService.ExternalMsgCallbackDelegate _Callback = null;

        private GdtProcedureType _ProcedureType = null;

        /// <summary>
        /// Creates new instance of parameter class.
        /// </summary>
        /// <param name="inputFile">Path of input file.</param>
        /// <param name="outputFile">Path of output file.</param>
        /// <param name="type">Type of current gdt procedure.</param>
        /// <param name="objectId">Objeckt id of message (to identify it later).</param>
        /// <param name="callback">Delegate for callback.</param>
        public GdtImportParameter(string inputFile, string outputFile, GdtProcedureType type, Guid objectId, Client.Services.ExternalMsgService.ExternalMsgCallbackDelegate callback)
        {
            // Action is not among the arguments, so it keeps its default of None until a caller
            // assigns it.
            this._InputFile = inputFile;
            this._OutputFile = outputFile;
            this._ProcedureType = type;
            this._ObjectId = objectId;
            this._Callback = callback;
        }

        #region Properties

        public string InputFile
        {
            get
            {
                return this._InputFile;
            }
        }

        public string OutputFile
        {
            get
            {
                return this._OutputFile;
            }
        }

        public ProcedureType Action
        {
            get
            {
                return this._Action;
            }
            set
            {
                this._Action = value;
            }
        }

        public GdtProcedureType Type
        {
            get
            {
                return _ProcedureType;
            }
            set
            {
                _ProcedureType = value;
            }
        }

        public Guid ObjectId
        {
            get
            {
                return this._ObjectId;
            }
        }

        public Client.Services.ExternalMsgService.ExternalMsgCallbackDelegate Callback
        {
            get
            {
                return this._Callback;
            }
        }

        #endregion
    }

}
