using System;
using System.Resources;
namespace Dorrezo.Evlerio.Client.UI
{
	/// <summary>
	/// This attribute is designed to be appled to tools found in the StockImageList 
	/// enumeration.  Use this attribute to extend the enumeration to include toolbar
	/// images specific to this assembly in addition to the stock images available to all
	/// applications.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, Inherited=false, AllowMultiple=false)]
	internal sealed class StockImageAttribute : Attribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="StockImageAttribute"/> class.
		/// </summary>
		/// <param name="imageBaseName">The base name of the images being defined.</param>
		public StockImageAttribute(string imageBaseName)
		{
			// A null base name is stored as is; the name properties turn it into an empty string.
			_ImageBaseName = imageBaseName;
		}

		/// <summary>
		/// Gets the small size image name.
		/// </summary>
		/// <value>The name of the small image.</value>
		public string SmallImageName
		{
			get
			{
				// A missing base name gives an empty name rather than the bare resource prefix.
				if (String.IsNullOrEmpty(_ImageBaseName))
					return String.Empty;

				// For example, base name "Save" gives
				// "Dorrezo.Evlerio.Client.Resources.SmallToolbarImages.Save".
				return "Dorrezo.Evlerio.Client.Resources.SmallToolbarImages." + _ImageBaseName;
			}
		}

		/// <summary>
		/// Gets the large size image name.
		/// </summary>
		/// <value>The name of the large image.</value>
		public string LargeImageName
		{
			get
			{
				if  (String.IsNullOrEmpty(_ImageBaseName))
					return String.Empty;

				// Same base name as the small image under the large image folder, so each tool
				// needs both resources.
				return "Dorrezo.Evlerio.Client.Resources.LargeToolbarImages." + _ImageBaseName;
			}
		}

		/// <summary>
		/// Returns the image name in string form.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</returns>
		public override string ToString()
		{
			// Returns null if the constructor was given null.
			return _ImageBaseName;
		}

		#region mainstream code

		private string _ImageBaseName = String.Empty;

		#endregion
	}
}
