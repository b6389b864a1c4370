/*
 * Holds one result file as raw bytes together with its type, format and original name, and can
 * write those bytes to disk on demand. GetSavedFilePath picks an extension from the format and
 * calls WriteFile. WriteFile writes once to a GUID-named file relative to the current directory
 * and remembers that name. Delete later removes the file.
 */
using System;
using System.IO;

namespace Dorrezo.Evlerio.Beo.Accounting.KVDT
{
    public class XpmResultFile
    {
        /// <summary>
        /// Lets an instance be created empty and filled through the property setters.
        /// </summary>
        public XpmResultFile() { }

        public XpmResultFile(byte[] content, XpmResultFileType type, String originalFileName, FileFormat format)
        {
            this._Content = content;
            this._Type = type;
            this._Format = format;

            this._OriginalFileName = originalFileName;
        }

        public String OriginalFileName
        {
            get
            {
                return this._OriginalFileName;
            }
            set
            {
                this._OriginalFileName = value;
            }
        }

        public Byte[] Content
        {
            get
            {
                return this._Content;
            }
            set
            {
                this._Content = value;
            }
        }

        public XpmResultFileType Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                this._Type = value;
            }
        }

        public FileFormat Format
        {
            get
            {
                return this._Format;
            }
            set
            {
                this._Format = value;
            }
        }

        #region Methods
        /// <summary>
        /// PDF, PDT and TXT map to their extensions. Any other format returns null and writes
        /// nothing.
        /// </summary>
        public String GetSavedFilePath()
        {
            switch (this._Format)
            {
                case FileFormat.PDF:
                    return this.WriteFile(".pdf");

                case FileFormat.PDT:
                    return this.WriteFile(".pdt");

                case FileFormat.TXT:
                    return this.WriteFile(".txt");
            }
            return null;
        }

        /// <summary>
        /// Writes only on the first call, for example producing "&lt;guid&gt;.pdf" in the process's
        /// current directory. Later calls return the remembered name without rewriting, even if
        /// Content or Format has changed since.
        /// </summary>
        private String WriteFile(String p)
        {
            if (this._FileName == null)
            {
                this._FileName = Guid.NewGuid().ToString() + p;
                using (FileStream stream = new FileStream(this._FileName, FileMode.Create))
                {
                    stream.Write(this._Content, 0, this._Content.Length);
                }
            }
            return this._FileName;
        }

        /// <summary>
        /// Removes the written file if there is one. Any exception, for example from a file that is
        /// still open, is swallowed.
        /// </summary>
        public void Delete()
        {
            try
            {
                if (this._FileName != null && File.Exists(this._FileName))
                    File.Delete(this._FileName);
            }
            catch
            {
            }
        }

        #endregion

        #region Fields

        private Byte[] _Content;

        private XpmResultFileType _Type;

        private FileFormat _Format;

        /// <summary>
        /// Null until WriteFile first runs. It shows whether the bytes are on disk and names the
        /// file that Delete removes.
        /// </summary>
        private String _FileName;

        private String _OriginalFileName;

        #endregion
    }
}
