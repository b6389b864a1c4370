using System;
using System.Drawing;

namespace Dorrezo.FormDesigner.FormElements.Printing
{
	/// <summary>
	/// <see cref="PartPrintElement"/> serves as a printable
	/// representation of an image. This class is used for 
	/// <see cref="IPart"/> partinels, because any content is represented
	/// exactly by its WinForms equivalent.
	/// </summary>
	[Serializable]
	public sealed class PartPrintElement : ImagePrintElement
	{
		#region Fields
		private bool _Landscape;
		#endregion Fields
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="PartPrintElement"/> class.
		/// </summary>
		public PartPrintElement()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PartPrintElement"/> class.
		/// </summary>
		/// <param name="rect">The rect.</param>
		/// <param name="img">The img.</param>
		/// <param name="landscape">if set to <c>true</c> [landscape].</param>
		public PartPrintElement(
			RectangleF rect,
			Image img,
			bool landscape)
			: base(rect, img)
		{
			_Landscape = landscape;
		}
		#endregion Constructor
		#region Properties
		/// <summary>
		/// Gets or sets the value, which indicates whether or not
		/// a <see cref="PartTelegraph"/> uses the landscape mode
		/// for printing.
		/// </summary>
		/// <value><c>true</c> if landscape; otherwise, <c>false</c>.</value>
		public bool Landscape
		{
			get { return _Landscape; }
			set { _Landscape = value; }
		}
		#endregion Properties
		#region Override
		/// <summary>
		/// Marks this concrete <see cref="ImagePrintElement"/> to prevent scaling.
		/// </summary>
		protected override bool ScaleToFitNeeded
		{
			get { return false; }
		}
		#endregion Override
	}
}
