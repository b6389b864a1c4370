using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml.Serialization;

using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements.Printing
{
	/// <summary>
	/// <see cref="AbstractPrintElement"/> serves as base type for all print element
	/// representations. A print element is an abstraction of anything that needs to
	/// be drawn onto a printout.
	/// Its memebers enable abstract print element rendering. 
	/// <see cref="AbstractPrintElement"/> is used by the 
	/// composite print producers and defines their minimum requirements.
	/// </summary>
	[XmlInclude(typeof(ImagePrintElement))]
	[XmlInclude(typeof(TextPrintElement))]
	[XmlInclude(typeof(PartPrintElement))]
	[Serializable]
	public abstract class AbstractPrintElement
	{
		#region Field
		private RectangleF _Rectangle;
		#endregion Field
		#region Constructor
		/// <summary>
		/// Initializes a new <see cref="AbstractPrintElement"/> with the corresponding 
		/// settings.
		/// </summary>
		protected AbstractPrintElement(RectangleF rect)
		{
			_Rectangle = rect;
		}

		/// <summary>
		/// Protected empty ctor to satisfy serialization
		/// </summary>
		protected AbstractPrintElement()
		{
		}
		#endregion Constructor
		#region Properties
		/// <summary>
		/// Gets or sets the rectangle, which delimits the print range of this concrete print element.
		/// </summary>
		/// <value>The rectangle.</value>
		public RectangleF Rectangle
		{
			get { return _Rectangle; }
			set { _Rectangle = value; }
		}
		#endregion Properties
		#region Methods
		/// <summary>
		/// This method is publicly accessible on purpose, it shall not be used for anything else 
		/// but print content generation.
		/// </summary>
		public void PrintContent(Graphics gfx, PrintSettings settings)
		{
			RectangleF original = _Rectangle;
			if (settings.ApplyMargins)
			{
				Margins margins = settings.PageSettings.Margins;
				_Rectangle.X += margins.Left;
				_Rectangle.Y += margins.Top;
			}
			try
			{
				PrintContent(gfx);
			}
			finally
			{
				_Rectangle = original;
			}
		}

		/// <summary>
		/// Implements the print info production.
		/// </summary>
		/// <param name="gfx">The GDI+ InfoGraphic.</param>
		protected abstract void PrintContent(Graphics gfx);
		#endregion Methods

	} 
}
