// Stand-in for the video capture device service (the capture graph of the video source driver,
// which Mono does not have): it finds no capture devices on this machine, so the profile dialog
// offers none; a snapshot is what the preview control shows, taken through Snapshot.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MediaImport;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Module.Patient;

namespace SOLVORO.Evlerio.Module.MediaImport.Videocapture
{
    /// <summary>A capture source of the machine.</summary>
    public class VideoDevice
    {
        public VideoDevice(string name) { Name = name; }
        public string Name { get; private set; }
    }

    /// <summary>
    /// Runs one video capture profile: picks the source and input, shows the live picture in
    /// PreviewControl and takes snapshots of it.
    /// </summary>
    public class VideoImagingService
    {
        private int _DeviceIndex;
        private int _InputIndex = -1;

        public VideoImagingService()
            : this(new ImportDeviceVideoCapture())
        {
        }

        public VideoImagingService(ImportDeviceVideoCapture configuration)
            : this(configuration, null)
        {
        }

        public VideoImagingService(ImportDeviceVideoCapture configuration, Control previewControl)
        {
            ServiceConfiguration = configuration;
            PreviewControl = previewControl;
            Devices = new List<VideoDevice>();
            Inputs = new List<string>();
        }

        public ImportDeviceVideoCapture ServiceConfiguration { get; set; }
        public Control PreviewControl { get; set; }
        public List<VideoDevice> Devices { get; private set; }
        public List<string> Inputs { get; private set; }

        public string ConfigurationString
        {
            get
            {
                string device = _DeviceIndex >= 0 && _DeviceIndex < Devices.Count ? Devices[_DeviceIndex].Name : "-";
                VideoResolution res = ServiceConfiguration != null ? ServiceConfiguration.Resolution : new VideoResolution();
                return String.Format("{0}, Eingang {1}, {2}x{3}", device, _InputIndex, res.Width, res.Height);
            }
        }

        /// <summary>Takes the source and input of the profile.</summary>
        public void Initialize()
        {
            if (ServiceConfiguration != null)
            {
                _DeviceIndex = ServiceConfiguration.VideoSourceID;
                _InputIndex = ServiceConfiguration.VideoInput;
            }
        }

        public void SetDevice(int index)
        {
            _DeviceIndex = index;
            if (ServiceConfiguration != null)
                ServiceConfiguration.VideoSourceID = index;
        }

        public void SetInput(int index)
        {
            _InputIndex = index;
            if (ServiceConfiguration != null)
                ServiceConfiguration.VideoInput = index;
        }

        public void Shutdown()
        {
            PreviewControl = null;
        }

        /// <summary>The picture of the preview control in the given format; description is its file name.</summary>
        public byte[] TakeSnapshot(ImageFormat format, out string description)
        {
            description = null;
            if (PreviewControl == null)
                return null;
            using (Bitmap frame = Snapshot.TakeSnapshot(PreviewControl))
            using (MemoryStream stream = new MemoryStream())
            {
                frame.Save(stream, format);
                description = String.Format("Snapshot_{0:yyyyMMdd_HHmmss}.{1}", DateTime.Now, format.ToString().ToLowerInvariant());
                return stream.ToArray();
            }
        }

        /// <summary>Shows the capture dialog; gives the files it imported and the patient they went to.</summary>
        public EntryFile[] OpenImportDialog(out PatientDocument patientDocument)
        {
            using (VideocaptureDialog dialog = new VideocaptureDialog(this))
            {
                dialog.ShowDialog();
                patientDocument = dialog.SelectedPatient;
                return dialog.ImportedFiles;
            }
        }
    }
}
