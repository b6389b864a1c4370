#region Using Directives

using System;
using System.Collections.Specialized;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Imaging.Dialogs;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using VintaSoft.Twain;
using Dorrezo.Evlerio.Module.Imaging.Model;
using System.Collections.Generic;

#endregion Using Directives

namespace Dorrezo.Evlerio.Module.Imaging
{
	/// <summary>
	/// Supports the image scanning process
	/// </summary>
	/// <remarks>This class implements the IDisposable pattern.</remarks>
	internal class TwainImageAcquisition : IDisposable
	{
		#region Fields

			private bool _Disposed;
			/// <summary>
			/// The VintaSoft twain interface
			/// </summary>
			private VSTwain _Twain;
			/// <summary>
			/// The temp folder name where the scanned document will be stored
			/// </summary>
			private string _TempFolder;

			private AcquireSettings _Settings;

		#endregion Fields

		#region Constructor | Destructor

			/// <summary>
			/// Destructor
			/// </summary>
			~TwainImageAcquisition()
			{
				// Runs only when Dispose was never called, so the Twain instance is released even
				// if the caller forgets it.
				Dispose(false);
			}

		#endregion Constructor | Destructor

		#region Methods

			#region IDisposable Members

			/// <summary>
			/// Releases resources.
			/// </summary>
			/// <remarks>
			/// The invocation of the method no longer throws ObjectDisposedExceptions .
			/// Classes that inherits from the class have to override the members Dispose(bool) .
			/// </remarks>
			public void Dispose()
			{
				Dispose(true);
			}

			/// <summary>
			/// Releases resources.
			/// </summary>
			/// <param name="disposing">if set to <c>true</c> [disposing].</param>
			/// <remarks>
			/// The value of the  disposing parameter is true if the invocation of the Dispose() method was
			/// made in a deterministic manner; otherwise false .
			///
			/// The method leaves the state of the object so that it consistently throws ObjectDisposedExceptions on subsequent invocation.
			///
			/// Classes that inherits from the class may override the method to specify additional actions to release resources.
			/// In this case the specialization has to invoke the base class implementation of Dispose() at the end.
			/// </remarks>
			protected virtual void Dispose(bool disposing)
			{
				// A second call does nothing, so Dispose may be called any number of times.
				if (!_Disposed)
				{
					if (!ReferenceEquals(_Twain, null))
					{
						_Twain.Dispose();
						_Twain = null;
					}

					_Disposed = true;

					if (disposing)
					{
						// After a deterministic dispose the finalizer has nothing left to do, so
						// it is taken off the finalization queue.
						GC.SuppressFinalize(this);
					}
				}
			}

			#endregion

			#region Private methods
			/// <summary>
			/// Initializes this instance.
			/// </summary>
			private void Initialize()
			{
				// The device is configured once per instance; a later call keeps the settings read
				// on the first call.
				if (!ReferenceEquals(_Twain,null))
					return;

				_Twain = new VSTwain();
				_Twain.appProductName = "VintaSoftTwain";
				// One image per modal acquire; the page loop in AcquireImage calls AcquireModal
				// repeatedly to collect more pages.
				_Twain.maxImages = 1;
				_Twain.showUI = true;
				_Twain.modalUI = true;
				_Twain.autoCleanBuffer = true;
				_Twain.transferMode = TransferMode.TWSX_NATIVE;
				_Twain.disableAfterAcquire = true;
				_Twain.unitOfMeasure = UnitOfMeasure.TWUN_CENTIMETERS;
				// Registration has to happen before the device is started.
				_Twain.Register("Example Company", "licensing@company.example", "YOUR_VINTASOFT_REGISTRATION_KEY");

				#region Scan settings:
				// Brightness:
				if (_Settings.ScanImgBrightness > 0)
					_Twain.brightness = (float)_Settings.ScanImgBrightness;
				else
					_Twain.autoBright = true;

				// Contrast (Kontrast):
				if (_Settings.ScanImgConstrast > 0)
					_Twain.contrast = (float) _Settings.ScanImgConstrast;

				// Graustufen:
				if (_Settings.ScanImgGrayscale)
					_Twain.pixelType = PixelType.TWPT_GRAY;
				else
					_Twain.pixelType = PixelType.TWPT_RGB;
				#endregion
			}

			/// <summary>
			/// Gets the twain interface image file format.
			/// </summary>
			/// <param name="imageFormat">The <see cref="AcquiredImageFormat"/>.</param>
			/// <returns>Returns a <see cref="FileFormat"/></returns>
			/// <exception cref="ArgumentOutOfRangeException"> </exception>
			private static FileFormat GetImageFileFormat(AcquiredImageFormat imageFormat)
			{
				switch (imageFormat)
				{
					case AcquiredImageFormat.Bmp:
						return FileFormat.BMP;
					case AcquiredImageFormat.Gif:
						// The Twain transfer takes no GIF format here, so a BMP transfer is used
						// and SaveTwainImage writes the GIF itself.
						return FileFormat.BMP;
					case AcquiredImageFormat.Jpeg:
						return FileFormat.JPEG;
					case AcquiredImageFormat.Png:
						return FileFormat.PNG;
					case AcquiredImageFormat.Tiff:
						return FileFormat.TIFF;
					default:
						// Pdf is not accepted here; callers map it to TIFF before
						// asking for a transfer format.
						throw new ArgumentOutOfRangeException("imageFormat");
				}
			}

			/// <summary>
			/// Gets the temporary image format file extension.
			/// </summary>
			/// <param name="imageFormat">The <see cref="AcquiredImageFormat"/>.</param>
			/// <returns>Returns a <see cref="String"/></returns>
			/// <exception cref="ArgumentOutOfRangeException"> </exception>
			private static string GetImageFormatFileExtension(AcquiredImageFormat imageFormat)
			{
				switch (imageFormat)
				{
					case AcquiredImageFormat.Bmp:
						return ".bmp";
					case AcquiredImageFormat.Gif:
						return ".gif";
					case AcquiredImageFormat.Jpeg:
						return ".jpg";
					case AcquiredImageFormat.Png:
						return ".png";
					case AcquiredImageFormat.Tiff:
						return ".tif";
					case AcquiredImageFormat.Pdf:
						return ".pdf";
					default:
						throw new ArgumentOutOfRangeException("imageFormat");
				}
			}

			/// <summary>
			/// Saves the acquired twain interface image.
			/// </summary>
			/// <param name="filename">The filename of the image to save.</param>
			/// <param name="imageFormat">The image format.</param>
			/// <exception cref="ArgumentOutOfRangeException"> </exception>
			private void SaveTwainImage(string filename, AcquiredImageFormat imageFormat)
			{
				switch (imageFormat)
				{
					case AcquiredImageFormat.Bmp:
						_Twain.GetCurrentImage().Save(filename, ImageFormat.Bmp);
						break;
					case AcquiredImageFormat.Gif:
						_Twain.GetCurrentImage().Save(filename, ImageFormat.Gif);
						break;
					case AcquiredImageFormat.Jpeg:
						_Twain.GetCurrentImage().Save(filename, ImageFormat.Jpeg);
						break;
					case AcquiredImageFormat.Png:
						_Twain.GetCurrentImage().Save(filename, ImageFormat.Png);
						break;
					case AcquiredImageFormat.Tiff:
						_Twain.GetCurrentImage().Save(filename, ImageFormat.Tiff);
						break;
					case AcquiredImageFormat.Pdf:
						// Create truncates a file already at this path, so none of its bytes remain.
						using (var fs = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None))
						{
							//Resizes the final Pdf file to millimeter and sets the correct img resolution as image attribute
							Document document = new Document(new Rectangle(
								0,
								0,
								_Twain.GetCurrentImage().Width * 72 / _Twain.GetCurrentImage().HorizontalResolution,
								_Twain.GetCurrentImage().Height * 72 / _Twain.GetCurrentImage().VerticalResolution),
								0, 0, 0, 0);

							PdfWriter.GetInstance(document, fs);
							document.Open();

							// The image is embedded as TIFF so that the page keeps its lossless
							// pixels and its resolution.
							iTextSharp.text.Image img;
							using (MemoryStream tiff = new MemoryStream())
							{
								_Twain.GetCurrentImage().Save(tiff, System.Drawing.Imaging.ImageFormat.Tiff);
								img = iTextSharp.text.Image.GetInstance(tiff.ToArray());
							}

							img.SetAbsolutePosition(0, 0);
							img.ScaleToFit(document.PageSize.Width, document.PageSize.Height);

							document.Add(img);
							document.Close();

							document = null;
							fs.Close();

							img = null;
						}
						break;
					default:
						throw new ArgumentOutOfRangeException("imageFormat");
				}

				// Acquired images can be large, so collection is forced to release them right
				// after each save.
				GC.Collect();
			}
			#endregion
		#endregion

		#region Properties

		/// <summary>
		/// Gets twain interface available devices.
		/// </summary>
		/// <value>Returns a <see cref="NameValueCollection"/></value>
		/// <remarks>Not to be used within a worker thread.</remarks>
		public NameValueCollection Devices
		{
			get
			{
				Initialize();
				// The device has to be started before sourcesCount and the product names can be
				// read.
				_Twain.StartDevice();

				NameValueCollection result = new NameValueCollection();
				// The value is the source index as a string; AcquireImage parses it back as
				// deviceID.
				for (int i = 0; i < _Twain.sourcesCount; i++)
					result.Add(_Twain.GetSourceProductName(i), i.ToString(CultureInfo.InvariantCulture));

				return result;
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Acquires the image.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="deviceID">The device ID.</param>
		/// <param name="imageFormat">The image format.</param>
		/// <param name="tempFolder">The temp folder.</param>
		/// <param name="settings">Scan settiongs</param>
		/// <returns>Returns a <see cref="String"/></returns>
		/// <exception cref="ArgumentNullException"> </exception>
		/// <exception cref="ArgumentException"> </exception>
		/// <exception cref="ArgumentException"> </exception>
		public string AcquireImage(Form owner, string deviceID, AcquiredImageFormat imageFormat, string tempFolder, AcquireSettings settings)
		{
			_Settings = settings;

			Initialize();
			_Twain.parent = owner;
			// The device is started before the deviceID check, because that check compares against
			// sourcesCount.
			_Twain.StartDevice();

			if (string.IsNullOrEmpty(deviceID))
				throw new ArgumentNullException("deviceID");

			// check device index
			int deviceIndex = 0;
			if (!int.TryParse(deviceID, out deviceIndex))
				throw new ArgumentException(SR.ArgumentExceptionInvalidValue, "deviceID"); // "Invalid value."
			if (deviceIndex < 0 || deviceIndex >= _Twain.sourcesCount)
				throw new ArgumentException(SR.ArgumentExceptionInvalidValue, "deviceID"); // "Invalid value."

			_TempFolder = tempFolder;
			_Twain.sourceIndex = deviceIndex;
			// A PDF cannot be transferred directly, so pages arrive as TIFF and are merged into
			// the PDF afterwards.
			if (imageFormat == AcquiredImageFormat.Pdf)
				_Twain.fileFormat = GetImageFileFormat(AcquiredImageFormat.Tiff);
			else
				_Twain.fileFormat = GetImageFileFormat(imageFormat);

			string result = GetTempFileName() + GetImageFormatFileExtension(imageFormat);

			int pages = 0;
			List<string> tmpFiles = new List<string>();
			Boolean doOne = true;
			while (doOne)
			{
				// Each successful modal acquire yields one page, saved as its own TIFF; the loop
				// stops when the user cancels or the source has no more pages.
				while (_Twain.AcquireModal())
				{
					pages++;
					string filename = GetTempFileName() + GetImageFormatFileExtension(AcquiredImageFormat.Tiff);
					SaveTwainImage(filename, AcquiredImageFormat.Tiff);
					tmpFiles.Add(filename);
				}

				// Without AskMorePages only one acquire session runs; with it the user can start
				// further sessions, and the page count carries across them.
				if (_Settings.AskMorePages)
				{
					if(MessageDialog.YesNo(null, "Wollen Sie eine weitere Seite scannen?") == DialogResult.Yes)
						doOne = true;
					else
						doOne = false;
				}
				else
					doOne = false;
			}

			// With zero pages no PDF is created, and the caller gets an empty string instead of a
			// path.
			if (pages > 0)
			{
				using (var fs = new FileStream(result, FileMode.Create, FileAccess.Write, FileShare.None))
				{
					iTextSharp.text.Image img = null;
					iTextSharp.text.Document document = null;

					for (int i = 0; i < pages; i++)
					{
						using (var fi = System.IO.File.OpenRead(tmpFiles[i]))
						{
							using (var ms = new MemoryStream())
							{
								ms.SetLength(fi.Length);
								// The buffer is filled from the file stream so the file handle is
								// released before the image is used.
								fi.Read(ms.GetBuffer(), 0, (int)fi.Length);

								img = iTextSharp.text.Image.GetInstance(ms);
							}
						}

						// The first page creates the document with its own size; each later page
						// sets its own size before NewPage, so pages of mixed sizes keep their
						// dimensions.
						if (document == null)
						{
							document = new iTextSharp.text.Document(new iTextSharp.text.Rectangle(
								0,
								0,
								(float)(img.Width * 72 / img.DpiX),
								(float)(img.Height * 72 / img.DpiY)),
								0, 0, 0, 0);

							iTextSharp.text.pdf.PdfWriter.GetInstance(document, fs);
							document.Open();
						}
						else
						{
							document.SetPageSize(new iTextSharp.text.Rectangle(
								0,
								0,
								(float)(img.Width * 72 / img.DpiX),
								(float)(img.Height * 72 / img.DpiY)));
							document.NewPage();
						}
						img.SetAbsolutePosition(0, 0);
						img.ScaleToFit(document.PageSize.Width, document.PageSize.Height);
						document.Add(img);
					}
					// Close writes out the PDF and must run before the using block disposes the
					// stream.
					document.Close();

					document = null;
				}
			}

			GC.Collect();

			if (pages <= 0)
				return string.Empty;

			return result;
		}

		/// <summary>
		/// Acquires the preview image.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="deviceID">The device ID.</param>
		/// <param name="imageFormat">The image format.</param>
		/// <param name="tempFolder">The temp folder.</param>
		/// <returns>Returns a <see cref="String"/></returns>
		/// <exception cref="ArgumentNullException"> </exception>
		/// <exception cref="ArgumentException"> </exception>
		/// <exception cref="ArgumentException"> </exception>
		public string AcquirePreviewImage(Form owner, string deviceID, AcquiredImageFormat imageFormat, string tempFolder)
		{
			Initialize();
			_Twain.parent = owner;
			_Twain.StartDevice();

			if (string.IsNullOrEmpty(deviceID))
				throw new ArgumentNullException("deviceID");

			// check device index
			int deviceIndex = 0;
			if (!int.TryParse(deviceID, out deviceIndex))
				throw new ArgumentException(SR.ArgumentExceptionInvalidValue, "deviceID"); // "Invalid value."
			if (deviceIndex < 0 || deviceIndex >= _Twain.sourcesCount)
				throw new ArgumentException(SR.ArgumentExceptionInvalidValue, "deviceID"); // "Invalid value."

			_TempFolder = tempFolder;
			_Twain.sourceIndex = deviceIndex;

			if (imageFormat == AcquiredImageFormat.Pdf)
				_Twain.fileFormat = GetImageFileFormat(AcquiredImageFormat.Tiff);
			else
				_Twain.fileFormat = GetImageFileFormat(imageFormat);

			// Path.Combine treats the extension as a path segment here, unlike in AcquireImage;
			// this value is never returned.
			string result = Path.Combine(GetTempFileName(), GetImageFormatFileExtension(imageFormat));

			int pages = 0;
			List<string> tmpFiles = new List<string>();
			while (_Twain.AcquireModal())
			{
				pages++;
				string filename = GetTempFileName() + GetImageFormatFileExtension(AcquiredImageFormat.Tiff);
				SaveTwainImage(filename, AcquiredImageFormat.Tiff);
				tmpFiles.Add(filename);
			}

			GC.Collect();

			if (pages <= 0)
				return string.Empty;

			// Only the first acquired page is returned as the preview.
			return tmpFiles[0];
		}

		/// <summary>
		/// Gets the name of the temp file.
		/// </summary>
		/// <returns>Returns a <see cref="String"/></returns>
		private string GetTempFileName()
		{
			// Path.GetTempFileName creates an empty file in the system temp folder; only its
			// unique name is reused, placed inside _TempFolder.
			FileInfo file = new FileInfo(Path.GetTempFileName());
			return Path.Combine(_TempFolder, file.Name);
		}
		#endregion
	}
}
