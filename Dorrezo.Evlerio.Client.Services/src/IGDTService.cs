using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;


namespace Dorrezo.Evlerio.Client.Services
{
  using System;
  using System.Drawing;
  using Dorrezo.Evlerio.Beo;
  using Dorrezo.Evlerio.Client.UI;
  using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
  using Dorrezo.Common.Services;
  using Dorrezo.Communication;

  /// <summary>
  /// Interface specification for the GDT Service
  /// </summary>
  public interface IGDTService : IService
  {
    /// <summary>
    /// Gets a List of all GDTDevices configuired
    /// </summary>
    List<GdtDevice> GDTDevices { get; }

    /// <summary>
    /// Gets a List of active GDTDevices configuired
    /// </summary>
    List<GdtDevice> ActiveGDTDevices { get; }

    /// <summary>
    /// Gets a List of all menu entries for starting an new examination with one of the GDT Devices configured
    /// </summary>
    List<UIButton> NewExaminations { get; }

    /// <summary>
    /// Gets a List of all menu entries for showing an examination with one of the GDT Devices configured
    /// </summary>
    List<UIButton> ShowExaminations { get; }

    /// <summary>
    /// Gets a List of all 16x16 Icons configured for the GDT Devices
    /// </summary>
    Dictionary<string, Bitmap> Icons16x16 { get; }

    /// <summary>
    /// Gets a List of all 32x32 Icons configured for the GDT Devices
    /// </summary>
    Dictionary<string, Bitmap> Icons32x32 { get; }

    /// <summary>
    /// Gets a description to the new Examination KeyboardShortcuts
    /// </summary>
    string NewExamination_ToolTip { get; }

    /// <summary>
    /// Gets a description to the Show Examination KeyboardShortcuts
    /// </summary>
    string ShowExamination_ToolTip { get; }

    /// <summary>
    /// This method add the configured GDTevices to the respective UI Controls
    /// </summary>
    void AddMenuEntries();

    /// <summary>
    /// Get the GdtDevice by it's Name
    /// </summary>
    /// <param name="name">Name of the GDT Device</param>
    /// <returns>The GdtDevice instance</returns>
    GdtDevice GetDeviceByName(string name);

    /// <summary>
    /// Depeding of the device configured this method shows a dialog where the user could choose an examination type
    /// </summary>
    /// <param name="device">The Device instance</param>
    /// <param name="preselectExaminationType">The examination Type</param>
    /// <returns>The choosen examination type</returns>
    string GetExaminationType(GdtDevice device, string preselectExaminationType);

    /// <summary>
    /// This method initialize GDT surveillance.
    /// </summary>
    /// <returns>Initialisation successful</returns>
    bool InitializeGDTSurveillance();

    /// <summary>
    /// This method refresh surveillance.
    /// </summary>
    void RefreshSurveillance();

    /// <summary>
    /// This method calls the surveillance to start.
    /// </summary>
    void StartGdtSurveillance();

    /// <summary>
    /// The method calls the surveillance to stop.
    /// </summary>
    void StopGdtSurveillance();

    /// <summary>
    /// Handling of new examination
    /// </summary>
    /// <param name="packageType">Type of the package.</param>
    /// <param name="device">The device.</param>
    /// <param name="patient">The patient.</param>
    /// <param name="examinationType">Type of the examination.</param>
    /// <param name="requestDate">The request date.</param>
    void ExportGdtRequest(PackageDataType packageType, GdtDevice device, Patient patient, string examinationType, DateTime requestDate);

    /// <summary>
    /// Write to GDT Device configuration the KeyboardShortcut for NEW Examination with his short name.
    /// </summary>
    /// <param name="deviceShort">the short name</param>
    void Set_NewExaminationDefaultButton(string deviceShort);

    /// <summary>
    /// Write to GDT Device configuration the KeyboardShortcut for SHOW Examination with his short name.
    /// </summary>
    /// <param name="deviceShort">the short name</param>
    void Set_ShowExaminationDefaultButton(string deviceShort);
  }
}
