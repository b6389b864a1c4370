/*
 * Declares device import: profile create, edit and delete over ImportDevice objects, import runs,
 * menu setup, icon lookups by string key, and surveillance start, stop, refresh and initialize
 * calls.
 */
using System.Collections.Generic;
using System.Drawing;
using Dorrezo.Evlerio.Beo.MediaImport;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services
{
  /// <summary>
  /// Represents the service for importing from external digital devices into the evlerio
  /// </summary>
  public interface IImportDeviceService : IService, ICommonService
	{
        string NewExamination_ToolTip { get; }
        List<ImportDevice> ImportDevices { get; }
        Dictionary<string, Bitmap> Icons16x16 { get; }
        Dictionary<string, Bitmap> Icons32x32 { get; }

        void AddMenuEntries();
        bool DeleteDeviceProfile(ImportDevice importDevice);
        bool EditDeviceProfile(ImportDevice importDevice);
        void ExecuteDeviceImport(ImportDevice importDevice);
        /// <summary>
        /// Adds an isManual flag that the shorter overload cannot pass.
        /// </summary>
        void ExecuteDeviceImport(ImportDevice importDevice, bool isManual);
        ImportDevice GetDeviceByName(string name);
        /// <summary>
        /// Returns a bool, unlike the void start, stop and refresh calls.
        /// </summary>
        bool InitializeImportSurveillance();
        ImportDevice NewDeviceProfile();
        void RefreshSurveillance();
        void StartImportSurveillance();
        void StopImportSurveillance();
    }

}
