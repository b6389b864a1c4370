/*
 * Runs an xDT import as an ObservableImport. The constructor picks the embedded mapping text for
 * the input type, parses it into a MappingDefinition, optionally overrides its default encoding,
 * and creates an XdtMapper for the source. StartImport pulls one StructuredDataCollection at a
 * time from the mapper and passes it to SetData until the data runs out or Cancel is called.
 * Cancel hands shutdown to a separate thread, which waits until the import loop has ended before
 * calling Finish.
 */
namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    using System.Threading;
    using System.Text;

    internal class ObservableXdtImport : ObservableImport
    {
        private XdtMapper _Mapper;
        /// <summary>
        /// Both flags are written and read on different threads, and volatile makes each write
        /// visible to the other thread's loop.
        /// </summary>
        private volatile bool _Cancel;
        private volatile bool _Finished;

        #region Constructors

        /// <summary>
        /// Passes a null encoding, so the encoding from the mapping definition is kept.
        /// </summary>
        internal ObservableXdtImport(string source, InputType inputType, bool delete) : this(source, inputType, delete, null!) {
        }

        internal ObservableXdtImport(string source, InputType inputType, bool delete, Encoding enc)
        {
            string mappingFile = null!;

            // An input type without a case leaves mappingFile null. MappingDefinition then fails
            // inside its try block and throws InvalidMappingDefinitionException.
            switch (inputType)
            {
                case InputType.Bdt:
                {
                    mappingFile = MappingFiles.BDTStandard;
                    break;
                }
                case InputType.BdtTM:
                {
                    mappingFile = MappingFiles.BDTTM;
                    break;
                }
                case InputType.Gdt:
                {
                    mappingFile = MappingFiles.GDTStandard;
                    break;
                }
                case InputType.GdtCardioDemo:
                {
                    mappingFile = MappingFiles.GDTCardioDemo;
                    break;
                }
                case InputType.Pdt:
                {
                    mappingFile = MappingFiles.XpmPdtMapping;
                    break;
                }
            }

            MappingDefinition mapping = new MappingDefinition(mappingFile);
            // A caller-supplied encoding replaces the one read from sourceInfo, and the mapper is
            // created only after that.
            if (enc != null)
            {
                mapping.DefaultEncoding = enc;
            }

            _Mapper = new XdtMapper(source, mapping, delete);
        }

        #endregion Constructors

        #region Public Methods
        public override double ProgressInfo => _Mapper.ProgressInfo;

        protected override void StartImport()
        {
            try
            {
                // The cancel flag is checked only between records, so a GetNext call already
                // running completes before the loop stops.
                while (!_Cancel)
                {
                    StructuredDataCollection? data = _Mapper.GetNext();
                    if (data == null)
                    {
                        // No more data left, stop
                        break;
                    }

                    SetData(data);
                }
            }
            finally
            {
                // Set in finally so the waiting thread is released even when GetNext or SetData
                // throws.
                _Finished = true;
            }
        }

        public override void Cancel()
        {
            // Only sets the flag and returns at once. The actual shutdown happens on the new
            // thread.
            _Cancel = true;
            (new Thread(CheckFinish)).Start();
        }

        private void CheckFinish()
        {
            // Polls every 500 ms so that the mapper is finished only after StartImport has left
            // its loop and no longer calls GetNext.
            while (!_Finished)
            {
                try { Thread.Sleep(500); } catch { }
            }
            Finish();
        }

        protected override void Finish()
        {
            _Mapper.Finish();
        }
        #endregion
    }
}
