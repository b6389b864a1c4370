/*
 * Holds one image with its descriptive metadata and owns the System.Drawing Image it wraps,
 * disposing it on Dispose or finalization. XML serialization skips the Image property and carries
 * the picture through ImageAsBytes, which writes it with BinaryFormatter and reads it back through
 * a binder that admits only Bitmap and Metafile. GetImageFormat derives a drawing format from the
 * stored file extension.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    public class ImageWrapper : IDisposable
    {
        /// <summary>
        /// A new empty wrapper is stamped with the current local time.
        /// </summary>
        public ImageWrapper()
        {
            _Date = DateTime.Now;
        }

        /// <summary>
        /// The wrapper takes ownership of pImage, which Dispose disposes; FileExtension and DocId
        /// are not set here and stay null.
        /// </summary>
        public ImageWrapper(string pDescription,
                                             Image pImage,
                                             string pFileName,
                                             DateTime pDate,
                                             String pName,
                                             String pImageType,
                                             long? pId)
        {
            _Description = pDescription;
            _Image = pImage;
            _FileName = pFileName;
            _Date = pDate;
            _Name = pName;
            _ImageType = pImageType;
            _Id = pId;
        }

        #region Deklarations

        private DateTime _Date;
        private Image _Image;
        private String _Name;
        private String _FileExtension;
        private String _FileName;
        private string _Description;
        private String _ImageType;
        private long? _Id;
        private long? _DocId;
        
        #endregion

        #region public Properties

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        

        [XmlIgnore]
        public Image Image
        {
            get { return _Image; }
            set { _Image = value; }
        }
        /// <summary>
        /// Null when no image is held; otherwise freshly serialized bytes on each read.
        /// </summary>
        public byte[] ImageAsBytes
        {
            get
            {
                if (_Image == null)
                {
                    return null;
                }
                else
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        BinaryFormatter serializer = new BinaryFormatter();
                        serializer.Serialize(stream, _Image);
                        return stream.ToArray();
                    }
                }
            }
            set
            {

                // value must be non-null, as the MemoryStream constructor rejects null. Data that
                // deserializes to a non-Image leaves the current image in place.
                using (MemoryStream stream = new MemoryStream(value))
                {
                    BinaryFormatter deserializer = new BinaryFormatter();
                    // The binder is set before Deserialize so every type named in the stream is
                    // checked.
                    deserializer.Binder = new ImageSerializationBinder();
                    object deserialized = deserializer.Deserialize(stream);
                    Image image = deserialized as Image;
                    if (image != null)
                    {
                        _Image = image;

                    }
                }
            }
        }

        public String FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }
  
        public String FileExtension
        {
            get { return _FileExtension; }
            set { _FileExtension = value; }
        }

        public DateTime Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        public String Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public String ImageType
        {
            get { return _ImageType; }
            set { _ImageType = value; }
        }
        
        public long? Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public long? DocId
        {
            get { return _DocId; }
            set { _DocId = value; }
        }



        /// <summary>
        /// Compares case-insensitively and expects the leading dot: ".JPG" lowers to ".jpg" and
        /// gives Jpeg, while "jpg", ".gif" or ".ico" fall to Bmp.
        /// </summary>
        public System.Drawing.Imaging.ImageFormat GetImageFormat()
        {
            System.Drawing.Imaging.ImageFormat imageFormat; 
            try
            {
                switch (_FileExtension.ToLower())
                {
                    case ".jpg":
                    case ".jpeg":
                        imageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
                        break;
                    case ".tif":
                    case ".tiff":
                        imageFormat = System.Drawing.Imaging.ImageFormat.Tiff;
                        break;
                    case ".png":
                        imageFormat = System.Drawing.Imaging.ImageFormat.Png;
                        break;
                    case ".ico":
                    case ".bmp":
                    default:
                        imageFormat = System.Drawing.Imaging.ImageFormat.Bmp;
                        break;
                }


            }
            catch
            {
                // A null FileExtension makes ToLower throw, and this catch turns that into Bmp as
                // well.
                imageFormat = System.Drawing.Imaging.ImageFormat.Bmp;
            }
            return imageFormat;
             

        }

        #endregion
        /// <summary>
        /// Set after the first Dispose so repeated calls, the finalizer's included, do nothing.
        /// </summary>
        private bool _IsDisposed;
        public void Dispose()
        {
            if (!_IsDisposed)
            {
                if (_Image != null)
                {
                    _Image.Dispose();
                }
                // After an explicit Dispose the GC no longer runs the finalizer.
                GC.SuppressFinalize(this);
                _IsDisposed = true;
            }
        }

        ~ImageWrapper()
        {
            Dispose();
        }

        /// <summary>
        /// Bitmap and Metafile are matched by full type name only, ignoring the assembly name; any
        /// other type throws SerializationException, which aborts the ImageAsBytes setter.
        /// </summary>
        private sealed class ImageSerializationBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(Bitmap).FullName)
                {
                    return typeof(Bitmap);
                }
                if (typeName == typeof(System.Drawing.Imaging.Metafile).FullName)
                {
                    return typeof(System.Drawing.Imaging.Metafile);
                }
                throw new SerializationException("Unexpected type in image data: " + typeName);
            }
        }

    }

}
