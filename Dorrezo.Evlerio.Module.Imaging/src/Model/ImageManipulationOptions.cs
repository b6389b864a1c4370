/*
 * Holds the adjustment values for one scan (brightness, contrast, size, grayscale, whether to ask
 * for more pages), an event-args wrapper that carries them, and a combo box entry that pairs a
 * scanning device ID with the name shown for it.
 */
using System;

namespace Dorrezo.Evlerio.Module.Imaging.Model
{
	#region DeviceComboBoxItem

	/// <summary>
	/// Keeps the device ID apart from the visible text; ToString returns DisplayName, so a combo
	/// box holding these items lists each device by its display name.
	/// </summary>
	class DeviceComboBoxItem
	{
		string _DeviceID;
		string _DisplayName;

		public DeviceComboBoxItem(string deviceID, string displayName)
		{
			_DisplayName = displayName;
			_DeviceID = deviceID;
		}

		public string DeviceID
		{
			get { return _DeviceID; }
		}

		public string DisplayName
		{
			get { return _DisplayName; }
		}

		public override string ToString()
		{
			return DisplayName;
		}
	}

	#endregion

	#region ImageManipulationOptions

	/// <summary>
	/// Scan Options
	/// </summary>
	public class ImageManipulationOptions
	{
		/// <summary>
		/// These initial values are the fallbacks that LoadScanImgOptions uses when the property
		/// store has no value for a device.
		/// </summary>
		public int Brightness = 0;
		public double Contrast = 1;
		public int Size = 100;
		public bool Grayscale = false;
		public bool AskMorePages = false;
	}

	/// <summary>
	/// Event containing options
	/// </summary>
	public class ImageManipulationOptionsEventArgs : EventArgs
	{
		public readonly ImageManipulationOptions Options;
		public ImageManipulationOptionsEventArgs(ImageManipulationOptions options)
		{
			this.Options = options;
		}
	}

	#endregion
}
