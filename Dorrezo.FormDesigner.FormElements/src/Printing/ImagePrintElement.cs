using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements.Printing
{
	/// <summary>
	/// <see cref="ImagePrintElement"/> serves as a printable
	/// representation of an image. This class is used for 
	/// <see cref="IPart"/> telegraphs, because any content is represented
	/// by its GDI representation.
	/// </summary>
	[Serializable]
	public class ImagePrintElement : AbstractPrintElement
	{
		#region Fields
		private Image _Image;
		private bool _ScaleToFitNeeded = true;
		#endregion Fields
		#region Ctor
		/// <summary>
		/// Default Ctor creates an instance without an <see cref="Image"/>. This Ctor
		/// does not satisfy serialization requirements.
		/// </summary>
		public ImagePrintElement()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImagePrintElement"/> class
		/// </summary>
		/// <param name="rect">The Rect of the Image</param>
		/// <param name="image">The Image containing the actual Data</param>
		public ImagePrintElement(RectangleF rect, Image image) : base(rect)
		{
			_Image = image;
		}
		#endregion Ctor
		#region Properties
		/// <summary>
		/// Gets or sets the <see cref="Image"/> to be used as content for the
		/// sender telegraph.
		/// </summary>
		/// <value>The image.</value>
		[XmlIgnore]
		public Image Image
		{
			get { return _Image; }
			set { _Image = value; }
		}

		/// <summary>
		/// Gets or sets the bytes of the image the instance uses to print.
		/// </summary>
		/// <value>The image as bytes.</value>
		public byte[] ImageAsBytes
		{
			get
			{
				if (_Image == null) { return null; }
				using (MemoryStream ms = new MemoryStream())
				{
					BinaryFormatter bf = new BinaryFormatter();
					bf.Serialize(ms, _Image);
					return ms.ToArray();
				}
			}
			set
			{
				using (MemoryStream ms = new MemoryStream(value))
				{
					BinaryFormatter bf = new BinaryFormatter();
					bf.Binder = new ImageSerializationBinder();
					object o = bf.Deserialize(ms);
					Image i = o as Image;
					if (i != null) { _Image = i; }
				}
			}
		}
		#endregion Properties
		#region Protected
		/// <summary>
		/// Implements the pring functionality to draw <see cref="Image"/> onto <see paramref="gfx"/>. 
		/// </summary>
		/// <exception cref="ArgumentNullException">thrown when <paramref name="gfx"/> is not specified</exception>
		protected override void PrintContent(Graphics gfx)
		{
			if (gfx == null) { throw new ArgumentNullException("gfx"); }
			if (_Image != null)
			{
				if (ScaleToFitNeeded)
				{
					gfx.DrawImage(_Image, FormElementShared.ScaleToFit(Rectangle, _Image));
				}
				else
				{
					gfx.DrawImage(_Image, Rectangle);
				}
			}
		}

		/// <summary>
		/// Gets a flag, which indicates whether or not to scale the contained <see cref="Image"/>
		/// while drawing it onto a given <see cref="Graphics"/> instance.
		/// </summary>
		/// <value><c>true</c> if scale to fit]; otherwise, <c>false</c>.</value>
		protected virtual bool ScaleToFitNeeded
		{
			get { return _ScaleToFitNeeded; }
		}
		#endregion Protected
		#region Private
		/// <summary>
		/// Restricts deserialization to <see cref="Image"/> types.
		/// </summary>
		private sealed class ImageSerializationBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if (type == null || !typeof(Image).IsAssignableFrom(type))
				{
					throw new SerializationException(typeName);
				}
				return type;
			}
		}
		#endregion Private
	}
}
