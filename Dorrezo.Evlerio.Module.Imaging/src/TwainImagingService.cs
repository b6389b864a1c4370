#region Using Directives

using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Imaging.Dialogs;
using Dorrezo.Evlerio.Module.Imaging.Model;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Services;

#endregion Using Directives

using System.Diagnostics;

namespace Dorrezo.Evlerio.Module.Imaging
{
	/// <summary>
	/// Provides a twain imaging service
	/// </summary>
    /// <remarks>Not to be used within worker thread</remarks>
    internal class TwainImagingService : IImagingService
	{
		#region Fields
		/// <summary>
		/// The temp folder name where the scanned document will be stored
		/// </summary>
		private string _TempFolder;

		private AcquireSettings _Settings;
		#endregion Fields

		#region Methods

		/// <summary>
		/// Starts the imaging service.
		/// </summary>
		public void StartImagingService(AcquireSettings Settings)
		{
			_Settings = Settings;
			IWin32Window owner = AppRuntime.LayoutManager.ActiveChildWindow as IWin32Window;

			// Devices opens and disposes a separate Twain instance just to count the sources.
			if (Devices.Count <= 0)
			{
				MessageDialog.Show(owner as Control, SR.ErrorNoDevicesAvailable);
				return;
			}

			// The format is not given here, so it falls back to Pdf, a single
			// multi-page PDF.
			string filename = AcquireImage(owner as Form);
			if (!string.IsNullOrEmpty(filename))
			{
				//file imported
				//Insert into patient record
				IPatientRecordService prs = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientRecordService>();
				// The entry is null when the insert does not happen, and then the health record is
				// left as it is.
				PatientRecordEntry prEntry = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientManagementService>().InsertFileForPatient(new string[] { filename }, owner, prs.CurrentPatient);

				if (prEntry != null)
				{
					prs.UpdateElectronicHealthRecord(prEntry);
				}
			}

			// Runs whether or not the import succeeded, so temporary pages never outlive a scan
			// session.
			CleanTempFolder();
		}

		/// <summary>
		/// Cleans the temp folder.
		/// </summary>
		public void CleanTempFolder()
		{
			if (Directory.Exists(TempFolder))
			{
				try
				{
					// Deletes the whole folder recursively; files still held open make the delete
					// fail, which is traced and not passed on.
					Directory.Delete(TempFolder, true);
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex.Message);
				}
			}
		}
		#endregion Methods

		#region Properties

		/// <summary>
		/// Gets the temp folder.
		/// </summary>
		/// <value>The temp folder.</value>
		public string TempFolder
		{
			get
			{
				// The folder is fixed under the system temp path, so all instances share it and
				// cleaning it affects any of them.
				if (string.IsNullOrEmpty(_TempFolder))
				{
					_TempFolder = Path.Combine(Path.GetTempPath(), "ElvoDorScanTmp");
				}
				// The folder is recreated on every access, so reading the path after
				// CleanTempFolder brings it back.
				if (!Directory.Exists(_TempFolder))
				{
					Directory.CreateDirectory(_TempFolder);
				}

				return _TempFolder;
			}
		}

		/// <summary>
		/// Gets the imaging device collection.
		/// </summary>
		/// <value>The devices.</value>
		public NameValueCollection Devices
		{
			get
			{
				// The instance is disposed after the collection is built, so the collection stays
				// usable but the device does not stay open.
				using (TwainImageAcquisition ImageAcquisition = new TwainImageAcquisition())
				{
					return ImageAcquisition.Devices;
				}
			}
		}

		/// <summary>
		/// Acquires the image.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="deviceID">The selected device ID.</param>
		/// <param name="imageFormat">The acquired image format.</param>
		/// <returns>
		/// Returns a <see cref="T:System.String"></see> with the filename of the acquired image.
		/// </returns>
		public string AcquireImage(Form owner, string deviceID, AcquiredImageFormat imageFormat, AcquireSettings settings)
		{
			using (TwainImageAcquisition ImageAcquisition = new TwainImageAcquisition())
			{
				return ImageAcquisition.AcquireImage(owner, deviceID, imageFormat, TempFolder, settings);
			}
		}

		/// <summary>
		/// Acquires the image.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="deviceID">The selected device ID.</param>
		/// <param name="imageFormat">The acquired image format.</param>
		/// <returns>Returns a <see cref="T:System.String"></see> with the filename of the acquired image.</returns>
		public string AcquireImage(Form owner, string deviceID, AcquiredImageFormat imageFormat)
		{
			using (TwainImageAcquisition ImageAcquisition = new TwainImageAcquisition())
			{
				// Uses the settings stored by StartImagingService; before that call they are null.
				return ImageAcquisition.AcquireImage(owner, deviceID, imageFormat, TempFolder, _Settings);
			}
		}

		/// <summary>
		/// Acquires the image.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="imageFormat">The acquired image format.</param>
		/// <returns>
		/// Returns a <see cref="T:System.String"></see> with the filename of the acquired image.
		/// </returns>
		public string AcquireImage(Form owner, AcquiredImageFormat imageFormat)
		{
			using (AcquireImageDialog dialog = new AcquireImageDialog(owner, this, imageFormat,TempFolder, _Settings))
			{
				if (DialogResult.OK == dialog.ShowDialog(owner))
					return dialog.ImageFilename;
				return string.Empty;
			}
		}

		/// <summary>
		/// Acquires the image.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <returns>
		/// Returns a <see cref="T:System.String"></see> with the filename of the acquired image.
		/// </returns>
		public string AcquireImage(Form owner)
		{
			return AcquireImage(owner, AcquiredImageFormat.Pdf);
		}

		/// <summary>
		/// Acquires the preview image.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="deviceID">The device ID.</param>
		/// <param name="imageFormat">The image format.</param>
		/// <returns>Returns an image <see cref="String"/>.</returns>
		public string AcquirePreviewImage(Form owner, string deviceID, AcquiredImageFormat imageFormat)
		{
			using (TwainImageAcquisition ImageAcquisition = new TwainImageAcquisition())
			{
				return ImageAcquisition.AcquirePreviewImage(owner, deviceID, imageFormat, TempFolder);
			}
		}

	    /// <summary>
	    /// Initializes this service component.
	    /// </summary>
	    public void Initialize()
	    {
	    }

	    /// <summary>
	    /// Finalizes this service component.
	    /// </summary>
		/// <remarks>Called when application is terminated.</remarks>
	    public void Shutdown()
	    {
	    }

	    #endregion Methods

		#region Properties
		/// <summary>
		/// Gets the service identifier.
		/// </summary>
		/// <value></value>
		public Guid ServiceID
		{
			get
			{
				// A fixed identifier, so the service can be found again across runs.
				return new Guid("{8FF02D1A-C177-4ac8-A62F-88FC6EA65F57}");
			}
		}

		/// <summary>
		/// Gets the name of the service.
		/// </summary>
		/// <value>The name of the service.</value>
		public string Name
		{
			get
			{
				return ToString();
			}
		}

		/// <summary>
		/// Gets the service description.
		/// </summary>
		/// <value></value>
		public string Description
		{
			get
			{
				return SR.TwainImagingServiceDescription;
			}
		}
		#endregion Properties
	}
}
