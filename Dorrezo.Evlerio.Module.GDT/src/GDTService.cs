/*
 * Connects the client to GDT devices that exchange data through files. Initialize calls
 * InitializeGDTSurveillance, which fills _List and _ListActiveDevs through LoadGdtDevices, and
 * then StartGdtSurveillance, which handles waiting files before starting the file watchers.
 * Watcher events and that startup scan both end in HandleFile, which parses a file and dispatches
 * on its package type: Handle6300 answers by exporting a request for the matched patient, and
 * Handle6310 stores the result as a patient record entry. AddMenuEntries builds ribbon menus for
 * the devices allowed on this workstation. RefreshSurveillance repeats the stop, load, menu and
 * start steps after the configuration changes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Gdt;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.DataExchange.Xdt.Gdt;
using Dorrezo.Evlerio.Module.GDT.Converter;
using Dorrezo.Evlerio.Module.GDT.Dialogs;
using Dorrezo.Evlerio.Module.GDT.Reader;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using IPatientManagementService = Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService;

namespace Dorrezo.Evlerio.Module.GDT
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// All state lives in instance fields, so watchers, menu buttons and icons belong to one
    /// service instance. The members that read _List expect InitializeGDTSurveillance or
    /// LoadGdtDevices to have run first, because _List starts out null.
    /// </summary>
    internal class GDTService : Client.Services.IGDTService
    {
        #region members

        /// <summary>
        /// True only after Initialize has loaded the devices without an exception.
        /// RefreshSurveillance and StartGdtSurveillance do nothing while it is false,
        /// GetDeviceByName returns null, and Shutdown resets it.
        /// </summary>
        private bool _IsInitialized;
        /// <summary>
        /// Holds one watcher per device that communicates by file and has type Gerät, whether or
        /// not the workstation may use it. LoadGdtDevices rebuilds it, and the event handlers
        /// search it to find which device raised an event.
        /// </summary>
        private System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Gdt.GdtFileWatcher> _List;
        /// <summary>
        /// Devices whose short name is on the workstation's allowed list. LoadGdtDevices fills it
        /// regardless of communication type, and ActiveGDTDevices returns it as is.
        /// </summary>
        private System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Phr.GdtDevice> _ListActiveDevs;
        /// <summary>
        /// Buttons that AddMenuEntries adds to the new-examination menu, each carrying its
        /// GdtDevice in Value. Set_DefaultButton searches them by device short name.
        /// </summary>
        private System.Collections.Generic.List<Dorrezo.Evlerio.Client.UI.UIButton> _NewExaminations;
        private System.Collections.Generic.List<Dorrezo.Evlerio.Client.UI.UIButton> _ShowExaminations;
        /// <summary>
        /// Icon caches keyed by icon name. They are built on the first access to Icons16x16 or
        /// Icons32x32 and kept for the life of the service.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, System.Drawing.Bitmap> _Icons16x16;
        private System.Collections.Generic.Dictionary<string, System.Drawing.Bitmap> _Icons32x32;

        // get reference to the ui service
        private Dorrezo.Evlerio.Client.Services.IUIService _UIService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Client.Services.IUIService>();

        // get reference to the phr service
        private Dorrezo.Evlerio.Client.Services.IPatientRecordService _PhrService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Client.Services.IPatientRecordService>();


        #endregion

        #region IGdtService Member

        public bool IsInitialized
        {
            get { return _IsInitialized; }
        }

        /// <summary>
        /// Get all gdt devices regardless of their status
        /// </summary>
        public List<GdtDevice> GDTDevices
        {
            get
            {
                // Builds a new list from the watchers in _List on every access and skips watchers
                // without a device, so a caller may change the result without touching _List.
                // Devices that have no watcher are not included.
                var ret = new List<GdtDevice>();
                foreach (var watcher in _List)
                {
                    if (watcher.GdtDevice != null)
                    {
                        ret.Add(watcher.GdtDevice);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// get GDT devices that are assigned to the current workstation
        /// </summary>
        public List<GdtDevice> ActiveGDTDevices
        {
            // Returns the stored list itself, not a copy. LoadGdtDevices clears and refills it in
            // place, so a reference taken earlier sees the new content.
            get { return _ListActiveDevs; }
        }

        public List<GdtDevice> ValidGDTDevices
        {
            get
            {
                // A device counts as valid when its incoming folder, file name and extension are
                // all set and the incoming folder exists right now. The folder test hits the file
                // system on every access, and AddMenuEntries reads this property three times, each
                // time checking again.
                var ret = new List<GdtDevice>();

                foreach (var watcher in _List)
                {
                    if (watcher.GdtDevice != null && !string.IsNullOrEmpty(watcher.GdtDevice.Device2Evlerio) && !string.IsNullOrEmpty(watcher.GdtDevice.FileNameIn) && !string.IsNullOrEmpty(watcher.GdtDevice.ExtensionIn))
                    {
                        if (Directory.Exists(watcher.GdtDevice.Device2Evlerio))
                        {
                            ret.Add(watcher.GdtDevice);
                        }
                    }
                }

                return ret;
            }
        }

        public List<GdtFileWatcher> ValidGDTFileWatcher
        {
            get
            {
                // Uses the same settings check as ValidGDTDevices but first tries to create a
                // missing incoming folder, so reading this property can create folders on disk. A
                // failed creation is ignored, and that watcher is simply left out.
                var ret = new List<GdtFileWatcher>();

                foreach (var watcher in _List)
                {
                    if (watcher.GdtDevice != null && !string.IsNullOrEmpty(watcher.GdtDevice.Device2Evlerio) && !string.IsNullOrEmpty(watcher.GdtDevice.FileNameIn) && !string.IsNullOrEmpty(watcher.GdtDevice.ExtensionIn))
                    {
                        if (!Directory.Exists(watcher.GdtDevice.Device2Evlerio))
                        {
                            try
                            {
                                Directory.CreateDirectory(watcher.GdtDevice.Device2Evlerio);
                            }
                            catch (Exception)
                            {

                            }
                        }

                        // Checked again because the creation above may have failed without any
                        // message.
                        if (Directory.Exists(watcher.GdtDevice.Device2Evlerio))
                        {
                            ret.Add(watcher);
                        }
                    }
                }

                return ret;
            }
        }

        public List<UIButton> NewExaminations
        {
            get
            {
                // Created lazily so the list exists before AddMenuEntries runs, which lets
                // Set_DefaultButton search it without a null check.
                if (_NewExaminations == null)
                {
                    _NewExaminations = new List<UIButton>();
                }
                return _NewExaminations;
            }
        }

        public List<UIButton> ShowExaminations
        {
            get
            {
                if (_ShowExaminations == null)
                {
                    _ShowExaminations = new List<UIButton>();
                }
                return _ShowExaminations;
            }
        }

        public System.Collections.Generic.Dictionary<string, System.Drawing.Bitmap> Icons16x16
        {
            get
            {
                if (_Icons16x16 == null)
                {
                    // Maps each name a device may give in IconName to a bitmap. In AddMenuEntries,
                    // names missing from this map fall back to GDTDefault.
                    _Icons16x16 = new System.Collections.Generic.Dictionary<string, System.Drawing.Bitmap>();

                    _Icons16x16.Add("GDTDefault", Dorrezo.Evlerio.Module.GDT.SR.GDT_Geräte_16);
                    _Icons16x16.Add("GDTboso", Dorrezo.Evlerio.Module.GDT.SR.GDT_T_boso_16x16);
                    _Icons16x16.Add("GDTcusto", Dorrezo.Evlerio.Module.GDT.SR.GDT_T_custo_16x16);
                    _Icons16x16.Add("GDTcustomon1", Dorrezo.Evlerio.Module.GDT.SR.GDT_T_customonitor1_16x16);
                    _Icons16x16.Add("GDTcustomon2", Dorrezo.Evlerio.Module.GDT.SR.GDT_T_customonitor2_16x16);
                    _Icons16x16.Add("GDTdoctor1", Dorrezo.Evlerio.Module.GDT.SR.GDT_T_doctor1_16x16);
                    _Icons16x16.Add("GDTdoctor2", Dorrezo.Evlerio.Module.GDT.SR.GDT_T_doctor2_16x16);
                    _Icons16x16.Add("GDTheart", Dorrezo.Evlerio.Module.GDT.SR.GDT_T_heart_16x16);
                    _Icons16x16.Add("GDTspectro1", Dorrezo.Evlerio.Module.GDT.SR.GDT_T_spectro1_16x16);
                    _Icons16x16.Add("GDTspectro2", Dorrezo.Evlerio.Module.GDT.SR.GDT_T_spectro2_16x16);

                    // Adds 26 variants, GDTspectro2A to GDTspectro2Z (char codes 65 to 90), by
                    // stamping each letter onto the GDTspectro2 image through GetIcon at font size
                    // 9. Dictionary.Add throws on a repeated key, so every name added here must
                    // stay unique.
                    for (int i = 65; i < 91; i++)
                    {
                        _Icons16x16.Add("GDTspectro2" + ((char)i).ToString(), GetIcon(SR.GDT_T_spectro2_16x16, ((char)i).ToString() ?? "", 9));
                    }
                }

                return _Icons16x16;
            }
        }

        public System.Collections.Generic.Dictionary<string, System.Drawing.Bitmap> Icons32x32
        {
            get
            {
                if (_Icons32x32 == null)
                {
                    _Icons32x32 = new System.Collections.Generic.Dictionary<string, System.Drawing.Bitmap>();

                    _Icons32x32.Add("GDTDefault", Dorrezo.Evlerio.Module.GDT.SR.GDT_Geräte_32);
                    _Icons32x32.Add("GDTboso", Dorrezo.Evlerio.Module.GDT.SR.GDT_T_boso_32x32);
                    _Icons32x32.Add("GDTcusto", Dorrezo.Evlerio.Module.GDT.SR.GDT_T_custo_32x32);
                    _Icons32x32.Add("GDTcustomon1", Dorrezo.Evlerio.Module.GDT.SR.GDT_T_customonitor1_32x32);
                    _Icons32x32.Add("GDTcustomon2", Dorrezo.Evlerio.Module.GDT.SR.GDT_T_customonitor2_32x32);
                    _Icons32x32.Add("GDTdoctor1", Dorrezo.Evlerio.Module.GDT.SR.GDT_T_doctor1_32x32);
                    _Icons32x32.Add("GDTdoctor2", Dorrezo.Evlerio.Module.GDT.SR.GDT_T_doctor2_32x32);
                    _Icons32x32.Add("GDTheart", Dorrezo.Evlerio.Module.GDT.SR.GDT_T_heart_32x32);
                    _Icons32x32.Add("GDTspectro1", Dorrezo.Evlerio.Module.GDT.SR.GDT_T_spectro1_32x32);
                    _Icons32x32.Add("GDTspectro2", Dorrezo.Evlerio.Module.GDT.SR.GDT_T_spectro2_32x32);

                    for (int i = 65; i < 91; i++)
                    {
                        // Adds the same letters as the 16x16 set, drawn at font size 15 on the
                        // larger base image.
                        _Icons32x32.Add("GDTspectro2" + ((char)i).ToString(), GetIcon(SR.GDT_T_spectro2_32x32, ((char)i).ToString() ?? "", 15));
                    }
                }

                return _Icons32x32;
            }
        }

        /// <summary>
        /// Returns a copy of the given bitmap with the text drawn centred on it. The source bitmap
        /// is not drawn on, because all drawing goes to the new Bitmap(icon) copy. The measured
        /// text size is clamped to the icon size, so the horizontal offset cannot go negative: for
        /// a 16-pixel-wide icon and text measured 10 wide, PosX is (16 - 10) / 2 = 3.
        /// </summary>
        private static System.Drawing.Bitmap GetIcon(System.Drawing.Bitmap icon, string text, int fontsize)
        {
            System.Drawing.Bitmap retIcon = new System.Drawing.Bitmap(icon);

            System.Drawing.Font font = new System.Drawing.Font("Calibri", fontsize, System.Drawing.FontStyle.Bold);
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(retIcon);
            // high speed, low quality
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;

            System.Drawing.SizeF size = graphics.MeasureString(text, font);
            // Convert.ToInt32 rounds the measured float size to the nearest whole pixel before the
            // clamp.
            int width = System.Convert.ToInt32(size.Width);
            if (width > icon.Width)
            {
                width = icon.Width;
            }
            int height = System.Convert.ToInt32(size.Height);
            if (height > icon.Height)
            {
                height = icon.Height;
            }

            int PosX = (icon.Width - width) / 2;
            // The extra minus one places the text one pixel above exact centring. With a
            // 16-pixel-high icon and text 14 high, PosY is (16 - 14) / 2 - 1 = 0.
            int PosY = ((icon.Height - height) / 2) - 1;

            // Two dark gray copies, shifted one pixel up-left and one pixel down-right, are drawn
            // before the red text, so the red letters end up with a gray edge.
            graphics.DrawString(text, font, System.Drawing.Brushes.DarkGray, PosX - 1, PosY - 1);
            graphics.DrawString(text, font, System.Drawing.Brushes.DarkGray, PosX + 1, PosY + 1);
            graphics.DrawString(text, font, System.Drawing.Brushes.Red, PosX, PosY);

            // The font and graphics object are released here, while retIcon goes back to the
            // caller, which keeps it in the icon cache.
            font.Dispose();
            graphics.Dispose();

            return retIcon;
        }

        public string NewExamination_ToolTip
        {
            get { return Dorrezo.Evlerio.Module.GDT.SR.RibbonGDT_ToolTip_NewExam; }
        }

        public string ShowExamination_ToolTip
        {
            get { return Dorrezo.Evlerio.Module.GDT.SR.RibbonGDT_ToolTip_ShowExam; }
        }

        /// <summary>
        /// Rebuilds both GDT ribbon menus from scratch. The group is hidden first and shown only
        /// when at least one device is valid and the workstation has at least one allowed shortcut,
        /// so a call with no usable devices leaves it hidden. A device gets buttons only when it is
        /// valid, listed for this workstation and has its outgoing folder, file name and extension
        /// set. The button of the workstation's default device becomes the split-button command.
        /// </summary>
        public void AddMenuEntries()
        {
            Client.Services.IUIService uiService = Client.Services.ServiceManager.GetService<Client.Services.IUIService>();

            UIGroup gdtGroup = uiService.GetGroup("ribbon.patient.gdt", "ribbon.patient");
            gdtGroup.Visible = false;

            // get all device that are currently valid and active
            if (ValidGDTDevices.Count > 0)
            {
                string defaultshortcut = string.Empty;
                // Returns early, leaving the group hidden, when the workstation has no allowed
                // devices, even if valid devices exist.
                var activeDevices = GetAllowedDeviceShortcutsForWorkstation(out defaultshortcut);
                if (activeDevices.Count == 0)
                {
                    return;
                }

                gdtGroup.Visible = true;

                UIButton defaultnewbu = null;

                UIPopupMenu newMenu = uiService.GetMenu("ribbon.patient.gdt.newexamination", "ribbon.patient.gdt");
                if (newMenu != null)
                {
                    newMenu.Visible = true;
                    newMenu.Enabled = true;
                    // The menu items and the button list that Set_DefaultButton uses are cleared
                    // together so they stay in step.
                    newMenu.ClearList();
                    NewExaminations.Clear();

                    ApplicationCommand newcommand = uiService["patient.gdt.newexamination"];

                    foreach (var dev in ValidGDTDevices)
                    {
                        // activeDevices.Contains compares case-sensitively, while the default
                        // match below ignores case. A shortcut in the workstation list must
                        // therefore be spelled exactly like the device's DeviceShort to get a
                        // button at all.
                        if (activeDevices.Contains(dev.DeviceShort) && !string.IsNullOrEmpty(dev.Evlerio2Device) && !string.IsNullOrEmpty(dev.FileNameOut) && !string.IsNullOrEmpty(dev.ExtensionOut))
                        {
                            // The item key is a resource prefix plus DeviceShort, and the caption
                            // is DeviceShort itself. The tooltip resource serves as a format
                            // string with the short name as its argument.
                            UIButton newdev = newMenu.AddItem(SR.RibbonGDT_Key_NewExam + dev.DeviceShort, dev.DeviceShort, newcommand);
                            newdev.DefaultTooltip = string.Format(SR.RibbonGDT_ToolTip_NewExam, dev.DeviceShort);
                            // The device's own icon is used only when both caches hold its name,
                            // so the small and large images always come from the same name.
                            // Otherwise both fall back to GDTDefault.
                            if (dev.IconName.Length > 0 && Icons16x16 != null && Icons16x16.ContainsKey(dev.IconName) && Icons32x32 != null && Icons32x32.ContainsKey(dev.IconName))
                            {
                                newdev.SmallImage = Icons16x16[dev.IconName];
                                newdev.LargeImage = Icons32x32[dev.IconName];
                            }
                            else
                            {
                                newdev.SmallImage = Icons16x16["GDTDefault"];
                                newdev.LargeImage = Icons32x32["GDTDefault"];
                            }

                            // Storing the device in Value lets Set_DefaultButton map a button back
                            // to its GdtDevice.
                            newdev.Value = dev;
                            NewExaminations.Add(newdev);

                            // is the device the default device
                            if (defaultshortcut.Length > 0 && dev.DeviceShort.Equals(defaultshortcut, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // If several buttons match the default shortcut, the last one
                                // found becomes the default.
                                defaultnewbu = newdev;
                            }
                        }
                    }

                    // Without a matching default, SetSplitButtonCommand is not called and the
                    // split button keeps its previous command.
                    if (defaultnewbu != null)
                    {
                        uiService.SetSplitButtonCommand(newMenu.Key, defaultnewbu);
                    }
                    // Copies the menu's current Value into its default settings, after any
                    // split-button change above.
                    newMenu.DefaultSettings.Value = newMenu.Value;
                }

                UIPopupMenu showMenu = uiService.GetMenu("ribbon.patient.gdt.showexamination", "ribbon.patient.gdt");
                if (showMenu != null)
                {
                    showMenu.Visible = true;
                    showMenu.Enabled = true;
                    showMenu.ClearList();
                    ShowExaminations.Clear();

                    ApplicationCommand newcommand = uiService["patient.gdt.showexamination"];
                    // Reset so that a default found for the new-examination menu is not used here;
                    // this menu needs a button from its own list.
                    defaultnewbu = null;
                    // create menu entries for all active devices
                    foreach (var dev in ValidGDTDevices)
                    {
                        // The same conditions as in the new-examination loop decide which devices
                        // get a show button.
                        if (activeDevices.Contains(dev.DeviceShort) && !string.IsNullOrEmpty(dev.Evlerio2Device) && !string.IsNullOrEmpty(dev.FileNameOut) && !string.IsNullOrEmpty(dev.ExtensionOut))
                        {
                            UIButton newdev = showMenu.AddItem(SR.RibbonGDT_Key_ShowExam + dev.DeviceShort, dev.DeviceShort, newcommand);
                            newdev.DefaultTooltip = string.Format(SR.RibbonGDT_ToolTip_ShowExam, dev.DeviceShort);
                            if (dev.IconName.Length > 0 && Icons16x16 != null && Icons16x16.ContainsKey(dev.IconName) && Icons32x32 != null && Icons32x32.ContainsKey(dev.IconName))
                            {
                                newdev.SmallImage = Icons16x16[dev.IconName];
                                newdev.LargeImage = Icons32x32[dev.IconName];
                            }
                            else
                            {
                                newdev.SmallImage = Icons16x16["GDTDefault"];
                                newdev.LargeImage = Icons32x32["GDTDefault"];
                            }

                            newdev.Value = dev;
                            ShowExaminations.Add(newdev);

                            // is the device the default device
                            if (defaultshortcut.Length > 0 && dev.DeviceShort.Equals(defaultshortcut, StringComparison.InvariantCultureIgnoreCase))
                            {
                                defaultnewbu = newdev;
                            }
                        }
                    }

                    if (defaultnewbu != null)
                    {
                        uiService.SetSplitButtonCommand(showMenu.Key, defaultnewbu);
                    }
                    showMenu.DefaultSettings.Value = showMenu.Value;
                }
            }
        }

        /// <summary>
        /// Writes a GDT request file for the given device and patient
        /// </summary>
        /// <param name="packageType">GDT package type</param>
        /// <param name="device">GDT device</param>
        /// <param name="patient">patient</param>
        public void ExportGdtRequest(PackageDataType packageType, GdtDevice device, Patient patient)
        {
            // Passes an empty examination type and today's date. For
            // ExaminationRequestWithExaminationType, an empty type lets the full overload ask the
            // user when the device has several types.
            ExportGdtRequest(packageType, device, patient, string.Empty, DateTime.Today);
        }

        public void ExportGdtRequest(PackageDataType packageType, GdtDevice device, Patient patient, string examinationType)
        {
            ExportGdtRequest(packageType, device, patient, examinationType, DateTime.Today);
        }

        /// <summary>
        /// Writes one request file into the device's outgoing folder, named FileNameOut plus the
        /// extension, after archiving any file of that name, and then starts the device program if
        /// ProgramCall is set. Nothing happens for UNDEFINED. A null device is rejected by
        /// Guard.ArgumentNotNull before the try block; any later exception is traced and shown in
        /// an error dialog instead of being thrown.
        /// </summary>
        public void ExportGdtRequest(PackageDataType packageType, GdtDevice device, Patient patient, string examinationType, DateTime requestDate)
        {
            Guard.ArgumentNotNull(device, "Device is missing");
            if (packageType != PackageDataType.UNDEFINED)
            {
                try
                {
                    // unterstützt das modul mehrere untersuchungsparameter und muß deshalb der benutzer auswählen welcher aufgerufen werden soll
                    if (packageType.Equals(PackageDataType.ExaminationRequestWithExaminationType) && string.IsNullOrEmpty(examinationType) && device.ExaminationType.Length > 0)
                    {
                        // GetExaminationType returns null when the user cancels the selection
                        // dialog, and the null check below then skips the export entirely.
                        examinationType = GetExaminationType(device, string.Empty);
                    }

                    // if no examination type was selected, the request is not exported
                    if (examinationType != null)
                    {
                        // an extension of "*" means the file counter is used as extension
                        bool SaveFileCounter = false;
                        var ext = device.ExtensionOut;
                        if (ext.Equals("*"))
                        {
                            // Worked example: a counter of 41 becomes 42 and the file ends in
                            // .042; a counter of 999 wraps to 0 and then becomes 1, giving .001,
                            // so the extension never exceeds 999.
                            if (device.FileCounter >= 999)
                            {
                                device.FileCounter = 0;
                            }

                            device.FileCounter += 1;

                            // the counter runs from 001 to 999 and is padded with leading zeros
                            ext = device.FileCounter.ToString("000");
                            SaveFileCounter = true;
                        }

                        var parser = new GdtDataParser(patient, packageType, device, Guid.NewGuid(), examinationType, requestDate);

                        // The outgoing folder is created on demand. If that fails, the exception
                        // reaches the catch below, so no file is written and the incremented
                        // counter is not persisted.
                        if (!Directory.Exists(device.Evlerio2Device))
                        {
                            Directory.CreateDirectory(device.Evlerio2Device);
                        }

                        // move an existing file with the same name to the archive
                        if (File.Exists(Path.Combine(device.Evlerio2Device, device.FileNameOut + "." + ext)))
                        {
                            // The previous request is moved away rather than overwritten.
                            // MoveToArchive's result is ignored, so the export goes ahead even if
                            // both of its moves fail.
                            MoveToArchive(device.Evlerio2Device, Path.Combine(device.Evlerio2Device, device.FileNameOut + "." + ext));
                        }

                        // The file is written with the encoding returned by the device's
                        // GetEncoding.
                        new Export().ExportDataGdt(parser, Path.Combine(device.Evlerio2Device, device.FileNameOut + "." + ext), device.GetEncoding);

                        // persist the incremented file counter
                        if (SaveFileCounter)
                        {
                            // The counter is saved only after the file has been written, so a
                            // failed export leaves the stored counter unchanged.
                            using (IPhrService phrService = Common.Services.ServiceManager.GetService<IPhrService>())
                            {
                                phrService.SaveGdtDevice(device);
                            }
                        }

                        // The program starts only after the file is written and the counter saved.
                        // StartParams are passed as arguments only when set, and a failure to
                        // start the program is ignored without a message.
                        if (!string.IsNullOrEmpty(device.ProgramCall))
                        {
                            ProcessStartInfo startInfo = null;
                            if (!string.IsNullOrEmpty(device.StartParams))
                            {
                                startInfo = new ProcessStartInfo(device.ProgramCall, device.StartParams);
                            }
                            else
                            {
                                startInfo = new ProcessStartInfo(device.ProgramCall);
                            }

                            if (startInfo != null)
                            {
                                try
                                {
                                    Process.Start(startInfo);
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Errors are reported to the trace and to the user but not rethrown, so
                    // callers such as Handle6300 cannot tell that the export failed.
                    Trace.TraceError("***Error: GDTService: Fehler beim Schreiben der GDT-Anforderung: {0}***", ex.Message);
                    MessageDialog.ShowError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Looks the name up only among devices that have a watcher, comparing DeviceShort
        /// case-sensitively. Returns null before initialization or when nothing matches; GDTDevices
        /// builds a fresh list on each of its three reads here.
        /// </summary>
        public GdtDevice GetDeviceByName(string name)
        {
            GdtDevice ret = null;

            if (IsInitialized && GDTDevices != null && GDTDevices.Count > 0)
            {
                ret = GDTDevices.Find(p => p.DeviceShort.Equals(name));
            }

            return ret;
        }

        /// <summary>
        /// Returns the examination type to send: an empty string when the device is null or has no
        /// types configured, the part before " - " when there is a single entry, and the dialog's
        /// choice when there are several. It returns null when the user cancels or picks nothing.
        /// For example, "A - First" alone yields "A".
        /// </summary>
        public string GetExaminationType(GdtDevice device, string preselectExaminationType)
        {
            string ret = string.Empty;

            // sind für das device verschiedene untersuchungsanlässe hinterlegt muß ein auswahldialog angezeigt werden
            if (device != null && device.ExaminationType.Length > 0)
            {
                System.Collections.Generic.SortedList<string, string> list = new System.Collections.Generic.SortedList<string, string>();
                // Entries are separated by semicolons and empty parts are dropped, so "A;;B;"
                // gives two entries. SortedList.Add throws ArgumentException on a duplicate key,
                // so a type listed twice makes this method throw.
                var exams = device.ExaminationType.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var exam in exams)
                {
                    list.Add(exam, exam);
                }

                if (list.Count > 1)
                {
                    // The dialog receives the entries in SortedList order together with the
                    // caller's preselection. Its result is returned unchanged, without splitting
                    // at " - ".
                    ExaminationTypeSelectionDialog lannetor = new ExaminationTypeSelectionDialog(new List<string>(list.Values), preselectExaminationType);

                    if (lannetor.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(lannetor.SelectedExaminationType))

                    {
                        ret = lannetor.SelectedExaminationType;
                    }
                    else
                    {
                        ret = null;
                    }
                }
                else if (list.Count == 1)
                {
                    // exams[0] is the only non-empty entry here, because list.Count is 1. An entry
                    // without " - " is returned whole.
                    ret = exams[0].Split(new string[] { " - " }, StringSplitOptions.RemoveEmptyEntries)[0];
                }
            }

            return ret;
        }

        /// <summary>
        /// Replaces _List with a new empty list and loads the devices. Any exception from loading
        /// is swallowed and reported only as false, which Initialize stores in _IsInitialized.
        /// </summary>
        public bool InitializeGDTSurveillance()
        {
            bool ret = false;

            try
            {
                _List = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Gdt.GdtFileWatcher>();

                LoadGdtDevices();

                ret = true;
            }
            catch (Exception)
            {

            }

            return ret;
        }

        /// <summary>
        /// Moves a file into the Archiv subfolder of path under a name stamped with its creation
        /// time, so "req.001" becomes "req_" plus a yyyyMMdd_HHmmssfff stamp plus ".001". If that
        /// move fails, for example because the target name already exists, the file is renamed in
        /// place under the same stamped name. Returns false when the file does not exist or both
        /// moves fail; a failure to create Archiv is not caught and reaches the caller.
        /// </summary>
        public bool MoveToArchive(string path, string file)
        {
            bool ret = false;

            if (File.Exists(file))
            {
                string archive = Path.Combine(path, "Archiv");

                if (!Directory.Exists(archive))
                {
                    Directory.CreateDirectory(archive);
                }

                FileInfo fi = new FileInfo(file);
                try
                {
                    fi.MoveTo(Path.Combine(archive, fi.Name.Replace(fi.Extension, string.Empty) + "_" + fi.CreationTime.ToString("yyyyMMdd_HHmmssfff") + fi.Extension));
                    ret = true;
                }
                catch
                {
                    try
                    {
                        fi.MoveTo(Path.Combine(path, fi.Name.Replace(fi.Extension, string.Empty) + "_" + fi.CreationTime.ToString("yyyyMMdd_HHmmssfff") + fi.Extension));
                        ret = true;
                    }
                    catch
                    {
                        ret = false;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Order matters: watchers are stopped before LoadGdtDevices clears _List, because the old
        /// watchers cannot be reached after the clear. The menus are rebuilt from the new list
        /// before the new watchers start.
        /// </summary>
        public void RefreshSurveillance()
        {
            // remove all existing handler
            StopGdtSurveillance();

            if (_IsInitialized)
            {
                // load current gdt devices
                LoadGdtDevices();

                // add menu entries if gdt devices are valid
                AddMenuEntries();

                // add handler for current gdt devices
                StartGdtSurveillance();
            }
        }

        /// <summary>
        /// Unlike the show variant, this passes deviceShort on without an empty check. An empty or
        /// unknown name finds no button and changes nothing.
        /// </summary>
        public void Set_NewExaminationDefaultButton(string deviceShort)
        {
            Set_DefaultButton("ribbon.patient.gdt.newexamination", deviceShort);
        }

        public void Set_ShowExaminationDefaultButton(string deviceShort)
        {
            if (!string.IsNullOrEmpty(deviceShort))
            {
                Set_DefaultButton("ribbon.patient.gdt.showexamination", deviceShort);
            }
        }

        /// <summary>
        /// Before starting each watcher, handles files that are already waiting in the incoming
        /// folder, so results written while nothing was watching are still imported. Only watchers
        /// of valid devices whose short name is on the workstation list are used. Nothing happens
        /// when _IsInitialized is false or the workstation list is empty.
        /// </summary>
        public void StartGdtSurveillance()
        {
            var watcher = ValidGDTFileWatcher;

            if (watcher != null && watcher.Count > 0 && _IsInitialized)
            {
                // get device short string allowed for current workstation and default device
                string defaultshortcut = string.Empty;
                var activeDevices = GetAllowedDeviceShortcutsForWorkstation(out defaultshortcut);
                if (activeDevices.Count > 0)
                {
                    // bind all file system watchers to active gdt purpose devices
                    foreach (var gfw in watcher)
                    {
                        if (gfw.GdtDevice != null && !string.IsNullOrEmpty(gfw.GdtDevice.DeviceShort) && activeDevices.Contains(gfw.GdtDevice.DeviceShort))
                        {
                            if (!Directory.Exists(gfw.GdtDevice.Device2Evlerio))
                            {
                                Directory.CreateDirectory(gfw.GdtDevice.Device2Evlerio);
                            }

                            if (Directory.Exists(gfw.GdtDevice.Device2Evlerio))
                            {
                                // FileNameIn and ExtensionIn form a Directory.GetFiles search
                                // pattern, so wildcards in them match several files, and each is
                                // handled in turn.
                                var findfile = gfw.GdtDevice.FileNameIn + "." + gfw.GdtDevice.ExtensionIn;

                                foreach (var file in Directory.GetFiles(gfw.GdtDevice.Device2Evlerio, findfile))
                                {
                                    // Checked again because the file can disappear between the
                                    // listing and its turn.
                                    if (File.Exists(file))
                                    {
                                        // HandleFile runs synchronously and can show dialogs or
                                        // sleep between retries, so this method returns only after
                                        // every waiting file is done.
                                        HandleFile(gfw, file);
                                    }
                                }

                                // start first surveillance
                                gfw.StartSurveillance();
                            }
                        }
                    }
                }
            }
        }

        public void StopGdtSurveillance()
        {
            // Only watchers whose device still passes the ValidGDTFileWatcher checks are stopped
            // here.
            var watcher = ValidGDTFileWatcher;
            if (watcher != null)
            {
                foreach (var gfw in watcher)
                {
                    gfw.StopSurveillance();
                }
            }
        }
        #endregion

        #region IService Member

        public string Description
        {
            get { return "Provides GDT functionality"; }
        }

        /// <summary>
        /// Runs only once; later calls do nothing while _IsInitialized is true. A loading failure
        /// inside InitializeGDTSurveillance just leaves the flag false, but an exception from
        /// StartGdtSurveillance resets the flag and is passed on to the caller.
        /// </summary>
        public void Initialize()
        {
            if (!_IsInitialized)
            {
                try
                {
                    _IsInitialized = true;

                    // load all known GDT-Devices
                    _IsInitialized = InitializeGDTSurveillance();

                    // start monitoring
                    if (_IsInitialized)
                    {
                        StartGdtSurveillance();
                    }
                }
                catch (Exception ex)
                {
                    _IsInitialized = false;
                    throw ex;
                }
            }
        }

        public string Name
        {
            get { return this.ToString(); }
        }

        public Guid ServiceID
        {
            get { return new Guid("20eac10d-041e-4eb7-be86-707079416754"); }
        }

        /// <summary>
        /// The flag is cleared in finally, so the service counts as uninitialized even if stopping
        /// a watcher throws, and a later Initialize loads everything again.
        /// </summary>
        public void Shutdown()
        {
            try
            {
                // Every watcher is stopped directly: going through ValidGDTFileWatcher would
                // create missing device folders at shutdown.
                if (_List != null)
                {
                    foreach (var gfw in _List)
                    {
                        gfw.StopSurveillance();
                    }
                }
            }
            finally
            {
                _IsInitialized = false;
            }
        }

        #endregion

        #region private events helper functions

        /// <summary>
        /// Handles a renamed file under its new full path, so a file renamed into place is picked
        /// up. The watcher that raised the event is found in _List through IsSameFileWatcher.
        /// </summary>
        private void GDTDirectory_Renamed(object sender, RenamedEventArgs e)
        {
            if (e.ChangeType == WatcherChangeTypes.Renamed)
            {
                var watcher = _List.Find(p => p.IsSameFileWatcher(sender as System.IO.FileSystemWatcher));
                if (watcher != null && !string.IsNullOrEmpty(e.FullPath))
                {
                    HandleFile(watcher, e.FullPath);
                }
            }
        }

        /// <summary>
        /// Both Created and Changed call HandleFile, so one write can lead to several calls for the
        /// same file. After the first call has archived the file, HandleFile's File.Exists check
        /// makes the later calls do nothing.
        /// </summary>
        private void GDTDirectory_Changed(object sender, FileSystemEventArgs e)
        {
            if (e.ChangeType == WatcherChangeTypes.Created || e.ChangeType == WatcherChangeTypes.Changed)
            {
                var watcher = _List.Find(p => p.IsSameFileWatcher(sender as System.IO.FileSystemWatcher));
                if (watcher != null && !string.IsNullOrEmpty(e.FullPath))
                {
                    HandleFile(watcher, e.FullPath);
                }
            }
        }

        /// <summary>
        /// hole die gdt geräte kürzel welche dem aktuellen arbeitsplatz zugeordnet sind 
        /// sowie den default eintrag des arbeitsplatzes
        /// </summary>
        /// <param name="DefaultShortcut"></param>
        /// <returns></returns>
        private List<string> GetAllowedDeviceShortcutsForWorkstation(out string DefaultShortcut)
        {
            // Reads the current user's property container stored under this workstation's name. An
            // error while loading it is traced and treated like an empty configuration, giving an
            // empty list and an empty default.
            IPropertyContainer container;
            try
            {
                container = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath("/PatientManagement/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);
            }
            catch (Exception ex)
            {
                Trace.TraceError("***Error: GDTService: Fehler beim Laden der 'AllowedDevicesForWorkstation: {0}***", ex.Message);
                container = null;

            }

            var ret = new List<string>();

            string devices;
            if (container != null)
            {
                devices = container.GetString("WorkstationAllowedGDTDevices", string.Empty);

                DefaultShortcut = container.GetString("WorkstationGDTDevice", string.Empty);
            }
            else
            {
                devices = string.Empty;

                DefaultShortcut = string.Empty;
            }

            if (!string.IsNullOrEmpty(devices))
            {
                // The allowed list is semicolon-separated with empty parts dropped, so
                // "ECG;SPIRO;" gives ECG and SPIRO. Entries are not trimmed, so " SPIRO" with a
                // leading space would not match a device.
                var list = devices.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                ret.AddRange(list);
            }

            return ret;
        }

        /// <summary>
        /// Clears and refills the existing lists in place. Each device is tested twice: against the
        /// workstation list for _ListActiveDevs, and for file communication and type Gerät for a
        /// watcher, so a device can be in one list but not the other.
        /// </summary>
        private void LoadGdtDevices()
        {
            if (_List == null)
            {
                _List = new System.Collections.Generic.List<Beo.Gdt.GdtFileWatcher>();
            }
            _List.Clear();

            if (_ListActiveDevs == null)
            {
                _ListActiveDevs = new List<GdtDevice>();
            }
            _ListActiveDevs.Clear();

            string DefaultDeviceShortcut;
            var activeDevicesForWorkstation = GetAllowedDeviceShortcutsForWorkstation(out DefaultDeviceShortcut);
            using (var phrService = Common.Services.ServiceManager.GetService<IPhrService>())
            {
                var temp = phrService.GetAllGdtDevices();
                var devices = temp.Dictionary;
                if (devices != null)
                {
                    string temperr = string.Empty;

                    foreach (var dev in devices.Values)
                    {
                        if (activeDevicesForWorkstation.Count > 0 && activeDevicesForWorkstation.Contains(dev.DeviceShort))
                        {
                            _ListActiveDevs.Add(dev);
                        }

                        if (dev.CommunicationType == GdtCommunicationType.File && dev.DeviceType == GdtDeviceType.Gerät)
                        {
                            // prepare file watcher
                            if (!_List.Exists(p => p.Id.Equals(dev.IdGdtDevice)))
                            {
                                try
                                {
                                    // The watcher is wired to GDTDirectory_Changed and
                                    // GDTDirectory_Renamed, with null as its third argument. If
                                    // creating it throws, the error is collected and the loop goes
                                    // on with the next device.
                                    _List.Add(new GdtFileWatcher(dev, GDTDirectory_Changed, null, GDTDirectory_Renamed));
                                }
                                catch (Exception e)
                                {
                                    temperr += string.Format(SR.GDTAccessError, dev.DeviceName, e.Message) + System.Environment.NewLine;
                                }
                            }
                        }
                    }

                    // All creation errors are shown together in one dialog after the loop, one
                    // line per failed device.
                    if (!string.IsNullOrEmpty(temperr))
                    {
                        MessageDialog.ShowError(string.Format(SR.GDTAccessFailed, temperr));
                    }
                }
            }
        }

        /// <summary>
        /// Imports one device file in up to five attempts. Each exception is traced, and each of
        /// the first four failures is followed by a one-second wait before the next try. After the
        /// fifth, the user sees an error and the file is deleted. A missing file ends the loop at
        /// once without an error. The exceptions that Handle6300 and Handle6310 throw when no
        /// single patient matches take the same retry path.
        /// </summary>
        private void HandleFile(GdtFileWatcher gfw, string fullpath)
        {
            Guard.ArgumentNotNull(gfw, "gdt file watcher is missing");
            Guard.ArgumentNotNull(fullpath, "Path is missing");

            long PhrIdEntry = 0;

            int iTemp = 0;
            bool errdone = false;
            string errMsg = string.Empty;
            while (!errdone)
            {
                try
                {
                    // A file that no longer exists, for example because an earlier event already
                    // handled it, reaches the break below with nothing done.
                    if (File.Exists(fullpath))
                    {
                        // lade GDT Datei als StructuredDataCollection
                        var sdc = ((IGdtService)new GdtService()).ImportGdt(fullpath, gfw.GdtDevice.GetEncoding);
                        if (sdc != null)
                        {
                            GdtDataReader reader = new GdtDataReader(sdc);
                            if (reader != null)
                            {
                                // Only the two package types below are processed. RBMMessage and
                                // every other type are just archived.
                                switch (reader.PackageType)
                                {
                                    case PackageDataType.RBMMessage:
                                        break;
                                    case PackageDataType.MasterDataRequest:
                                        Handle6300(gfw, sdc, reader);
                                        break;
                                    case PackageDataType.ExaminationResultWithoutReport:
                                        PhrIdEntry = Handle6310(gfw, sdc, reader);
                                        break;
                                }
                            }

                            // Archiving happens only after handling succeeded. When a handler
                            // throws, this line is skipped and the next attempt reads the same
                            // file again.
                            MoveToArchive(gfw.GdtDevice.Device2Evlerio, fullpath);
                        }

                        // reload phr after changes
                        if (PhrIdEntry > 0)
                        {
                            // Only a result import yields a patient id, so the record is reloaded
                            // only after Handle6310. A failing reload is ignored, since the entry
                            // has already been saved.
                            try
                            {
                                if (_PhrService != null)
                                {
                                    _PhrService.ReloadElectronicHealthRecord(PhrIdEntry);
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(string.Format("{0}: Fehler beim Bearbeiten der GDT-Datei {1}: {2}", DateTime.Now.ToString("HH:mm:ss.ffff"), fullpath, ex.Message));

                    // Counts failed attempts. The fifth failure sets errdone, which also ends the
                    // while loop, and keeps that attempt's message for the dialog.
                    iTemp++;

                    if (iTemp == 5)
                    {
                        errdone = true;
                        errMsg = ex.Message;
                    }
                    else
                    {
                        // at first we wait to be sure that the file is readable
                        System.Threading.Thread.Sleep(1000);
                    }

                    // continue runs the try again after the wait; the break below is reached only
                    // when the try finishes without an exception.
                    continue;
                }
                break;
            }

            if (errdone)
            {
                // The file is deleted after the message so the watcher does not import it again. A
                // failed delete is ignored.
                MessageDialog.ShowError("Beim Einlesen der GDT-Datei ist ein Fehler aufgetreten! Bitte überprüfen Sie ob die Daten beim Patienten angekommen sind. Falls nicht senden Sie die Daten bitte erneut." + System.Environment.NewLine + System.Environment.NewLine + errMsg);

                if (File.Exists(fullpath))
                {
                    try
                    {
                        File.Delete(fullpath);
                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Handles a master data request. The patient in the file is matched first by its default
        /// external key within the selected cost center and, only if that finds nobody, by exact
        /// name, first name and birth date. Exactly one match leads to an ExaminationRequest export
        /// to the same device; zero or several matches throw, which HandleFile retries and finally
        /// reports. Whenever it returns, it returns true.
        /// </summary>
        private bool Handle6300(GdtFileWatcher gfw, StructuredDataCollection sdc, GdtDataReader gdr)
        {
            bool ret = true;
            var patient = GdtPatientConverter.ParseGdt(sdc);
            List<Patient> foundpatients = new List<Patient>();

            string ExternalFirstAddress = string.Empty;
            ExternalPatientKey keyfirst = null;
            // Without a usable default key, ExternalFirstAddress stays empty and the key lookup
            // still runs with the empty value.
            if (patient.ExternalPatientKeys.HasPatientKeys)
            {
                keyfirst = patient.ExternalPatientKeys.GetDefaultPatientKey(true);
                if (keyfirst != null && !keyfirst.IsEmpty)
                {
                    ExternalFirstAddress = keyfirst.ExternalPatientKeyValue;
                }
            }

            // try to find by external Patient Key
            using (var pmService = Common.Services.ServiceManager.GetService<IPatientManagementService>())
            {
                var UIService = Client.Services.ServiceManager.GetService<Client.Services.IUserManagementService>();
                if (UIService != null)
                {
                    foreach (var p in pmService.GetPatientsByExternalKey(UIService.GetSelectedCostCenter().ID, ExternalFirstAddress))
                    {
                        // A found patient that lacks the file's key gets a clone of it. The change
                        // is made only on the in-memory object that is used for the export;
                        // nothing here saves it.
                        if (!p.ExternalPatientKeys.ContainsKey(ExternalFirstAddress))
                        {
                            p.ExternalPatientKeys.Add(keyfirst.Clone());
                        }
                        foundpatients.Add(p);
                    }

                    // perhaps there is already a mapping key
                    if (foundpatients.Count == 0 && !string.IsNullOrEmpty(patient.Name) && !string.IsNullOrEmpty(patient.FirstName) && !string.IsNullOrEmpty(patient.BirthDate))
                    {
                        // Name, first name and birth date are the only patient fields passed to
                        // FindPatient.
                        var Exactpatients = pmService.FindPatient(UIService.GetSelectedCostCenter().ID, null, patient.Name, patient.FirstName, null, null, null, null, null, null, null, patient.BirthDate, 1, null);
                        foreach (var p in Exactpatients)
                        {
                            foundpatients.Add(p);
                        }
                    }
                }
            }

            // exactly one patient found?
            if (foundpatients.Count == 1)
            {
                // send request to device
                ExportGdtRequest(PackageDataType.ExaminationRequest, gfw.GdtDevice, foundpatients[0]);
            }
            else
            {
                ret = false;
                throw new GdtProcessingException("no or more than one patient found, automatic assignement not possible");
            }
            return ret;
        }

        /// <summary>
        /// Stores an examination result as a new simple text entry for the matched patient and
        /// returns that patient's id, which HandleFile uses to reload the record. Matching works as
        /// in Handle6300, and any outcome other than exactly one patient throws before anything is
        /// stored. The entry text joins the result fields that are present, the entry time comes
        /// from the file's date and time fields, and an attached file named in the data is stored
        /// with the entry and then archived.
        /// </summary>
        private long Handle6310(GdtFileWatcher gfw, StructuredDataCollection sdc, GdtDataReader gdr)
        {
            long ret = 0;

            var patient = GdtPatientConverter.ParseGdt(sdc);
            List<Patient> foundpatients = new List<Patient>();

            string ExternalFirstAddress = string.Empty;
            ExternalPatientKey keyfirst = null;
            if (patient.ExternalPatientKeys.HasPatientKeys)
            {
                keyfirst = patient.ExternalPatientKeys.GetDefaultPatientKey(true);
                if (keyfirst != null && !keyfirst.IsEmpty)
                {
                    ExternalFirstAddress = keyfirst.ExternalPatientKeyValue;
                }
            }

            // try to find by external Patient Key
            using (var pmService = Common.Services.ServiceManager.GetService<IPatientManagementService>())
            {
                var UIService = Client.Services.ServiceManager.GetService<Client.Services.IUserManagementService>();
                if (UIService != null)
                {
                    foreach (var p in pmService.GetPatientsByExternalKey(UIService.GetSelectedCostCenter().ID, ExternalFirstAddress))
                    {
                        if (!p.ExternalPatientKeys.ContainsKey(ExternalFirstAddress))
                        {
                            p.ExternalPatientKeys.Add(keyfirst.Clone());
                        }
                        foundpatients.Add(p);
                    }

                    // perhaps there is already a mapping key
                    if (foundpatients.Count == 0 && !string.IsNullOrEmpty(patient.Name) && !string.IsNullOrEmpty(patient.FirstName) && !string.IsNullOrEmpty(patient.BirthDate))
                    {
                        var Exactpatients = pmService.FindPatient(UIService.GetSelectedCostCenter().ID, null, patient.Name, patient.FirstName, null, null, null, null, null, null, null, patient.BirthDate, 1, null);
                        foreach (var p in Exactpatients)
                        {
                            foundpatients.Add(p);
                        }
                    }
                }
            }

            // exactly one patient found?
            if (foundpatients.Count == 1)
            {
                ret = foundpatients[0].PatientID;

                // verschiebe daten in phr entry
                System.Text.StringBuilder text = new System.Text.StringBuilder();

                // Each present field starts a new line only when text already has content, so
                // there is no leading blank line: values X and Y give "X", a line break, then "Y".
                if (!string.IsNullOrEmpty(gdr.GetDataValue("FK6220")))
                {
                    text.Append(gdr.GetDataValue("FK6220"));
                }

                if (!string.IsNullOrEmpty(gdr.GetDataValue("FK6221")))
                {
                    if (text.Length > 0)
                        text.AppendLine();
                    text.Append(gdr.GetDataValue("FK6221"));
                }

                if (!string.IsNullOrEmpty(gdr.GetDataValue("FK6227")))
                {
                    if (text.Length > 0)
                        text.AppendLine();
                    text.Append(gdr.GetDataValue("FK6227"));
                }

                if (!string.IsNullOrEmpty(gdr.GetDataValue("FK6228")))
                {
                    // The GetDataValue check above only tests that the field is present; the text
                    // itself comes from GetAllKeys, so each repeated value is added on its own
                    // line.
                    var addinfos = gdr.GetAllKeys("FK6228");
                    if (addinfos != null)
                    {
                        foreach (var info in addinfos)
                        {
                            // with several additional infos, those containing "Dalteria" are skipped
                            if (addinfos.Count == 1 || (addinfos.Count > 1 && !info.Value.Contains("Dalteria")))
                            {
                                if (text.Length > 0)
                                    text.AppendLine();
                                text.Append(info.Value);
                            }
                        }
                    }
                }

                // This value is the only one that gets the "Anmerkung: " prefix.
                if (!string.IsNullOrEmpty(gdr.GetDataValue("FK8410", "FK8470")))
                {
                    if (text.Length > 0)
                        text.AppendLine();
                    text.Append("Anmerkung: ");
                    text.Append(gdr.GetDataValue("FK8410", "FK8470"));
                }

                if (!string.IsNullOrEmpty(gdr.GetDataValue("FK8410", "FK8480")))
                {
                    if (text.Length > 0)
                        text.AppendLine();
                    text.Append(gdr.GetDataValue("FK8410", "FK8480"));
                }

                // The entry type code comes from FK8402, or from FK8315 when that is empty.
                // GetEntryType maps it to a record entry type, and the raw code is also stored as
                // ThirdPartyId.
                string entrytype = gdr.GetDataValue("FK8402");
                if (entrytype.Length == 0)
                {
                    entrytype = gdr.GetDataValue("FK8315");
                }

                // The entry time starts as DateTime.Now. The date is replaced from the
                // FK8410/FK8432 value, else from FK6200, and the time is then added from
                // FK8410/FK8439, else FK6201, else FK8439. With only a time field present,
                // AddParsedTime is applied to DateTime.Now.
                DateTime TimePhrEntry = DateTime.Now;
                var temps = gdr.GetDataValue("FK6200");
                var tempz = gdr.GetDataValue("FK6201");

                var tempsp = gdr.GetDataValue("FK8410", "FK8432");
                var tempzp = gdr.GetDataValue("FK8410", "FK8439");

                var tempdate = gdr.GetDataValue("FK8439");
                if (!string.IsNullOrEmpty(tempsp))
                {
                    TimePhrEntry = GdtUtils.ParseDate(tempsp);
                }
                else if (!string.IsNullOrEmpty(temps))
                {
                    TimePhrEntry = GdtUtils.ParseDate(temps);
                }

                if (!string.IsNullOrEmpty(tempzp))
                {
                    TimePhrEntry = GdtUtils.AddParsedTime(TimePhrEntry, tempzp);
                }
                else if (!string.IsNullOrEmpty(tempz))
                {
                    TimePhrEntry = GdtUtils.AddParsedTime(TimePhrEntry, tempz);
                }
                else if (!string.IsNullOrEmpty(tempdate))
                {
                    TimePhrEntry = GdtUtils.AddParsedTime(TimePhrEntry, tempdate);
                }

                string attachfile = string.Empty;
                string attachfilecomment = string.Empty;

                // The attachment is read only when FK6302 is present; its description and path
                // come from the two-argument reads with FK6304 and FK6305. A path that does not
                // exist as given is taken as relative to the device's incoming folder.
                if (!string.IsNullOrEmpty(gdr.GetDataValue("FK6302")))
                {
                    attachfilecomment = gdr.GetDataValue("FK6302", "FK6304");
                    attachfile = gdr.GetDataValue("FK6302", "FK6305");

                    if (!string.IsNullOrEmpty(attachfile))
                    {
                        if (!File.Exists(attachfile))
                        {
                            attachfile = Path.Combine(gfw.GdtDevice.Device2Evlerio, attachfile);
                        }
                    }
                }

                // neuen eintrag in Phr erzeugen
                var pre = InsertNewPatientRecordEntry(foundpatients[0], gfw.GdtDevice.GetEntryType(entrytype), text.ToString(), gfw.GdtDevice.DeviceShort, entrytype, TimePhrEntry, attachfile, attachfilecomment);

                // wenn wir die untersuchung in das phr eingefügt haben, verschieben wir die Datei ins Archiv
                if (pre != null && pre.IdEntry > 0 && !string.IsNullOrEmpty(attachfile) && File.Exists(attachfile))
                {
                    // The attachment is archived only when the entry came back with an id and the
                    // file still exists, so a failed save leaves it in the folder.
                    MoveToArchive(gfw.GdtDevice.Device2Evlerio, attachfile);
                    
                }
            }
            else
            {
                throw new GdtProcessingException("more than one patient found, automatic assignement not possible");
            }

            return ret;
        }

        /// <summary>
        /// Builds a simple text entry for the patient in the selected cost center, owned by the
        /// current user, saves it through the PHR service and returns the saved entry. When
        /// entryType is set, the first type whose TypeShort matches it exactly is used; when it is
        /// empty, the first system TextNote type that is not custom is used. If no type fits,
        /// curType stays null and is still passed to CreateEmptyEntry.
        /// </summary>
        private Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry InsertNewPatientRecordEntry(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, string entryType, string text, string thirdPartyIdPxs, string thirdPartyId, DateTime timeInserted, string fileName, string fileDescription)
        {
            Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry ret = null;

            using (IPhrService phrService = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
            {
                var UIService = Client.Services.ServiceManager.GetService<Client.Services.IUserManagementService>();
                if (UIService == null)
                {
                    // A missing user management service stops the method before anything is
                    // created, because the cost center and care provider come from that service.
                    throw new ArgumentException("user management service could not be initialized");
                }

                var temp = phrService.GetAllEntryTypes();
                var entryTypes = temp.Dictionary;
                System.Diagnostics.Debug.Assert(entryTypes != null);

                Dorrezo.Evlerio.Beo.Phr.EntryType curType = null;
                foreach (Dorrezo.Evlerio.Beo.Phr.EntryType type in entryTypes.Values)
                {
                    // wenn mit default text eingefügt wird und kein entry der system entry type textnotiz ist, benutze default text
                    // ist entrytype vorgegeben scanne bis typeshort übereinstimmt - wenn nicht wähle nach system text notiz
                    if (!string.IsNullOrEmpty(entryType) || (!type.SystemEntryType.Equals(SystemEntryType.TextNote) || type.IsCustomType))
                    {
                        if (!string.IsNullOrEmpty(entryType))
                        {
                            if (!type.TypeShort.Equals(entryType))
                                continue;
                        }
                        else
                            continue;
                    }

                    curType = type;
                    break;
                }
                // CreateEmptyEntry must return an entry whose EntryDetail is a
                // SimpleTextEntryDetail, because it is cast to that type below and any other
                // detail type throws InvalidCastException.
                ret = EntryDetailFactory.CreateEmptyEntry(patient.PatientID, timeInserted, curType);
                ret.CostCenterId = UIService.GetSelectedCostCenter().ID;
                ret.UserId = World.Instance.CurrentUser.ID;

                // A selected care provider is copied to the entry together with
                // AccountingMode.EmployeeMedicationAccounting; without one, both keep the values
                // CreateEmptyEntry gave them.
                if (UIService.SelectedCareProvider != null)
                {
                    ret.CareProviderId = UIService.SelectedCareProvider.ID;
                    ret.AccountingMode = Dorrezo.Evlerio.Security.AccountingMode.EmployeeMedicationAccounting;
                }

                ((Beo.Phr.SimpleTextEntryDetail)ret.EntryDetail).Text = text;

                // The text is stored twice: in the simple text detail set just above and in
                // DetailText.
                ret.DetailText = text;

                // ThirdPartyIdPxs gets the device short name and ThirdPartyId the entry type code,
                // as Handle6310 passes them.
                ret.ThirdPartyId = thirdPartyId;
                ret.ThirdPartyIdPxs = thirdPartyIdPxs;
                ret.TimeInserted = timeInserted;

                // neuen entry file anhängen
                if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
                {
                    // The whole file is read into memory and attached under key 0. An empty file
                    // is not attached, and the entry is saved without it.
                    byte[] content = File.ReadAllBytes(fileName);

                    if (content.Length > 0)
                    {
                        ret.EntryFiles.Add(0, new Dorrezo.Evlerio.Beo.Phr.EntryFile(ret, fileName, fileDescription, content));
                    }
                }

                // The entry returned by the service replaces the local one, and callers check its
                // IdEntry, as Handle6310 does.
                ret = phrService.SaveSimpleTextEntryDetail(ret);
            }

            return ret;
        }

        /// <summary>
        /// Picks the button list by the ribbon key: the new-examination key selects
        /// NewExaminations, and any other key selects ShowExaminations. The device name is matched
        /// case-insensitively against the GdtDevice in each button's Value. If no button matches or
        /// the menu is missing, the split button is left unchanged.
        /// </summary>
        private void Set_DefaultButton(string ribbon, string deviceName)
        {
            var buttons = ribbon.Equals("ribbon.patient.gdt.newexamination") ? NewExaminations : ShowExaminations;
            var ctrl = buttons.Find(p => ((Beo.Phr.GdtDevice)p.Value).DeviceShort.Equals(deviceName, StringComparison.InvariantCultureIgnoreCase));
            if (ctrl != null)
            {
                UIPopupMenu newMenu = _UIService.GetMenu(ribbon, "ribbon.patient.gdt");
                if (newMenu != null)
                {
                    _UIService.SetSplitButtonCommand(newMenu.Key, ctrl);
                }
            }
        }

        #endregion
    }
}
