/*
 * Edits one video capture import profile in a modal dialog. The constructors fill the icon and
 * Media entry-type pickers from services, and the profile constructor then copies a stored
 * profile's values into the form. Load creates the capture service and lists its devices.
 * Selecting the stored device fills the input list and starts the preview in the inner panel. The
 * input, resize and aspect-ratio handlers rescale that panel and reinitialize the service. OK
 * validates the form, writes the values back into the profile and saves it, and closing the form
 * shuts the service down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.MediaImport;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Infragistics.Win;
#nullable enable
namespace SOLVORO.Evlerio.Module.MediaImport;

public class VideoCaptureProfileDialog : Form
{
	/// <summary>
	/// The profile object that saveAll writes the form values into; it also receives the id
	/// returned by the save call.
	/// </summary>
	private ImportDeviceVideoCapture _Deviceconfig;

	/// <summary>
	/// Chosen in the default constructor and used by the profile constructor only when the stored
	/// profile has no entry type.
	/// </summary>
	private EntryType? DefaultEntryType;

	/// <summary>
	/// Null until Load runs; it is built around the profile and pnlPreviewScaled.
	/// </summary>
	private SOLVORO.Evlerio.Module.MediaImport.Videocapture.VideoImagingService? _videoImgService;

	/// <summary>
	/// While true, cmbInput_SelectedIndexChanged skips SetInput, so list changes made in code are
	/// not taken as user choices.
	/// </summary>
	private bool initializationLock;

	private IContainer components;

	private GroupBox gbGrabConfiguration;

	private Label lblInput;

	private Label lblDevice;

	private Panel panel1;

	private Button btnCancel;

	private Button btnOK;

	private GroupBox gbDevicename;

	private TextBox txtDeviceName;

	private Label label2;

	private TextBox txtShort;

	private Label label3;

	private ImageList ilGDTIcons;

	private Infragistics.Win.UltraWinEditors.UltraComboEditor uceIcons;

	private Label lblFltEntryType;

	private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEntryType;

	private Label lblResolution;

	private TextBox txtFileDescription;

	private Label lbFileDescription;

	private TextBox txtEntryText;

	private Label lblEntryText;

	private ComboBox cmbResolution;

	private ComboBox cmbInput;

	private ComboBox cmbDevice;

	private Panel pnlPreview;

	private Panel pnlPreviewScaled;

	private RadioButton rbAR16_10;

	private RadioButton rbAR4_3;

	/// <summary>
	/// Width-to-height factor used by ScalePreview; its starting value matches rbAR4_3, which is
	/// checked at design time.
	/// </summary>
	private double AspectRatio = 1.3;

	public ImportDeviceVideoCapture Device
	{
		get
		{
			return _Deviceconfig;
		}
		set
		{
			_Deviceconfig = value;
		}
	}

	public VideoCaptureProfileDialog()
	{
		InitializeComponent();
		_Deviceconfig = new ImportDeviceVideoCapture();
		// Each icon item shows only its image; the dictionary key is kept in Tag and later saved
		// as IconName.
		foreach (KeyValuePair<string, Bitmap> icon in ServiceManager.GetService<IImportDeviceService>().Icons16x16)
		{
			ValueListItem val = new ValueListItem();
			val.Appearance.Image = icon.Value;
			val.DisplayText = string.Empty;
			((Infragistics.Shared.SubObjectBase)val).Tag = icon.Key;
			uceIcons.Items.Add(val);
		}
		uceIcons.SelectedIndex = 0;
		IPatientRecordService service = ServiceManager.GetService<IPatientRecordService>();
		Dictionary<long, EntryType> allEntryTypes = service.GetAllEntryTypes();
		List<ComboBoxItem> list = new List<ComboBoxItem>();
		foreach (EntryType value in allEntryTypes.Values)
		{
			// DefaultEntryType ends up as the last non-custom Media type found.
			if (value.SystemEntryType == SystemEntryType.Media)
			{
				list.Add(new ComboBoxItem(value.TypeLong, value));
				if (value.SystemEntryType.Equals(SystemEntryType.Media) && !value.IsCustomType)
				{
					DefaultEntryType = value;
				}
			}
		}
		// Each item shows TypeLong, and its DataValue is the EntryType itself, which colours the
		// item below and is read back by saveAll.
		cmbEntryType.DataSource = list;
		cmbEntryType.DisplayMember = "Text";
		cmbEntryType.ValueMember = "Tag";
		foreach (ValueListItem item in cmbEntryType.Items)
		{
			item.Appearance.BackColor = ((EntryType)item.DataValue).EntryColor;
		}
		cmbEntryType.SelectedIndex = 0;
		// With one Media type or none there is nothing to choose.
		cmbEntryType.Enabled = cmbEntryType.Items.Count > 1;
	}

	/// <summary>
	/// Runs the default constructor first, so both pickers are filled before the profile's icon and
	/// entry type are matched against them.
	/// </summary>
	public VideoCaptureProfileDialog(ImportDeviceVideoCapture device)
		: this()
	{
		_Deviceconfig = device;
		txtDeviceName.Text = _Deviceconfig.DeviceName;
		txtShort.Text = _Deviceconfig.DeviceShort;
		txtEntryText.Text = _Deviceconfig.EntryText;
		txtFileDescription.Text = _Deviceconfig.FileDescription;
		// If the stored icon name is not listed, the first icon stays selected.
		foreach (ValueListItem item in uceIcons.Items)
		{
			ValueListItem val = item;
			if (((Infragistics.Shared.SubObjectBase)val).Tag.Equals(_Deviceconfig.IconName))
			{
				uceIcons.SelectedItem = val;
				break;
			}
		}
		// A profile without an entry type gets the default. Otherwise it is matched by TypeShort.
		// With no match the selection stays at index 0.
		foreach (ValueListItem item2 in cmbEntryType.Items)
		{
			ValueListItem val2 = item2;
			if (DefaultEntryType != null && string.IsNullOrEmpty(_Deviceconfig.EntryType) && ((EntryType)val2.DataValue).IdEntryType.Equals(DefaultEntryType.IdEntryType))
			{
				cmbEntryType.SelectedItem = val2;
				break;
			}
			if (val2.DataValue != null && ((EntryType)val2.DataValue).TypeShort.Equals(_Deviceconfig.EntryType))
			{
				cmbEntryType.SelectedItem = val2;
				break;
			}
		}
	}

	/// <summary>
	/// Shows a warning for the first failing check only, in this order: name, short name, device
	/// list. The device list is filled in Load, and only when the service reports devices.
	/// </summary>
	private bool CheckRequiredValues()
	{
		// Lengths are not trimmed, so text of only spaces passes.
		if (txtDeviceName.Text.Length == 0)
		{
			MessageDialog.ShowWarning(SR.ImportDeviceProfileDialog_WarningDeviceName);
			return false;
		}
		if (txtShort.Text.Length == 0)
		{
			MessageDialog.ShowWarning(SR.ImportDeviceProfileDialog_WarningDeviceShort);
			return false;
		}
		if (cmbDevice.Items == null || cmbDevice.Items.Count == 0)
		{
			MessageDialog.ShowWarning(SR.VideoCapture_WarningCaptureDevice);
			return false;
		}
		return true;
	}

	private void EnableControls()
	{
	}

	/// <summary>
	/// Copies the form into the profile, saves it, and returns true only if nothing throws. Any
	/// exception shows one error message and returns false, so btnOK_Click leaves the dialog open.
	/// The service is disposed when the method ends.
	/// </summary>
	private bool saveAll()
	{
		bool result = false;
		using IPhrService phrService = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>(Array.Empty<object>());
		try
		{
			_Deviceconfig.DeviceName = txtDeviceName.Text;
			_Deviceconfig.DeviceShort = txtShort.Text;
			_Deviceconfig.IconName = ((Infragistics.Shared.SubObjectBase)uceIcons.SelectedItem).Tag.ToString();
			// If nothing is selected, the profile keeps its previous entry type.
			if (cmbEntryType.SelectedItem != null && cmbEntryType.SelectedItem.DataValue != null)
			{
				_Deviceconfig.EntryType = ((EntryType)cmbEntryType.SelectedItem.DataValue).TypeShort;
			}
			_Deviceconfig.EntryText = txtEntryText.Text;
			_Deviceconfig.FileDescription = txtFileDescription.Text;
			if (cmbDevice.Items != null && cmbDevice.Items.Count > 0)
			{
				// Device and input are stored as list positions, and Load clamps them when the
				// device count changes.
				_Deviceconfig.VideoSourceID = cmbDevice.SelectedIndex;
			}
			else
			{
				// Caught below and reported as the general saving error.
				throw new Exception("Videogeräte-ID nicht verfügbar");
			}
			if (cmbInput.Items != null && cmbInput.Items.Count > 0)
			{
				_Deviceconfig.VideoInput = cmbInput.SelectedIndex;
			}
			else
			{
				// -1 marks a device without selectable inputs.
				_Deviceconfig.VideoInput = -1;
			}
			// Resolution is always saved as 0x0.
			_Deviceconfig.Resolution = new VideoResolution(0, 0);
			// Storing the returned id lets a newly created profile carry the id it was saved
			// under.
			_Deviceconfig.IdImportDevice = phrService.SaveImportDevice(_Deviceconfig);
			result = true;
		}
		catch (Exception)
		{
			MessageDialog.ShowError(SR.ImportDeviceProfileDialog_ErrorWhileSaving);
		}
		return result;
	}

	/// <summary>
	/// Detaches the preview, resizes the inner panel, and reattaches the preview only when the
	/// service lists devices. Callers reinitialize the service afterwards.
	/// </summary>
	private void ScalePreview()
	{
		// Below 21 px the inner panel would get almost no height or a negative one, so the layout
		// is left as it is.
		if (pnlPreview.Height > 20)
		{
			if (_videoImgService != null)
			{
				_videoImgService.PreviewControl = null;
			}
			// Fills the height minus a 5 px margin top and bottom and centres horizontally. For a
			// 258x149 panel at 4:3: height 139, width (int)(139*1.3)=180, left (258-180)/2=39.
			pnlPreviewScaled.Height = pnlPreview.Height - 10;
			pnlPreviewScaled.Top = 5;
			pnlPreviewScaled.Width = (int)(pnlPreviewScaled.Height * AspectRatio);
			pnlPreviewScaled.Left = (pnlPreview.Width - pnlPreviewScaled.Width) / 2;
			if (_videoImgService != null && _videoImgService.Devices != null && _videoImgService.Devices.Count > 0)
			{
				_videoImgService.PreviewControl = pnlPreviewScaled;
			}
		}
	}

	/// <summary>
	/// FormClosing runs after Close, so the capture service is shut down on this path too.
	/// </summary>
	private void btnCancel_Click(object sender, EventArgs e)
	{
		base.DialogResult = DialogResult.Cancel;
		Close();
	}

	private void btnOK_Click(object sender, EventArgs e)
	{
		// Saving happens only after all required values are present.
		if (CheckRequiredValues() && saveAll())
		{
			base.DialogResult = DialogResult.OK;
			Close();
		}
	}

	/// <summary>
	/// Runs whenever the outer panel changes size, including during layout before Load, when the
	/// service is still null and only the panel geometry changes.
	/// </summary>
	private void pnlPreview_Resize(object sender, EventArgs e)
	{
		ScalePreview();
		if (_videoImgService != null && _videoImgService.Devices != null && _videoImgService.Devices.Count > 0)
		{
			_videoImgService.Initialize();
		}
	}

	/// <summary>
	/// Both radio buttons share gbGrabConfiguration, so checking 16:10 unchecks 4:3 and also raises
	/// this handler; one handler covers both choices.
	/// </summary>
	private void rbAR4_3_CheckedChanged(object sender, EventArgs e)
	{
		if (rbAR4_3.Checked)
		{
			// 1.3 stands for 4:3 and 1.6 for 16:10 in ScalePreview.
			AspectRatio = 1.3;
		}
		else
		{
			AspectRatio = 1.6;
		}
		ScalePreview();
		if (_videoImgService != null && _videoImgService.Devices != null && _videoImgService.Devices.Count > 0)
		{
			_videoImgService.Initialize();
		}
	}

	/// <summary>
	/// Clears the input list, switches the service to the chosen device, and rebuilds the inputs
	/// before restarting the preview. Each branch ends by rescaling and reinitializing, either here
	/// or through the input handler.
	/// </summary>
	private void cmbDevice_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Clearing DataSource can raise cmbInput's SelectedIndexChanged; the lock keeps that event
		// from reaching SetInput.
		initializationLock = true;
		cmbInput.DataSource = null;
		initializationLock = false;
		if (_videoImgService == null || _videoImgService.Devices == null)
		{
			return;
		}
		// Detach the preview before switching devices. ScalePreview reattaches it only when
		// devices exist.
		_videoImgService.PreviewControl = null;
		int selectedIndex = cmbDevice.SelectedIndex;
		// The device combo lists names in the same order as Devices, so its index is passed
		// straight through.
		_videoImgService.SetDevice(selectedIndex);
		_videoImgService.Initialize();
		// Without an input list the input combo stays empty and disabled, and only the preview is
		// restarted.
		if (_videoImgService.Inputs == null)
		{
			ScalePreview();
			if (_videoImgService != null)
			{
				_videoImgService.Initialize();
			}
			return;
		}
		// Keeps cmbInput_SelectedIndexChanged from calling SetInput while DataSource is being
		// assigned.
		initializationLock = true;
		cmbInput.DataSource = _videoImgService.Inputs;
		cmbInput.DisplayMember = "Name";
		cmbInput.Enabled = cmbInput.Items.Count > 0;
		if (cmbInput.Items != null && cmbInput.Items.Count > 0)
		{
			// Clamp the saved input the same way, e.g. 3 with two inputs gives 1.
			int videoInput = _Deviceconfig.VideoInput;
			int count = _videoImgService.Inputs.Count;
			if (videoInput >= count)
			{
				videoInput = count - 1;
			}
			if (videoInput < 0)
			{
				videoInput = 0;
			}
			// Released before SelectedIndex is set so the input handler runs. That handler then
			// rescales and reinitializes, which is why this path returns.
			initializationLock = false;
			if (cmbInput.SelectedIndex != videoInput)
			{
				cmbInput.SelectedIndex = videoInput;
				return;
			}
			ScalePreview();
			if (_videoImgService != null)
			{
				_videoImgService.Initialize();
			}
		}
		else
		{
			initializationLock = false;
			ScalePreview();
			if (_videoImgService != null)
			{
				_videoImgService.Initialize();
			}
		}
	}

	/// <summary>
	/// If the service reports no devices, cmbDevice stays empty and CheckRequiredValues blocks
	/// saving.
	/// </summary>
	private void VideoCaptureProfileDialog_Load(object sender, EventArgs e)
	{
		// The capture service is created here rather than in the constructor, so until Load runs
		// every handler that checks it for null does nothing.
		_videoImgService = new SOLVORO.Evlerio.Module.MediaImport.Videocapture.VideoImagingService(_Deviceconfig, pnlPreviewScaled);
		if (_videoImgService.Devices == null)
		{
			return;
		}
		int count = _videoImgService.Devices.Count;
		if (count <= 0)
		{
			return;
		}
		// Adding items does not change SelectedIndex; the lock only covers input-list events
		// during this step.
		initializationLock = true;
		for (int i = 0; i < count; i++)
		{
			cmbDevice.Items.Add(_videoImgService.Devices[i].Name);
		}
		initializationLock = false;
		// Clamp the saved device index to the listed devices, e.g. 5 with two devices gives 1 and
		// -1 gives 0. Setting SelectedIndex raises cmbDevice_SelectedIndexChanged, which starts
		// the preview.
		int videoSourceID = _Deviceconfig.VideoSourceID;
		if (videoSourceID >= count)
		{
			videoSourceID = count - 1;
		}
		if (videoSourceID < 0)
		{
			videoSourceID = 0;
		}
		cmbDevice.SelectedIndex = videoSourceID;
	}

	/// <summary>
	/// Applies the user's input choice, then rescales and restarts the preview. It runs only after
	/// Load has created the service and no code-driven list change is in progress.
	/// </summary>
	private void cmbInput_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (!initializationLock && _videoImgService != null && _videoImgService.Inputs.Count > 0)
		{
			_videoImgService.SetInput(cmbInput.SelectedIndex);
			ScalePreview();
			if (_videoImgService != null)
			{
				_videoImgService.Initialize();
			}
		}
	}

	private void VideoCaptureProfileDialog_FormClosing(object sender, FormClosingEventArgs e)
	{
		// Runs on OK, Cancel and window close alike, so the capture device is released on every
		// exit.
		if (_videoImgService != null)
		{
			_videoImgService.Shutdown();
		}
	}

	/// <summary>
	/// The designer container holds the components created with it, here the image list.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the layout and wires the event handlers. rbAR4_3 starts checked, matching the initial
	/// AspectRatio. The resolution combo and its label are hidden, consistent with saveAll storing
	/// 0x0. Only btnCancel has a DialogResult of its own, so OK closes the dialog only through
	/// btnOK_Click after a successful save.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SOLVORO.Evlerio.Module.MediaImport.VideoCaptureProfileDialog));
		this.gbGrabConfiguration = new System.Windows.Forms.GroupBox();
		this.rbAR16_10 = new System.Windows.Forms.RadioButton();
		this.rbAR4_3 = new System.Windows.Forms.RadioButton();
		this.pnlPreview = new System.Windows.Forms.Panel();
		this.pnlPreviewScaled = new System.Windows.Forms.Panel();
		this.cmbResolution = new System.Windows.Forms.ComboBox();
		this.cmbInput = new System.Windows.Forms.ComboBox();
		this.cmbDevice = new System.Windows.Forms.ComboBox();
		this.lblResolution = new System.Windows.Forms.Label();
		this.lblInput = new System.Windows.Forms.Label();
		this.lblDevice = new System.Windows.Forms.Label();
		this.panel1 = new System.Windows.Forms.Panel();
		this.btnCancel = new System.Windows.Forms.Button();
		this.btnOK = new System.Windows.Forms.Button();
		this.gbDevicename = new System.Windows.Forms.GroupBox();
		this.txtEntryText = new System.Windows.Forms.TextBox();
		this.lblEntryText = new System.Windows.Forms.Label();
		this.txtFileDescription = new System.Windows.Forms.TextBox();
		this.lblFltEntryType = new System.Windows.Forms.Label();
		this.lbFileDescription = new System.Windows.Forms.Label();
		this.cmbEntryType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
		this.uceIcons = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
		this.txtShort = new System.Windows.Forms.TextBox();
		this.label3 = new System.Windows.Forms.Label();
		this.txtDeviceName = new System.Windows.Forms.TextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.ilGDTIcons = new System.Windows.Forms.ImageList(this.components);
		this.gbGrabConfiguration.SuspendLayout();
		this.pnlPreview.SuspendLayout();
		this.panel1.SuspendLayout();
		this.gbDevicename.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.cmbEntryType).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.uceIcons).BeginInit();
		base.SuspendLayout();
		this.gbGrabConfiguration.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.gbGrabConfiguration.Controls.Add(this.rbAR16_10);
		this.gbGrabConfiguration.Controls.Add(this.rbAR4_3);
		this.gbGrabConfiguration.Controls.Add(this.pnlPreview);
		this.gbGrabConfiguration.Controls.Add(this.cmbResolution);
		this.gbGrabConfiguration.Controls.Add(this.cmbInput);
		this.gbGrabConfiguration.Controls.Add(this.cmbDevice);
		this.gbGrabConfiguration.Controls.Add(this.lblResolution);
		this.gbGrabConfiguration.Controls.Add(this.lblInput);
		this.gbGrabConfiguration.Controls.Add(this.lblDevice);
		this.gbGrabConfiguration.Location = new System.Drawing.Point(12, 178);
		this.gbGrabConfiguration.Name = "gbGrabConfiguration";
		this.gbGrabConfiguration.Size = new System.Drawing.Size(652, 177);
		this.gbGrabConfiguration.TabIndex = 1;
		this.gbGrabConfiguration.TabStop = false;
		this.gbGrabConfiguration.Text = "Konfiguration";
		this.rbAR16_10.AutoSize = true;
		this.rbAR16_10.Location = new System.Drawing.Point(280, 102);
		this.rbAR16_10.Name = "rbAR16_10";
		this.rbAR16_10.Size = new System.Drawing.Size(100, 17);
		this.rbAR16_10.TabIndex = 33;
		this.rbAR16_10.Text = "Vorschau 16:10";
		this.rbAR16_10.UseVisualStyleBackColor = true;
		this.rbAR4_3.AutoSize = true;
		this.rbAR4_3.Checked = true;
		this.rbAR4_3.Location = new System.Drawing.Point(280, 79);
		this.rbAR4_3.Name = "rbAR4_3";
		this.rbAR4_3.Size = new System.Drawing.Size(88, 17);
		this.rbAR4_3.TabIndex = 32;
		this.rbAR4_3.TabStop = true;
		this.rbAR4_3.Text = "Vorschau 4:3";
		this.rbAR4_3.UseVisualStyleBackColor = true;
		this.rbAR4_3.CheckedChanged += new System.EventHandler(rbAR4_3_CheckedChanged);
		this.pnlPreview.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.pnlPreview.Controls.Add(this.pnlPreviewScaled);
		this.pnlPreview.Location = new System.Drawing.Point(386, 22);
		this.pnlPreview.Name = "pnlPreview";
		this.pnlPreview.Size = new System.Drawing.Size(258, 149);
		this.pnlPreview.TabIndex = 31;
		this.pnlPreview.Resize += new System.EventHandler(pnlPreview_Resize);
		this.pnlPreviewScaled.Location = new System.Drawing.Point(3, 3);
		this.pnlPreviewScaled.Name = "pnlPreviewScaled";
		this.pnlPreviewScaled.Size = new System.Drawing.Size(252, 143);
		this.pnlPreviewScaled.TabIndex = 0;
		this.cmbResolution.FormattingEnabled = true;
		this.cmbResolution.Location = new System.Drawing.Point(113, 75);
		this.cmbResolution.Name = "cmbResolution";
		this.cmbResolution.Size = new System.Drawing.Size(138, 21);
		this.cmbResolution.TabIndex = 30;
		this.cmbResolution.Visible = false;
		this.cmbInput.FormattingEnabled = true;
		this.cmbInput.Location = new System.Drawing.Point(113, 48);
		this.cmbInput.Name = "cmbInput";
		this.cmbInput.Size = new System.Drawing.Size(267, 21);
		this.cmbInput.TabIndex = 29;
		this.cmbInput.SelectedIndexChanged += new System.EventHandler(cmbInput_SelectedIndexChanged);
		this.cmbDevice.FormattingEnabled = true;
		this.cmbDevice.Location = new System.Drawing.Point(113, 21);
		this.cmbDevice.Name = "cmbDevice";
		this.cmbDevice.Size = new System.Drawing.Size(267, 21);
		this.cmbDevice.TabIndex = 28;
		this.cmbDevice.SelectedIndexChanged += new System.EventHandler(cmbDevice_SelectedIndexChanged);
		this.lblResolution.AutoSize = true;
		this.lblResolution.Location = new System.Drawing.Point(8, 78);
		this.lblResolution.Name = "lblResolution";
		this.lblResolution.Size = new System.Drawing.Size(57, 13);
		this.lblResolution.TabIndex = 27;
		this.lblResolution.Text = "Auflösung:";
		this.lblResolution.Visible = false;
		this.lblInput.AutoSize = true;
		this.lblInput.Location = new System.Drawing.Point(8, 51);
		this.lblInput.Name = "lblInput";
		this.lblInput.Size = new System.Drawing.Size(49, 13);
		this.lblInput.TabIndex = 3;
		this.lblInput.Text = "Eingang:";
		this.lblDevice.AutoSize = true;
		this.lblDevice.Location = new System.Drawing.Point(8, 24);
		this.lblDevice.Name = "lblDevice";
		this.lblDevice.Size = new System.Drawing.Size(36, 13);
		this.lblDevice.TabIndex = 0;
		this.lblDevice.Text = "Gerät:";
		this.panel1.Controls.Add(this.btnCancel);
		this.panel1.Controls.Add(this.btnOK);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panel1.Location = new System.Drawing.Point(0, 361);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(676, 47);
		this.panel1.TabIndex = 4;
		this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.btnCancel.Location = new System.Drawing.Point(590, 11);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(77, 24);
		this.btnCancel.TabIndex = 1;
		this.btnCancel.Text = "A&bbruch";
		this.btnCancel.UseVisualStyleBackColor = true;
		this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
		this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.btnOK.Location = new System.Drawing.Point(511, 11);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(77, 24);
		this.btnOK.TabIndex = 0;
		this.btnOK.Text = "&OK";
		this.btnOK.UseVisualStyleBackColor = true;
		this.btnOK.Click += new System.EventHandler(btnOK_Click);
		this.gbDevicename.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.gbDevicename.Controls.Add(this.txtEntryText);
		this.gbDevicename.Controls.Add(this.lblEntryText);
		this.gbDevicename.Controls.Add(this.txtFileDescription);
		this.gbDevicename.Controls.Add(this.lblFltEntryType);
		this.gbDevicename.Controls.Add(this.lbFileDescription);
		this.gbDevicename.Controls.Add(this.cmbEntryType);
		this.gbDevicename.Controls.Add(this.uceIcons);
		this.gbDevicename.Controls.Add(this.txtShort);
		this.gbDevicename.Controls.Add(this.label3);
		this.gbDevicename.Controls.Add(this.txtDeviceName);
		this.gbDevicename.Controls.Add(this.label2);
		this.gbDevicename.Location = new System.Drawing.Point(12, 12);
		this.gbDevicename.Name = "gbDevicename";
		this.gbDevicename.Size = new System.Drawing.Size(651, 160);
		this.gbDevicename.TabIndex = 0;
		this.gbDevicename.TabStop = false;
		this.gbDevicename.Text = "Gerätename";
		this.txtEntryText.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.txtEntryText.Location = new System.Drawing.Point(113, 100);
		this.txtEntryText.Name = "txtEntryText";
		this.txtEntryText.Size = new System.Drawing.Size(532, 20);
		this.txtEntryText.TabIndex = 4;
		this.lblEntryText.AutoSize = true;
		this.lblEntryText.Location = new System.Drawing.Point(8, 103);
		this.lblEntryText.Name = "lblEntryText";
		this.lblEntryText.Size = new System.Drawing.Size(65, 13);
		this.lblEntryText.TabIndex = 28;
		this.lblEntryText.Text = "Eintragstext:";
		this.txtFileDescription.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.txtFileDescription.Location = new System.Drawing.Point(113, 126);
		this.txtFileDescription.Name = "txtFileDescription";
		this.txtFileDescription.Size = new System.Drawing.Size(532, 20);
		this.txtFileDescription.TabIndex = 5;
		this.lblFltEntryType.AutoSize = true;
		this.lblFltEntryType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.lblFltEntryType.Location = new System.Drawing.Point(8, 77);
		this.lblFltEntryType.Name = "lblFltEntryType";
		this.lblFltEntryType.Size = new System.Drawing.Size(62, 13);
		this.lblFltEntryType.TabIndex = 6;
		this.lblFltEntryType.Text = "Eintragstyp:";
		this.lbFileDescription.AutoSize = true;
		this.lbFileDescription.Location = new System.Drawing.Point(8, 129);
		this.lbFileDescription.Name = "lbFileDescription";
		this.lbFileDescription.Size = new System.Drawing.Size(99, 13);
		this.lbFileDescription.TabIndex = 26;
		this.lbFileDescription.Text = "Dateibeschreibung:";
		this.cmbEntryType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.cmbEntryType.Location = new System.Drawing.Point(113, 73);
		this.cmbEntryType.Name = "cmbEntryType";
		this.cmbEntryType.Size = new System.Drawing.Size(161, 21);
		this.cmbEntryType.TabIndex = 3;
		this.uceIcons.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.uceIcons.Location = new System.Drawing.Point(235, 46);
		this.uceIcons.Name = "uceIcons";
		this.uceIcons.Size = new System.Drawing.Size(38, 21);
		this.uceIcons.TabIndex = 2;
		this.txtShort.Location = new System.Drawing.Point(113, 47);
		this.txtShort.MaxLength = 10;
		this.txtShort.Name = "txtShort";
		this.txtShort.Size = new System.Drawing.Size(104, 20);
		this.txtShort.TabIndex = 1;
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(8, 50);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(39, 13);
		this.label3.TabIndex = 3;
		this.label3.Text = "Kürzel:";
		this.txtDeviceName.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.txtDeviceName.Location = new System.Drawing.Point(113, 21);
		this.txtDeviceName.MaxLength = 100;
		this.txtDeviceName.Name = "txtDeviceName";
		this.txtDeviceName.Size = new System.Drawing.Size(532, 20);
		this.txtDeviceName.TabIndex = 0;
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(8, 24);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(38, 13);
		this.label2.TabIndex = 1;
		this.label2.Text = "Name:";
		this.ilGDTIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
		this.ilGDTIcons.ImageSize = new System.Drawing.Size(16, 16);
		this.ilGDTIcons.TransparentColor = System.Drawing.Color.Transparent;
		base.AcceptButton = this.btnOK;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.CancelButton = this.btnCancel;
		base.ClientSize = new System.Drawing.Size(676, 408);
		base.Controls.Add(this.gbDevicename);
		base.Controls.Add(this.panel1);
		base.Controls.Add(this.gbGrabConfiguration);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "VideoCaptureProfileDialog";
		base.ShowIcon = false;
		base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Geräte-Profil bearbeiten";
		base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(VideoCaptureProfileDialog_FormClosing);
		base.Load += new System.EventHandler(VideoCaptureProfileDialog_Load);
		this.gbGrabConfiguration.ResumeLayout(false);
		this.gbGrabConfiguration.PerformLayout();
		this.pnlPreview.ResumeLayout(false);
		this.panel1.ResumeLayout(false);
		this.gbDevicename.ResumeLayout(false);
		this.gbDevicename.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.cmbEntryType).EndInit();
		((System.ComponentModel.ISupportInitialize)this.uceIcons).EndInit();
		base.ResumeLayout(false);
	}
}
