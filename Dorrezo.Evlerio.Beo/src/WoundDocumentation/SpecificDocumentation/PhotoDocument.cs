/*
 * Wraps one photo with its description, file name and date, and owns the Image it holds. Image is
 * excluded from XML serialization, and ImageAsBytes carries it instead as PNG bytes. Replacing the
 * image, or disposing the document, disposes the held image.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using System.IO;

namespace Dorrezo.Evlerio.Beo.WoundDocumentation.SpecificDocumentation
{
	public class PhotoDocument : IDisposable
	{
		#region Members

		private bool _IsDisposed;
		private string _Description;
		private DateTime _Date;
		private string _FileName;
		private Image _Image;

		#endregion Members

		#region Constructor

		public PhotoDocument()
		{
			_Date = DateTime.Now;
		}

		/// <summary>
		/// The passed image becomes owned by this instance and is disposed when the image is
		/// replaced or the document is disposed.
		/// </summary>
		public PhotoDocument(string description, Image image, string fileName, DateTime date)
		{
			_Date = date;
			_FileName = fileName;
			_Image = image;
			_Description = description;
		}

		#endregion Constructor

		#region  Properties

		public string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}

		[XmlIgnore]
		public Image Image
		{
			get { return _Image; }
			set
			{
				// The reference check keeps an image from being disposed when it is assigned to
				// itself.
				if (_Image != null && !ReferenceEquals(_Image, value))
					_Image.Dispose();
				_Image = value;
			}
		}

		public byte[] ImageAsBytes
		{
			get
			{
				// When there is no image, the getter returns null rather than an empty array.
				if (_Image == null)
					return null;

				using (MemoryStream ms = new MemoryStream())
				{
					_Image.Save(ms, ImageFormat.Png);

					return ms.ToArray();
				}
			}
			set
			{
				using (MemoryStream ms = new MemoryStream(value))
				using (Image loaded = Image.FromStream(ms))
				{
					// Copying into a new Bitmap detaches the image from the stream, which is
					// disposed when the using blocks end.
					Image image = new Bitmap(loaded);

					if (image != null)
						Image = image;
				}
			}
		}

		public string FileName
		{
			get { return _FileName; }
			set { _FileName = value; }
		}

		public DateTime Date
		{
			get { return _Date; }
			set { _Date = value; }
		}

		#endregion Properties

		#region IDisposable Member

		public void Dispose()
		{
			if (!_IsDisposed)
			{
				if (_Image != null)
					_Image.Dispose();

				GC.SuppressFinalize(this);

				_IsDisposed = true;
			}
		}

		~PhotoDocument()
		{
			Dispose();
		}

		#endregion IDisposable Member
	}
}
