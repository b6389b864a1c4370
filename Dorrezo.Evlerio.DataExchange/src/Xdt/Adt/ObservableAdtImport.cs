/*
 * Pulls structured records one at a time from an XdtMapper, built over the source with the ADT
 * mapping definition, and passes each to SetData. This stops when the mapper returns null or a
 * cancel is requested. StartImport and Cancel can run on different threads, so every GetNext call
 * goes through _MapperLock. Cancel sets the flag, takes one more record into Data and starts a
 * watcher thread. That thread calls Finish, which closes the mapper, only after StartImport's loop
 * has ended.
 */
#region Namespaces

using System.Threading;
using Dorrezo.Evlerio.Beo.PatientManagement;

#endregion
namespace Dorrezo.Evlerio.DataExchange.Xdt.Adt
{
    internal class ObservableAdtImport : ObservableImport
    {
        #region Implementation

        private XdtMapper _Mapper;

        public override double ProgressInfo
        {
            get
            {
                return _Mapper.ProgressInfo;
            }
        }

        /// <summary>
        /// Reads all elements from the mapper and informs all observers with each new element 
        /// </summary>
        protected override void StartImport()
        {
            // The flag is checked only between records, so a record already taken from the mapper
            // is still passed to SetData after Cancel.
            while (!_Cancel)
            {
                StructuredDataCollection data;
                lock (_MapperLock)
                {
                    data = _Mapper.GetNext();
                }

                if (data == null)
                {
                    break; //all patients imported
                }
                SetData(data);
            }

            // This is set on every loop exit, both at end of data and on cancel, and CheckFinish
            // polls it every 500 ms before closing the mapper.
            _Finished = true;
        }

        private bool _Cancel;
        private bool _Finished;
        private readonly object _MapperLock = new object();

        internal ObservableAdtImport(string source, bool delete)
        {
            MappingDefinition mDef = new MappingDefinition(MappingFiles.AdtMapping);
            this._Mapper = new XdtMapper(source, mDef, delete);
        }

        /// <summary>
        /// If this method is called, the import will be aborted after the last element was
        /// informed to all observers.
        /// </summary>
        public override void Cancel()
        {
            _Cancel = true;

            StructuredDataCollection data;
            lock (_MapperLock)
            {
                data = _Mapper.GetNext();
            }

            if (data != null)
            {
                Data = data;
            }

            new Thread(new ThreadStart(CheckFinish)).Start();
        }

        private void CheckFinish()
        {
            while (!_Finished)
            {
                try
                {
                    Thread.Sleep(500);
                }
                catch
                {
                    //just wait
                }
            }

            this.Finish();
        }

        protected override void Finish()
        {
            _Mapper.Finish();
        }

        #endregion
    }
}
